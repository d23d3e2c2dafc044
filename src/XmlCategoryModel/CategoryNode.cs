/*
 * Turns one category element of an XML configuration into a node that holds automation groups.
 * LoadFromXml reads the name, index, caption and hint, parses the name as a certificate type, then
 * builds a group from each matching child element. Before a group is added, MergeIntoExisting
 * looks through every category of the parent rule set for a group of the same name and folds the
 * new one into it. Failures come back as message strings, where an empty string means success.
 * Parent must be set before loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Rules;
using MenuDefinitions;
using GroupNodes;
using CommandModels;
using Licensing2;
using XmlConfig;
using static Automation.Core.Shared.Enums;

namespace XmlCategoryModel {

    [Serializable]
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class CategoryNode {

        private string fullIndex;
        private string caption;
        private string name;
        private string hint;
        private List<AutomationGroup> children;
        private string parentIndex;
        private string lastError;

        private RuleSet parent;

        /// <summary>
        /// Created by the static constructor and shared by every instance.
        /// </summary>
        internal static Dictionary<string, string> lookupCache;

        internal string FullIndex {
            get { return fullIndex; }
            set { fullIndex = value; }
        }

        internal string Caption {
            get { return caption; }
            set { caption = value; }
        }

        internal string Name {
            get { return name; }
            set { name = value; }
        }

        internal string Hint {
            get { return hint; }
            set { hint = value; }
        }

        internal List<AutomationGroup> Children {
            get { return children; }
            set { children = value; }
        }

        internal RuleSet Parent {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// The parent index becomes the prefix of FullIndex when the node is loaded.
        /// </summary>
        public CategoryNode(string parentIndex) {
            this.parentIndex = parentIndex;
        }

        /// <summary>
        /// Returns "" on success or an error message; exceptions are caught and reported in the
        /// returned text rather than thrown.
        /// </summary>
        internal string LoadFromXml(XmlNode node) {
            try {
                Name =
                    XmlSettingsReader.ReadString(node, BaseXmlAttribs.NAM.ToString(), "");

                // With parentIndex "3" and INDX "2" this gives "3.2"; a missing INDX gives "3.0".
                FullIndex =
                    parentIndex + '.' + XmlSettingsReader.ReadString(node, BaseXmlAttribs.INDX.ToString(), "0");

                Caption =
                    XmlSettingsReader.ReadString(node, BaseXmlAttribs.CAP.ToString(), "");

                Hint =
                    XmlSettingsReader.ReadString(node, BaseXmlAttribs.HINT.ToString(), "");

                // Enum.Parse is case-sensitive and throws when Name is not a member, so an unknown
                // name ends in the catch block.
                CertificateTypes certificateType =
                    (CertificateTypes) Enum.Parse(typeof(CertificateTypes), Name);

                AutomationGroup group;
                foreach (XmlNode childNode in node.ChildNodes) {
                    if (childNode.Name.Equals(BaseXmlNodes.CAT.ToString())) {
                        group = new AutomationGroup(FullIndex);
                        lastError = group.LoadFromXml(childNode, certificateType);
                        // The first group that fails stops the loop, and groups already added stay
                        // in Children.
                        if (lastError != "")
                            return "A problem occured while parsing the" + Name + "Category. Error Message -->" + lastError;
                        // The list is created even if every group is later merged away, so
                        // Children can be empty rather than null.
                        if (Children == null)
                            Children = new List<AutomationGroup>();
                        if (!MergeIntoExisting(group))
                            Children.Add(group);
                    }
                }
                return "";
            } catch (Exception ex) {
                return "A problem occured while parsing the " + Name + " Certificate Type. Error Message -->" + ex.Message;
            }
        }

        /// <summary>
        /// Returns true when another category already holds a group of this name. In that case,
        /// items of menus with matching names are appended to the existing menu, and other menus
        /// are added to the existing group. A null parent throws, and LoadFromXml reports it as a
        /// parse error.
        /// </summary>
        private bool MergeIntoExisting(AutomationGroup group) {
            if (parent.Categories != null && parent.Categories.Count > 0) {
                AutomationGroup existing;
                MenuDefinition existingMenu;
                foreach (CategoryNode category in parent.Categories) {
                    existing = category.FindChild(group.GetName());

                    if (existing != null) {
                        foreach (MenuDefinition menu in group.GetChildren()) {
                            existingMenu = existing.FindChild(menu.Name);

                            if (existingMenu != null) {
                                foreach (ConfigItem item in menu.Children)
                                    existingMenu.Children.Add(item);
                            } else {
                                existing.GetChildren().Add(menu);
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The match ignores case, so "Main" finds "main"; null children give null.
        /// </summary>
        internal AutomationGroup FindChild(string groupName) {
            if (children == null)
                return null;
            foreach (AutomationGroup group in children) {
                if (group.GetName().ToLower().Equals(groupName.ToLower()))
                    return group;
            }
            return null;
        }

        /// <summary>
        /// Runs once before first use; a failed license check throws here and makes the type
        /// unusable.
        /// </summary>
        static CategoryNode() {
            LicenseManager.Validate(typeof(CategoryNode));

            lookupCache = new Dictionary<string, string>();
        }
    }
}
