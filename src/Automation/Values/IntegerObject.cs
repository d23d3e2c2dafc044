/*
 * Wraps any supplied object as an integer-typed base object: Type always reports Integer, and
 * Value stores and returns the object unchanged, with no conversion or range check. FromValue
 * builds one through the parameterless constructor. SaveToXml writes the value's ToString text
 * into an XML node, and ConvertToString returns the same text. A static constructor runs before
 * first use, checks a hash of the assembly's public key token and then validates the type's
 * license.
 */
using Automation.Core.BaseObjects;
using static Automation.Core.Shared.Enums;
using System;
using System.ComponentModel;
using System.Text;
using System.Xml;

namespace Automation.Values
{
    /// <summary>
    /// LicenseManager.Validate in the static constructor consults this provider.
    /// </summary>
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing2.AssemblyKeyLicenseProvider))]
    class IntegerObject : IBaseObject
    {
        /// <summary>
        /// Nothing enforces that this holds an integer; a null here makes ToString in SaveToXml and
        /// ConvertToString throw.
        /// </summary>
        private object IntegerValue;
        public IntegerObject()
        {
            global::ComponentUtils.Initializer.Initialize();
            this.IntegerValue = string.Empty;
        }
        public IntegerObject(object value)
        {
            global::ComponentUtils.Initializer.Initialize();
            this.IntegerValue = string.Empty;
            this.IntegerValue = value;
        }
        #region IBaseObject Members

        public BaseObjectsTypes Type
        {
            get { return BaseObjectsTypes.Integer; }
        }

        public object Value
        {
            get { return this.IntegerValue; }
            set { this.IntegerValue = value; }
        }

        /// <summary>
        /// Any exception is logged with a looked-up prefix plus its Message, then rethrown.
        /// </summary>
        public static IntegerObject FromValue(object Value)
        {
            try
            {
                IntegerObject _retVal = new IntegerObject();
                _retVal.Value = Value;
                return _retVal;
            }
            catch (System.Exception exp)
            {
                global::Automation.Core.Shared.Common.Log(global::StringLookup.StringTable.GetString(44738) + exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// Returns an empty string on success; a null ScriptManager returns the error name and
        /// leaves node unchanged.
        /// </summary>
        internal string SaveToXml(global::Scripting.TaskXmlFile ScriptManager, global::System.Xml.XmlNode node)
        {
            if (ScriptManager == null)
                return CoreErrors.InvalidScriptManagerObject.ToString();
            else
                ScriptManager.SetInnerText(node, this.IntegerValue.ToString());


            return "";
        }
        #endregion

        #region BaseObjectMembers
        public string ConvertToString()
        {
            return this.IntegerValue.ToString();
        }
        #endregion

        /// <summary>
        /// If the computed hash differs from the expected string, Terminate is called in an endless
        /// loop, so type initialization never completes; otherwise the license is validated.
        /// </summary>
        static IntegerObject()
        {
            if (global::StringLookup.StringTable.ComputeHash(global::System.Convert.ToBase64String(global::System.Type.GetTypeFromHandle(global::TypeHandleResolver.TypeHandles.ResolveTypeHandle(33554520)).Assembly.GetName().GetPublicKeyToken()), "enXZhY4Wq") != "yK7k37e2e0EwPP8/da1uJeuKStdtvZyR3bZ3nxQfT0o=")
            {
                while (true)
                {
                    global::StringLookup.StringTable.Terminate();
                }
            }
            global::System.ComponentModel.LicenseManager.Validate(global::System.Type.GetTypeFromHandle(global::TypeHandleResolver.TypeHandles.ResolveTypeHandle(33554520)));
        }

     
    }


}
