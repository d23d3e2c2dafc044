/*
 * Wraps a System.Drawing rectangle as a base object of the Rectangle type and converts it to and
 * from text. Parse reads the same brace form that ConvertToString and WriteToXml produce, so a
 * value written out can be read back. The Value setter and Parse log failures before rethrowing
 * them.
 */
using System;
using System.Linq;
using System.Xml;
using System.Drawing;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System.ComponentModel;
using System.Text.RegularExpressions;
namespace RectangleObjects
{
    [LicenseProviderAttribute(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class RectangleObject : IBaseObject
    {
        private Rectangle rectangle;
        /// <summary>
        /// Runs once before the type is first used; if license validation fails it throws, and the
        /// class cannot be used.
        /// </summary>
        static RectangleObject()
        {
            LicenseManager.Validate(typeof(RectangleObject));
        }
        public RectangleObject()
        {
        }
        public RectangleObject(Rectangle value)
        {
            rectangle = value;
        }
        public BaseObjectsTypes Type
        {
            get
            {
                return BaseObjectsTypes.Rectangle;
            }
        }
        public object Value
        {
            set
            {
                // Only a boxed Rectangle casts; any other type throws, which is logged and
                // rethrown.
                try
                {
                    rectangle = (Rectangle)value;
                }
                catch (Exception e)
                {
                    Common.Log("Error parsing value for Rectangle : " + e.Message);
                    throw e;
                }
            }
            get
            {
                return rectangle;
            }
        }
        public static RectangleObject Parse(string text)
        {
            if (string.IsNullOrEmpty(text) == false)
            {
                RectangleObject result = new RectangleObject();
                if (text.EndsWith("}"))//check for single brackets
                    text = text.Substring(0, text.Length - 1);
                if (text.StartsWith("{"))//check for single brackets
                    text = text.Substring(1);
                try
                {
                    string[] parts = Regex.Split(text, ",");
                    // Keeps the text after each '=' and drops blank pieces, so
                    // '{X=1,Y=2,Width=3,Height=4}' and '1,2,3,4' both give 1,2,3,4.
                    parts = parts.Where(t => t.Trim().Length > 0).Select(t => t.Substring(t.IndexOf('=') + 1)).ToArray();
                    // Exactly four numbers are required; a non-numeric one makes int.Parse throw
                    // into the catch below.
                    if (parts.Length == 4)
                    {
                        result.rectangle = new Rectangle(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]));
                        return result;
                    }
                    else
                    {
                        Common.Log("Expecting Point of the form '{X=1,Y=1}' - Provided value not excepted" + CoreExceptions.InvalidDataSupplied.ToString());
                        throw new Exception(CoreExceptions.InvalidDataSupplied.ToString());
                    }
                }
                catch (Exception e1)
                {
                    Common.Log("Error parsing string to Point : " + e1.Message);
                    throw e1;
                }
            }
            // Null or empty text yields null rather than an exception.
            return null;
        }
        internal string WriteToXml(Scripting.TaskXmlFile file, XmlNode node)
        {
            // A missing file is reported by returning the error name as text; success returns an
            // empty string.
            if (file == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            else
            {
                file.SetInnerText(node, rectangle.ToString());
                return "";
            }
        }
        public string ConvertToString()
        {
            return rectangle.ToString();
        }
    }
}
