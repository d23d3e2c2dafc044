/*
 * Describes one validation rule, made of a pattern, integer minimum and maximum, an expression and
 * custom data, all read from attributes of an XML node. The constructor fixes a parent index,
 * which LoadFromXml puts in front of the node's INDX value to form FullIndex. LoadFromXml returns
 * an empty string on success and error text otherwise.
 */
namespace Validation
{
    using System;
    using static Automation.Core.Shared.Enums;
    using System.Xml;
    using System.Text;
    using System.Windows.Forms;
    [Serializable]
    internal class ValidationRule
    {
        private string fullIndex;
        private string pattern;
        private int minValue;
        private int maxValue;
        private string expression;
        private string customData;

        /// <summary>
        /// Kept only as the prefix for FullIndex and has no property.
        /// </summary>
        private string parentIndex;
        
        internal string FullIndex { get => fullIndex; set => fullIndex = value; }
        internal string Pattern { get => pattern; set => pattern = value; }
        internal int MinValue { get => minValue; set => minValue = value; }
        internal int MaxValue { get => maxValue; set => maxValue = value; }
        internal string Expression { get => expression; set => expression = value; }
        internal string CustomData { get => customData; set => customData = value; }
        public ValidationRule(string parentIndex)
        {
            this.parentIndex = parentIndex;
        }
        internal string LoadFromXml(XmlNode node)
        {
            // A null node returns the InvalidDataSupplied name without changing any property.
            if (node == null) return CoreErrors.InvalidDataSupplied.ToString();
            try
            {
                // For example, parent index "3" and INDX value "2" give FullIndex "3.2".
                FullIndex = parentIndex + '.' + XmlConfig.XmlSettingsReader.ReadString(node, BaseXmlAttribs.INDX.ToString(), StringLookup.StringTable.GetString(9692));
                Pattern = XmlConfig.XmlSettingsReader.ReadString(node, BaseXmlAttribs.RUL.ToString(), String.Empty);
                // Both limits are read as ints with 0 passed, and nothing here checks that
                // MinValue is at most MaxValue.
                MinValue = XmlConfig.XmlSettingsReader.ReadInt(node, BaseXmlAttribs.MIN.ToString(), 0);
                MaxValue = XmlConfig.XmlSettingsReader.ReadInt(node, BaseXmlAttribs.MAX.ToString(), 0);
                Expression = XmlConfig.XmlSettingsReader.ReadString(node, BaseXmlAttribs.EXP.ToString(), String.Empty);
                CustomData = XmlConfig.XmlSettingsReader.ReadString(node, BaseXmlAttribs.CUST.ToString(), String.Empty);
                return String.Empty;
            }
            catch(Exception ex)
            {
                // Properties set before the exception keep their new values, so a failed load can
                // leave the rule partly filled.
                return StringLookup.StringTable.GetString(9698) + ex.Message;
            }
        }
    }
}
