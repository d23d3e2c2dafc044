#region IncludedNameSpaces
using System;
using System.Xml;
using System.ComponentModel;
using System.Security;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Scripting;
#endregion

namespace ArrayObjects
{
    [LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
    internal class ArrayObject : IBaseObject
    {
        #region Varibles
        private Array arrObject;
        #endregion

        static ArrayObject()
        {
            LicenseManager.Validate(typeof(ArrayObject));
        }

        /// <summary>
        /// Overloded constructor that takes single argument array as input
        /// </summary>
        /// <param name="arrObject">Input array object to use inside class</param>
        public ArrayObject(Array arrObject)
        {
            this.arrObject = arrObject;
        }

        #region IBaseObject
        /// <summary>
        /// Get the Type of the object
        /// </summary>
        public BaseObjectsTypes Type { get { return BaseObjectsTypes.Array; } }

        /// <summary>
        /// Get or Set the value of the object for the class
        /// </summary>
        public object Value
        {
            get
            {
                return arrObject;
            }
            set
            {
                if (value != null && value.GetType().ToString().Equals("System.String"))
                    arrObject = ReadArrayObjectXML(Convert.ToString(value));
                else
                    arrObject = (Array)value;
            }
        }

        public static ArrayObject FromXml(string objectString)
        {
            try
            {
                ArrayObject conObj = new ArrayObject(null);
                if (!string.IsNullOrEmpty(objectString))
                {
                    conObj.arrObject = conObj.ReadArrayObjectXML(objectString);
                }
                return conObj;
            }
            catch (Exception ex)
            {
                Common.Log("ArrayBaseObject.GetObjectFromString:" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Reconstruct an Array Object out of XML
        /// </summary>
        /// <param name="sValue">The XML input to be used to get input array</param>
        /// <returns>Array Object</returns>
        private Array ReadArrayObjectXML(string sValue)
        {
            Array arrObject = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sValue);
                if (xmlDoc.ChildNodes.Count > 0)
                {
                    int len_row = Convert.ToInt32(xmlDoc.DocumentElement.Attributes[Constants.cLenRow].InnerText);
                    int len_col = Convert.ToInt32(xmlDoc.DocumentElement.Attributes[Constants.cLenCol].InnerText);
                    int row = 0;
                    int col = 0;
                    if (len_row > 0 && len_col > 0)
                    {
                        arrObject = new string[len_row, len_col];
                        for (int iDefaultRow = 0; iDefaultRow < len_row; iDefaultRow++)
                        {
                            for (int iDefaultCol = 0; iDefaultCol < len_col; iDefaultCol++)
                                arrObject.SetValue(string.Empty, iDefaultRow, iDefaultCol);
                        }

                        //Set values from child nodes to the array
                        if (xmlDoc.DocumentElement.ChildNodes != null)
                        {
                            for (int iNode = 0; iNode < xmlDoc.DocumentElement.ChildNodes.Count; iNode++)
                            {
                                if (!(xmlDoc.DocumentElement.ChildNodes[iNode].InnerText.Equals(string.Empty)))
                                {
                                    row = Convert.ToInt32(xmlDoc.DocumentElement.ChildNodes[iNode].Attributes[Constants.cRowNo].InnerText);
                                    col = Convert.ToInt32(xmlDoc.DocumentElement.ChildNodes[iNode].Attributes[Constants.cColNo].InnerText);
                                    arrObject.SetValue(xmlDoc.DocumentElement.ChildNodes[iNode].InnerText, row, col);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Log("ArrayBaseObject.ReadArrayObjectXML:" + ex.Message);
                throw;
            }
            return arrObject;
        }

        /// <summary>
        /// Returns Xml that represents the array value
        /// </summary>
        /// <param name="xmlUtility">TaskXmlFile Object</param>
        /// <param name="xmlRoot">The Parent xml object under which this object's XML will be added</param>
        /// <returns>Empty string or Error string</returns>
        internal string WriteToXml(TaskXmlFile xmlUtility, XmlNode xmlRoot)
        {
            if (xmlUtility == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();

            XmlNode xmlBaseNode = null;
            if (arrObject != null)
            {
                xmlBaseNode = xmlUtility.CreateElement(Constants.cArrayBaseObject);
                xmlUtility.AddAttribute(xmlBaseNode, Constants.cLenRow, arrObject.GetLength(0).ToString());
                xmlUtility.AddAttribute(xmlBaseNode, Constants.cLenCol, this.GetColumnCount().ToString());
                int maxCols = this.GetColumnCount();
                //To put attribute markers properly and to properly read values back to object 
                //from the xml we should parse array row by row and col by col.
                for (int row = 0; row < arrObject.GetLength(0); row++)
                {
                    for (int col = 0; col < maxCols; col++)
                    {
                        //Do not add empty strings. 
                        if (Convert.ToString(GetCell(row, col)).Equals(string.Empty))
                        {
                            continue;
                        }

                        XmlNode xmlNonBaseNode = xmlUtility.CreateElement(Constants.cArrayBaseObject);
                        xmlUtility.AddAttribute(xmlNonBaseNode, Constants.cRowNo, row.ToString());
                        xmlUtility.AddAttribute(xmlNonBaseNode, Constants.cColNo, col.ToString());
                        xmlUtility.SetInnerText(xmlNonBaseNode, Convert.ToString(GetCell(row, col)));
                        xmlUtility.AppendNode(xmlBaseNode, xmlNonBaseNode);
                    }
                }
                xmlUtility.AppendNode(xmlRoot, xmlBaseNode);
            }
            return "";
        }

        /// <summary>
        /// Get the number of columns in the array
        /// </summary>
        /// <returns>Number of columns</returns>
        public int GetColumnCount()
        {
            try
            {
                return arrObject.GetLength(1);
            }
            catch
            {
                return 1;
            }
        }

        // A one-dimensional array is read as a single column.
        private object GetCell(int row, int col)
        {
            return arrObject.Rank == 1 ? arrObject.GetValue(row) : arrObject.GetValue(row, col);
        }

        /// <summary>
        /// To get the string representation of object
        /// </summary>
        /// <returns>String representation of the object</returns>
        public string ConvertToString()
        {
            string sOut = "";
            sOut = "[Array:";
            if (arrObject != null)
            {
                for (int i = 0; i < arrObject.GetLength(0); i++)
                {
                    sOut += "[";
                    for (int j = 0; j < GetColumnCount(); j++)
                    {
                        sOut += "[";
                        sOut += Convert.ToString(GetCell(i, j));
                        sOut += "]";
                    }
                    sOut += "]";
                }
            }
            sOut += "]";
            return sOut;
        }

        /// <summary>
        /// To get a .Net equivalent object
        /// </summary>
        /// <returns>.Net equivalent object</returns>
        public Object ConvertToObject()
        {
            return arrObject;
        }
        #endregion
    }
}
