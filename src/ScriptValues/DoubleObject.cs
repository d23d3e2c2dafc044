/*
 * Wraps a single untyped value that always reports the Double type through IBaseObject. The value
 * is kept exactly as supplied, with no conversion. WriteXml, ConvertToString and GetValue all
 * expose it, and the first two use its ToString form.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Licensing2;
using Scripting;
using StringLookup;

namespace ScriptValues
{
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    class DoubleObject : IBaseObject
    {
        /// <summary>
        /// No conversion to double happens, so the text produced depends on the runtime type of the
        /// stored object.
        /// </summary>
        object value;

        public DoubleObject() { }
        public DoubleObject(object value)
        {
            this.value = value;
        }

        static DoubleObject()
        {
            LicenseManager.Validate(typeof(DoubleObject));
        }
        public BaseObjectsTypes Type { get { return BaseObjectsTypes.Double; } }

        public object Value { get { return value; } set { this.value = value; } }

        /// <summary>
        /// Gives the same result as the value constructor, and any exception is logged before being
        /// rethrown.
        /// </summary>
        public static DoubleObject FromValue(object value)
        {
            try
            {
                DoubleObject result = new DoubleObject();
                result.value = value;
                return result;
            }
            catch (Exception ex)
            {
                Common.Log(StringTable.GetString(50740) + ex.Message);
                throw (ex);
            }
        }


        /// <summary>
        /// Returns "" on success, or the CoreErrors name when file is null; the value is written as
        /// the node's inner text.
        /// </summary>
        internal string WriteXml(TaskXmlFile file, XmlNode node)
        {
            if (file == null) return CoreErrors.InvalidScriptManagerObject.ToString();

            file.SetInnerText(node, value.ToString());

            return "";
        }

        public string ConvertToString()
        {
            return value.ToString();
        }

        public object GetValue()
        {
            return value;
        }
    }
}
