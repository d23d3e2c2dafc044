/*
 * Collects parameter and command definitions from an XML node, but only when the node's REFS
 * attribute lists the given reference name among its '|'-separated entries. CollectParameters
 * turns each PAR child into an ObjectDefinition, and CollectCommands turns each CMD child into a
 * ConfigItem. Both append to the caller's list and create it if it is null. Both return an empty
 * string on success and stop at the first child that fails to load, returning its error text.
 * Items added before that failure stay in the list.
 */
namespace XmlCommandSteps
{
    using ObjectDefinitions;
    using StringLookup;
    using CommandModels;
    using XmlConfig;
    using Automation.Core.Shared;
    using static Automation.Core.Shared.Enums;
    using System;
    using System.Text;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml;

    [Serializable]
    internal class XmlNodeProcessor
    {
        /// <summary>
        /// Last REFS value read by CollectParameters, kept between calls.
        /// </summary>
        private string refsValue;

        /// <summary>
        /// Error text from the most recent child load, shared by both methods.
        /// </summary>
        private string lastError;

        internal string CollectParameters(XmlNode node,
        ref List<ObjectDefinition> parameters,
        string referenceName)
        {
            if (node == null) return CoreErrors.InvalidDataSupplied.ToString();
            if (referenceName.Trim().Length == 0)
                return StringTable.GetString(53388);
            bool isReferenced = false;
            refsValue = XmlSettingsReader.ReadString(node,
            BaseXmlAttribs.REFS.ToString() ,
            "");
            if (!string.IsNullOrEmpty(refsValue))
            {
                string[] references = refsValue.Split('|');
                if (references != null)
                {
                    // Case-insensitive match: refs 'Main|Setup' with referenceName 'setup' marks
                    // the node as referenced.
                    foreach (string reference in references)
                        if (reference.ToUpper().Equals(referenceName.ToUpper())) isReferenced = true;
                }
            }

            if (isReferenced)
            {
                ObjectDefinition parameter;
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name.Equals(BaseXmlNodes.PAR.ToString()))
                    {
                        parameter = new ObjectDefinition();
                        lastError = parameter.LoadFromXml(child);
                        if (lastError != "")
                            return lastError + StringTable.GetString(53474);
                        // A null list passed in is created here, so it stays null when no PAR
                        // child is loaded.
                        if (parameters == null) parameters = new List<ObjectDefinition>();
                        parameters.Add(parameter);
                    }
                }
            }

            return "";
        }

        internal string CollectCommands(XmlNode node,
        ref List<ConfigItem> commands,
        string referenceName,
        string ownerName,
        string captionTemplate,
        int itemIndex,
        CertificateTypes certificateType
        )
        {
            if(referenceName.Trim().Length == 0 )
                return StringTable.GetString(53516);
            if (node == null)
                return StringTable.GetString(53558);
            // Unlike in CollectParameters, the attribute is read directly and matched
            // case-sensitively.
            string refs = node.Attributes[BaseXmlAttribs.REFS.ToString()].Value;
            string[] references = refs.Split('|');
            bool isReferenced = true;
            if (references != null)
            {
                if (references.Length > 0)
                {
                    isReferenced = false;
                    foreach (string reference in references)
                    {
                        // When referenceName contains the looked-up marker, only its part before
                        // the first '.' is compared, so such a name 'Main.Step' matches a 'Main'
                        // entry.
                        if (referenceName.Contains(StringTable.GetString(53602)))
                        {
                            string[] nameParts = referenceName.Split('.');
                            if (reference.Equals(nameParts[0])) isReferenced = true;
                        }
                        else
                        {
                            if (reference.Equals(referenceName)) isReferenced = true;
                        }
                    }

                }
            }

            if (isReferenced)
            {
                try
                {
                    ConfigItem command;
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name.Equals(BaseXmlNodes.CMD.ToString()))
                        {
                            // Each command is stamped with the owner, the reference name as
                            // parent, the caption template and the item index, then loaded with
                            // the certificate type.
                            command = new ConfigItem(ownerName);
                            command.ParentName = referenceName;
                            command.CaptionTemplate = captionTemplate;
                            command.ItemIndex = itemIndex;
                            lastError = command.LoadFromXml(child,
                            certificateType);
                            if (lastError != "")
                                return StringTable.GetString(53608) + lastError;
                            if (commands == null) commands = new List<ConfigItem>();
                            commands.Add(command);
                        }
                    }
                }
                catch(System.Exception ex)
                {
                    // Exceptions from loading or list handling inside the loop are returned as
                    // text with a looked-up prefix rather than propagated.
                    return StringTable.GetString(53648) + ex.Message;
                }
            }

            return "";
        }
    }

}
