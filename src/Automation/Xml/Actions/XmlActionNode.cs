/*
 * Holds one action read from an XML node: its value, text, event data, an index path prefixed with
 * the owning event's ID, and optional parameter definitions. The static constructor runs license
 * validation before the type is first used. LoadNode fills the fields from the node's attributes
 * and PAR children, returning an empty string on success or an error message otherwise, so the
 * getters hold loaded data only after it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Licensing2;
using ObjectDefinitions;
using XmlConfig;

namespace Automation.Xml.Actions
{
    [Serializable]
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    class XmlActionNode
    {
        private string IndexPath;
        private string EventData;
        private string Value;
        private string Text;
        /// <summary>
        /// Stays null until the first PAR child loads, so callers of GetParameters must expect null
        /// when the node had none.
        /// </summary>
        private List<ObjectDefinition> mPar;
        private string SourceID;
        /// <summary>
        /// Holds the message from the latest parameter load; it stays non-empty only when LoadNode
        /// returned early on that failure.
        /// </summary>
        private string mParError;

        static XmlActionNode()
        {
            LicenseManager.Validate(typeof(XmlActionNode));
        }

        /// <summary>
        /// The ID becomes the prefix of the index path that LoadNode builds.
        /// </summary>
        public XmlActionNode(string eventNodeID)
        {
            SourceID = eventNodeID;
        }

        internal string GetIndexPath()
        {
            return IndexPath;
        }

        internal void SetIndexPath(string value)
        {
            IndexPath = value;
        }

        internal string GetEventData()
        {
            return EventData;
        }

        internal void SetEventData(string value)
        {
            EventData = value;
        }

        internal string GetValue()
        {
            return Value;
        }

        internal void SetValue(string value)
        {
            Value = value;
        }

        internal string GetText()
        {
            return Text;
        }

        internal void SetText(string value)
        {
            Text = value;
        }

        internal List<ObjectDefinition> GetParameters()
        {
            return mPar;
        }

        internal void SetParameters(List<ObjectDefinition> value)
        {
            mPar = value;
        }

        internal string LoadNode(XmlNode node)
        {
            // A null node returns the enum name of InvalidDataSupplied, not a message looked up
            // through SE.
            if (node == null)
                return CoreErrors.InvalidDataSupplied.ToString();
            try
            {
                SetValue(XmlSettingsReader.ReadString(node, BaseXmlAttribs.VAL.ToString(), ""));
                SetText(XmlSettingsReader.ReadString(node, BaseXmlAttribs.TXT.ToString(), ""));
                // For example, source ID "E1" and INDX "3" give "E1.3"; a missing INDX puts
                // CmnStrings.ExpectColon after the dot.
                SetIndexPath(SourceID + '.' +
                             XmlSettingsReader.ReadString(node, BaseXmlAttribs.INDX.ToString(),
                                                          CmnStrings.ExpectColon));
                SetEventData(XmlSettingsReader.ReadString(node, BaseXmlAttribs.EVTDAT.ToString(), ""));
                foreach (XmlNode nd in node.ChildNodes)
                {
                    if (nd.Name.Equals(BaseXmlNodes.PAR.ToString()))
                    {
                        var par = new ObjectDefinition();
                        // A non-empty result stops the load, and parameters added before it stay
                        // in the list.
                        mParError = par.LoadFromXml(nd);
                        if (mParError != "")
                            return SE.Get(CoreErrors.InvalidParameter) + Value + CmnStrings.AttributeSplitter +
                                   mParError;
                        if (GetParameters() == null) SetParameters(new List<ObjectDefinition>());
                        GetParameters().Add(par);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Exceptions from reading become a message with the action's value, so LoadNode
                // does not throw to its caller.
                return SE.Get(CoreErrors.BaseFormatAllMemberInit) + GetValue() + SE.Get(CoreErrors.ReasonAndReasonInfo) +
                       ex.Message;
            }
        }
    }
}
