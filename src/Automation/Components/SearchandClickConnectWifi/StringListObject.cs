using System;

namespace Automation.Components.SearchandClickConnectWifi
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml;
    using Automation.Core.BaseObjects;
    using Automation.Core.Shared;
    using Licensing2;
    using Scripting;

    /// <summary>
    ///     String list component
    /// </summary>
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class StringListObject : IBaseObject
    {
        /// <summary>
        ///     Value object
        /// </summary>
        private List<string> value;

        /// <summary>
        ///     Initializes static members of the <see cref="StringListObject" /> class.
        /// </summary>
        static StringListObject()
        {
            LicenseManager.Validate(typeof(StringListObject));
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="StringListObject" /> class.
        /// </summary>
        public StringListObject()
        {
            this.value = new List<string>();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="StringListObject" /> class.
        /// </summary>
        /// <param name="data">value</param>
        public StringListObject(List<string> data)
        {
            this.value = data;
        }

        /// <summary>
        ///     Gets the IBaseObject type.
        /// </summary>
        /// <value>The type.</value>
        public Automation.Core.Shared.Enums.BaseObjectsTypes Type
        {
            get
            {
                return Automation.Core.Shared.Enums.BaseObjectsTypes.List;
            }
        }
        /// <summary>
        /// Gets or sets the value object
        /// </summary>
        /// <value>The value.</value>
        public object Value
        {
            get
            {
                return this.value;
            }

            set
            {
                if (this.value == null)
                {
                    this.value = new List<string>();
                }

                if (value == null)
                {
                    return;
                }

                if (value.GetType().ToString().ToLower().Equals(this.value.GetType().ToString().ToLower()))
                {
                    this.value = (List<string>)value;
                }
                else if (value.GetType().ToString().ToLower().Equals(typeof(string).ToString().ToLower()))
                {
                    this.value = this.ParseList(value.ToString());
                }
                else
                {
                    throw new Exception("Invalid Requested Value");
                }
            }
        }

        /// <summary>
        /// parses string to object
        /// </summary>
        /// <param name="xml">value as string</param>
        /// <returns>parsed object</returns>
        public static StringListObject FromXml(string xml)
        {
            try
            {
                if (!string.IsNullOrEmpty(xml))
                {
                    StringListObject list = new StringListObject();
                    list.value.Clear();
                    list.value = list.ParseList(xml);
                    return list;
                }

                return null;
            }
            catch (Exception ex)
            {
                Common.Log("Error parsing list: " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// converts to script
        /// </summary>
        /// <param name="Script">script</param>
        /// <param name="element">XML element</param>
        /// <returns>empty string if conversion success, else error message</returns>
        internal string WriteItems(TaskXmlFile Script, XmlNode element)
        {
            if (Script == null)
            {
                return Enums.CoreErrors.InvalidScriptManagerObject.ToString();
            }

            if (this.value != null && this.value.Count > 0)
            {
                XmlNode listNode = Script.CreateElement("List");
                for (int i = 0; i < this.value.Count; i++)
                {
                    Script.AddElement(listNode, "Item", this.value[i]);
                }

                Script.AppendNode(element, listNode);
            }

            return string.Empty;
        }

        /// <summary>
        /// converts to string
        /// </summary>
        /// <returns>converted string</returns>
        public string ConvertToString()
        {
            if (this.value == null || this.value.Count <= 0)
            {
                return string.Empty;
            }

            string result = "<List>";
            for (int i = 0; i < this.value.Count; i++)
            {
                result = result + "<Item>" + System.Security.SecurityElement.Escape(this.value[i]) + "</Item>";
            }

            result += "</List>";
            return result;
        }

        /// <summary>
        /// Gets the object value
        /// </summary>
        /// <returns>object value</returns>
        public object GetItems()
        {
            return this.value;
        }

        /// <summary>
        /// parses the XML text into a list of strings
        /// </summary>
        /// <param name="xml">XML text</param>
        /// <returns>parsed list, or null if the text is not valid</returns>
        private List<string> ParseList(string xml)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                List<string> items = new List<string>();
                document.LoadXml(xml);
                if (document.ChildNodes != null)
                {
                    if (document.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode node in document.ChildNodes[0])
                        {
                            if (node.Name.Equals("Item"))
                            {
                                items.Add(node.InnerText);
                            }
                        }
                    }
                }

                return items;
            }
            catch
            {
                return null;
            }
        }
    }
}
