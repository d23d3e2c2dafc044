/*
 * Holds a System.Drawing.Point as a base object of type Point and converts it to and from text.
 * ParseFromString reads two integers into the point, and SaveToXml writes the point's ToString
 * text into an XML node. Both report success as an empty string and failure as a message instead
 * of throwing.
 */
namespace PointElements
{
    using Scripting;
    using StringLookup;
    using Automation.Core.Shared;
    using static Automation.Core.Shared.Enums;
    using System;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using System.Linq;

    internal class PointObject : Automation.Core.BaseObjects.IBaseObject
    {
        private Point point;

        public PointObject()
        {
        }

        public PointObject(Point point)
        {
            this.point = point;
        }

        public BaseObjectsTypes Type
        {
            get
            {
                return BaseObjectsTypes.Point;
            }
        }

        public object Value
        {
            get
            {
                return point;
            }

            set
            {
                // Unboxing cast: a null or non-Point value throws here.
                point = (Point)value;
            }
        }

        public string ParseFromString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return StringTable.GetString(54114);
            // When the text ends with the looked-up suffix, its last character is dropped, and
            // when it starts with the looked-up prefix, its first character is dropped.
            if (text.EndsWith(StringTable.GetString(54174)))
                text = text.Substring(0, text.Length - 1);
            if (text.StartsWith(StringTable.GetString(54180)))
                text = text.Substring(1);
            try
            {
                string[] parts = Regex.Split(text,
                StringTable.GetString(54186));
                // Regex.Split yields empty or whitespace entries for leading, trailing or repeated
                // separators; dropping them means only the actual numbers are counted.
                parts = parts.Where(IsNotBlank).ToArray();
                if (parts.Length == 2)
                    point = new Point(int.Parse(parts[0]), int.Parse(parts[1]));
                else
                    return CoreErrors.InvalidDataSupplied.ToString();
                return "";
            }
            catch (Exception ex)
            {
                // Non-numeric or out-of-range parts make int.Parse throw, and the point is then
                // left unchanged because it is only assigned after both parses succeed.
                Common.Log(StringTable.GetString(54200) + ex.Message);
                return ex.Message;
            }
        }

        internal string SaveToXml(TaskXmlFile file,
        System.Xml.XmlNode node)
        {
            if (file == null)
                return StringTable.GetString(54234);
            try
            {
                file.SetInnerText(node,
                point.ToString());
                return "";
            }
            catch (Exception ex)
            {
                Common.Log(StringTable.GetString(54304) + ex.Message);
                return ex.Message;
            }
        }

        public string ConvertToString()
        {
            return point.ToString();
        }

        public object GetObjectValue()
        {
            return Value;
        }

        private static bool IsNotBlank(string part) => part.Trim().Length > 0;
    }

}
