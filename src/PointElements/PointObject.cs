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

        public PointObject(Point e)
        {
            point = e;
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
                point = (Point)value;
            }
        }

        public string ParseFromString(string e)
        {
            if (string.IsNullOrEmpty(e))
                return StringTable.GetString(54114);
            if (e.EndsWith(StringTable.GetString(54174)))
                e = e.Substring(0, e.Length - 1);
            if (e.StartsWith(StringTable.GetString(54180)))
                e = e.Substring(1);
            try
            {
                string[] p = Regex.Split(e,
                StringTable.GetString(54186));
                p = p.Where(IsNotBlank).ToArray();
                if (p.Length == 2)
                    point = new Point(int.Parse(p[0]), int.Parse(p[1]));
                else
                    return CoreErrors.InvalidDataSupplied.ToString();
                return "";
            }
            catch (Exception ex)
            {
                Common.Log(StringTable.GetString(54200) + ex.Message);
                return ex.Message;
            }
        }

        internal string SaveToXml(TaskXmlFile e,
        System.Xml.XmlNode p)
        {
            if (e == null)
                return StringTable.GetString(54234);
            try
            {
                e.SetInnerText(p,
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

        private static bool IsNotBlank(string e) => e.Trim().Length > 0;
    }

}
