/*
 * Wraps one string value for the scripting layer, reporting its type as String. Contents stay null
 * until a non-empty string is given. The Value getter hides that by returning "", while
 * ConvertToString and WriteXml pass the raw contents through, which may be null.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Xml;

using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core.BaseObjects;
using Licensing2;
using Scripting;

#endregion

namespace StringObjects
{
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class StringObject : IBaseObject
    {
        #region Class members
        private string contents;          // the contents of the object
        #endregion //Class members

        #region Constructors
        public StringObject() : base() { }

        /// <summary>
        /// A null or empty argument leaves contents null rather than storing "".
        /// </summary>
        public StringObject(string value) : base()
        {
            if (!string.IsNullOrEmpty(value))
                this.Value = value;
        }

        static StringObject()
        {
            LicenseManager.Validate(typeof(StringObject));
        }
        #endregion //Constructors

        #region Properties
        public BaseObjectsTypes Type
        {
            get
            {
                return BaseObjectsTypes.String;
            }
        }

        public object Value
        {
            get
            {
                if (this.contents == null)
                    return "";
                else
                    return this.contents;
            }
            set
            {
                // Stores the ToString of any object, so a number 5 becomes "5"; a null value
                // throws.
                this.contents = value.ToString();
            }
        }
        #endregion //Properties

        #region Public methods
        /// <summary>
        /// Returns null, not an empty object, for null or empty input, so callers must check the
        /// result. Otherwise it sets contents directly, skipping the Value setter.
        /// </summary>
        public static StringObject Create(string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    StringObject str = new StringObject();
                    str.contents = value;
                    return str;
                }
                else
                    return null;
            }
            catch (Exception exp)
            {
                Common.Log("Error initializing string object " + exp.Message);
                throw exp;
            }
        }
        #endregion //Public methods

        #region Private/internal methods
        /// <summary>
        /// Returns "" on success or an error code name when no script file is given. Unlike
        /// BooleanObject, it does not catch exceptions from SetInnerText.
        /// </summary>
        internal string WriteXml(TaskXmlFile scriptFile, XmlNode node)
        {
            if (scriptFile == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            else
            {
                scriptFile.SetInnerText(node, this.contents);
                return "";
            }
        }
        public string ConvertToString()
        {return this.contents;}
        #endregion //Private/Internal methods
    }
}
