/*
 * Loads one menu group from an XML node: it reads the group's name, caption, enabled flag, hint
 * and visibility attributes, then builds a dotted path from the parent path and an index
 * attribute. Each child GRP node is loaded in turn as a MenuDefinition, with this group's path as
 * its parent path, and collected into the children list. Errors come back as strings rather than
 * exceptions, and an empty string means success. FindChild then searches the loaded children by
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Licensing2;
using MenuDefinitions;
using StringLookup;
using XmlConfig;

namespace GroupNodes
{
    [Serializable]
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    class AutomationGroup
    {
        string caption;
        /// <summary>
        /// Set only by the constructor, and used by LoadFromXml as the prefix of this group's path.
        /// </summary>
        string parentPath;

        internal string GetCaption() { return caption; }
        internal void SetCaption(string value) { caption = value; }

        bool enabled;
        internal bool IsEnabled() { return enabled; }
        internal void SetEnabled(bool value) { enabled = value; }

        string path;
        internal string GetPath() { return path; }
        internal void SetPath(string value) { path = value; }

        string name;
        internal string GetName() { return name; }
        internal void SetName(string value) { name = value; }

        string hint;
        internal string GetHint() { return hint; }
        internal void SetHint(string value) { hint = value; }

        string visible;
        internal string GetVisible() { return visible; }
        internal void SetVisible(string value) { visible = value; }

        /// <summary>
        /// Stays null until the first child group loads without error, so a group with no children
        /// keeps it null.
        /// </summary>
        List<MenuDefinition> children;
        internal List<MenuDefinition> GetChildren() { return children; }
        internal void SetChildren(List<MenuDefinition> value) { children = value; }

        public AutomationGroup(string parentPath)
        {
            this.parentPath = parentPath;
        }

        static AutomationGroup()
        {
            // Runs once, before the type is first used; LicenseManager.Validate throws when no
            // valid license is granted, which makes the type unusable.
            LicenseManager.Validate(typeof(AutomationGroup));
        }        

        /// <summary>
        /// Fields assigned before a failure keep their values, so a failed load can leave the group
        /// partly filled.
        /// </summary>
        internal string LoadFromXml(XmlNode groupNode, CertificateTypes certificateType)
        {
            if (groupNode == null) return CoreErrors.InvalidDataSupplied.ToString();

            try
            {
                SetName(XmlSettingsReader.ReadString(groupNode, BaseXmlAttribs.NAM.ToString(), ""));
                SetCaption(XmlSettingsReader.ReadString(groupNode, BaseXmlAttribs.CAP.ToString(), ""));
                SetEnabled(XmlSettingsReader.ReadBool(groupNode, BaseXmlAttribs.ENA.ToString(), true));
                // With parentPath "Main" and INDX "3", the path becomes "Main.3"; a missing INDX
                // uses the string-table default as the last segment instead.
                SetPath(parentPath + '.' + XmlSettingsReader.ReadString(groupNode, BaseXmlAttribs.INDX.ToString(), StringTable.GetString(50660)));
                SetHint(XmlSettingsReader.ReadString(groupNode, BaseXmlAttribs.HINT.ToString(), ""));
                SetVisible(XmlSettingsReader.ReadString(groupNode, BaseXmlAttribs.VISI.ToString(), StringTable.GetString(50666)));

                // Only nodes named GRP are loaded, and any other child node is ignored.
                foreach (XmlNode node in groupNode.ChildNodes)
                {
                    if (node.Name.Equals(BaseXmlNodes.GRP.ToString()))
                    {
                        // Passing this group's full path makes child paths nest, adding one dotted
                        // segment per level.
                        MenuDefinition group = new MenuDefinition(GetPath());
                        string error = group.LoadFromXml(node, certificateType);

                        // On a child error the method returns at once: children already added stay
                        // in the list, and later siblings are not read.
                        if (error.Equals(""))
                        {
                            if (GetChildren() == null) SetChildren(new List<MenuDefinition>());

                            GetChildren().Add(group);
                        }
                        else
                        {
                            return StringTable.GetString(50676) + GetName() + StringTable.GetString(50700) + error;
                        }
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while loading a child, is turned into a
                // message ending in ex.Message, so nothing propagates to the caller.
                return StringTable.GetString(50706) + GetName() + StringTable.GetString(50732) + ex.Message;
            }
        }


        /// <summary>
        /// Compares the lowercased forms of both names, so the match ignores case, and with
        /// duplicate names the first child in load order wins.
        /// </summary>
        internal MenuDefinition FindChild(string childName)
        {
            if (children == null) return null;

            foreach (MenuDefinition child in children)
            {
                if (child.Name.ToLower().Equals(childName.ToLower())) return child;
            }

            return null;
        }
    }
}
