/*
 * Holds an image reference as a string and exposes it as a base object of the Image type. The
 * license is checked once, in the static constructor, before any instance is built. The setter
 * converts whatever it receives to a string, so `ConvertToString` and `WriteToScript` always work
 * with text. `WriteToScript` adds the value to the script's issues list and writes it as the inner
 * text of the given node.
 */
using static Automation.Core.Shared.Enums;
using Scripting;
using Automation.Core.BaseObjects;
using System.Xml;
using Licensing2;
using Options;
using System;
using System.ComponentModel;

namespace ImageObjects
{
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class ImageObject : IBaseObject
    {
        private string imageValue;

        static ImageObject()
        {
            // This runs once per type, before the first construction or static call; if validation
            // fails, `LicenseManager.Validate` throws and the type cannot be used.
            LicenseManager.Validate(typeof(ImageObject));
        }

        public ImageObject()
        {
            Value = "";
        }
        

        
        public ImageObject(String value)
        {
            Value = value;
        }
         
        
        

        public Object Value
        {
            get { return imageValue; }

            // `Convert.ToString` turns null into an empty string and any other object into its
            // string form, so an int 5 is stored as "5".
            set { imageValue = Convert.ToString(value); }
        }


        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Image; }
        }

        public String ConvertToString()
        {
            return imageValue.ToString();
        }


        public static ImageObject FromString(String value)
        {
            return new ImageObject(value);
        }

        /// <summary>
        /// Returns an empty string on success, or the name of the error when no script manager is
        /// given.
        /// </summary>
        internal String WriteToScript(TaskXmlFile script, XmlNode node)
        {
            if (script == null) return CoreErrors.InvalidScriptManagerObject.ToString();

            if (Value != null)
            {
                script.issues.Add(new OptionItem(Value.ToString()));
                script.SetInnerText(node, Value.ToString( ) );
            }
            return "";
        }
    }
}
