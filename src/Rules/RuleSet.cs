/*
 * Builds a named rule set from an XML node by turning each child named after the TYP node value
 * into a category node, then finds menu definitions by name across those categories' groups.
 * BasePath must be set before LoadRules, because each new category is built with it. Failures come
 * back as returned strings, empty on success, instead of exceptions.
 */
namespace Rules
{
    using System;
    using static Automation.Core.Shared.Enums;
    using System.Xml;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Security;
    internal class RuleSet
    {
        private string basePath;
        private string name;
        private List<XmlCategoryModel.CategoryNode> categories;
        private string lastError;
        internal string BasePath { get => basePath; set => basePath = value; }
        internal string Name { get => name; set => name = value; }
        internal List<XmlCategoryModel.CategoryNode> Categories { get => categories; set => categories = value; }

        /// <summary>
        /// Name is read first so that both error messages can include it; a missing NAM attribute
        /// makes the Value access throw, and the catch then reports with Name unchanged.
        /// </summary>
        internal string LoadRules(XmlNode node)
        {
            try
            {
                Name = node.Attributes[BaseXmlAttribs.NAM.ToString()].Value;
                XmlCategoryModel.CategoryNode category;
                foreach (XmlNode child in node)
                {
                    if (child.Name.Equals( BaseXmlNodes.TYP.ToString()))
                    { 
                         category = new XmlCategoryModel.CategoryNode(BasePath);
                         category.Parent = this;
                        lastError = category.LoadFromXml(child);
                        // Loading stops at the first failing category; categories added before it
                        // stay in the list.
                        if (lastError != String.Empty) return (StringLookup.StringTable.GetString(9996) + Name + StringLookup.StringTable.GetString(10018) + lastError);
                        // The list is created only when needed, so a node with no TYP children
                        // leaves Categories null.
                        if (Categories == null) Categories = new List<XmlCategoryModel.CategoryNode>();
                        Categories.Add(category);
                    }

                }
                return String.Empty;
            }
            catch(Exception ex)
            {
                return (StringLookup.StringTable.GetString(10024) + Name + StringLookup.StringTable.GetString(10048) + ex.Message);
            }
        }
        /// <summary>
        /// Walks categories in order and then each group in them, returning the first match; it
        /// returns null when no categories were loaded or nothing matches.
        /// </summary>
        internal MenuDefinitions.MenuDefinition FindRule(string name)
        {
            if (Categories == null) return null;
            foreach (XmlCategoryModel.CategoryNode category in Categories)
                foreach (GroupNodes.AutomationGroup group in category.Children)
                {
                    var found = group.FindChild(name);
                    if (found != null) return found;
                }
            return null;
        }

        public RuleSet()
        {
        }

    }
}
