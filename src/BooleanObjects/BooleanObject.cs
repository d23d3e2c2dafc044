/*
 * Wraps one boolean value for the scripting layer, reporting its type as Boolean and storing
 * whatever Value is given as true or false. Create builds an instance and logs any construction
 * failure before rethrowing. WriteXml and ConvertToString then emit the stored value as text, so
 * Value must be set first, since contents starts null.
 */
#region Using directives

using System;
using System.ComponentModel;
using Automation.Core.BaseObjects;
using System.Xml;

using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Licensing2;
using Scripting;

#endregion

namespace BooleanObjects
{
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class BooleanObject : IBaseObject
    {
        #region Class members
        /// <summary>
        /// Holds a boxed bool once Value has been set; before that it is null.
        /// </summary>
        private object contents; // the contents of the object
        #endregion //Class members

        #region Constructors
        public BooleanObject() : base() { }

        public BooleanObject(object value) : base()
        {
            this.Value = value;
        }

        /// <summary>
        /// Runs once before the type is first used, so a failed license check stops every instance
        /// from being made.
        /// </summary>
        static BooleanObject()
        {
            LicenseManager.Validate(typeof(BooleanObject));
        }
        #endregion //Constructors

        #region Properties
        public BaseObjectsTypes Type
        {
            get
            {
                return BaseObjectsTypes.Boolean;
            }
        }

        public object Value
        {
            get { return this.contents; }
            // The check is case-insensitive: "t" gives true and "f" gives false. Anything else
            // goes to bool.TryParse, which accepts "true" or "false" in any case. A null value
            // throws on ToString.
            set
            {
                // Since it is so often specifed incorrectly, let's accept 'T' and 'F' as valid boolean values.
                if (value.ToString().ToUpper() == "T")
                    this.contents = true;
                else if (value.ToString().ToUpper() == "F")
                    this.contents = false;
                else
                {
                    // TryParse leaves b false on failure, so "yes" or "1" both store false rather
                    // than throwing.
                    bool b = false;
                    bool.TryParse(value.ToString(), out b);
                    this.contents = b;
                }
            }
        }
        #endregion //Properties

        public static BooleanObject Create(object value)
        {
            try
            {
                return new BooleanObject(value);
            }
            catch (Exception exp)
            {
                Common.Log("Error initializing bool object " + exp.Message);
                throw exp;
            }
        }

        #region Private/internal methods
        /// <summary>
        /// Returns an empty string on success and the error text otherwise, so callers test for ""
        /// instead of catching.
        /// </summary>
        internal string WriteXml(TaskXmlFile scriptFile, XmlNode node)
        {
            if (scriptFile == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            else
            {
                try
                {
                    scriptFile.SetInnerText(node, this.contents.ToString());
                    return "";
                }
                catch (Exception exp)
                {
                    Common.Log("\t\tCreatePerlVarDeclaration Error: " + exp.Message);
                    return exp.Message;
                }
            }
        }
        public string ConvertToString()
        {
            return this.contents.ToString();
        }
        public object GetRawValue()
        {
            return this.contents;
        }
        #endregion //Private/Internal methods
    }
}
