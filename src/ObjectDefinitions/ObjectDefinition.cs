/*
 * Describes one script variable: its name, type, captions, default and current value, and for some
 * types a list of validation values or table switches. LoadFromXml fills the fields from a node's
 * attributes and its VAL and SWT children, and the paired Get and Set methods read or replace them
 * afterwards. BuildDisplayText and BuildScriptLine turn the loaded fields into the bracketed label
 * and the OPT request text a script uses, taking the current value and falling back to the default
 * when it is empty. Clone makes an independent deep copy by binary serialization.
 */
using BooleanObjects;
using StringObjects;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;
using System.Management;
using Automation.Core;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Xml.Actions;
using Licensing2;
using Validation;
using XmlConfig;
using System.Web.Services;
using System.Web.Services.Protocols;
using Microsoft.Win32;

namespace ObjectDefinitions
{
    [Serializable]
    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class ObjectDefinition
    {
        #region class members
        private string defaultValue;
        /// <summary>
        /// Starts as the default value on load. For table variables it is replaced by the text of
        /// the switch whose value matches the default.
        /// </summary>
        private string currentValue;
        private bool isEnabled;
        private string eventData;
        private string exposedName;
        private string caption;
        private bool isExposed;
        private bool supportsF2;
        private string index;
        private string name;                                    // The name of the variable.
        private bool isOptional;                                // If true, treats the contents of the variable as an option
        private string hint;
        private string extension;
        private bool isMemo;                                    // If true, treats the variable as a memo field
        private BaseObjectsTypes objectType;                    // The type of the variable
        private List<XmlActionNode> switches;                   // Set only for variables that are of Table type
        private List<ValidationRule> values;                    // Set only for variables that are in Variable Index arrays
        /// <summary>
        /// Error text from the last child loaded in LoadFromXml; empty means that child loaded
        /// without error.
        /// </summary>
        private string lastError;
        #endregion // class members

        #region Properties

        internal string GetDefaultValue() { return this.defaultValue; }
        internal void SetDefaultValue(string value) { this.defaultValue = value; }
        internal string GetCurrentValue() { return this.currentValue; }
        internal void SetCurrentValue(string value) { this.currentValue = value; }
        internal bool GetIsEnabled() { return this.isEnabled; }
        internal void SetIsEnabled(bool value) { this.isEnabled = value; }
        internal bool GetIsExposed() { return this.isExposed; }
        internal void SetIsExposed(bool value) { this.isExposed = value; }
        internal string GetEventData() { return this.eventData; }
        internal void SetEventData(string value) { this.eventData = value; }
        internal string GetExposedName() { return this.exposedName; }
        internal void SetExposedName(string value) { this.exposedName = value; }
        public string GetCaption() { return this.caption; }
        public void SetCaption(string value) { this.caption = value; }
        internal bool GetSupportsF2() { return this.supportsF2; }
        internal void SetSupportsF2(bool value) { this.supportsF2 = value; }
        internal string GetIndex() { return this.index; }
        internal void SetIndex(string value) { this.index = value; }
        internal string GetName() { return this.name; }
        internal void SetName(string value) { this.name = value; }
        internal bool GetIsOptional() { return this.isOptional; }
        internal void SetIsOptional(bool value) { this.isOptional = value; }
        internal string GetHint() { return this.hint; }
        internal void SetHint(string value) { this.hint = value; }
        public string GetExtension() { return this.extension; }
        public void SetExtension(string value) { this.extension = value; }
        internal bool GetIsMemo() { return this.isMemo; }
        internal void SetIsMemo(bool value) { this.isMemo = value; }
        internal BaseObjectsTypes GetObjectType() { return this.objectType; }
        internal void SetObjectType(BaseObjectsTypes value) { this.objectType = value; }
        internal List<XmlActionNode> GetSwitches() { return this.switches; }
        internal void SetSwitches(List<XmlActionNode> value) { this.switches = value; }
        internal List<ValidationRule> GetValues() { return this.values; }
        internal void SetValues(List<ValidationRule> value) { this.values = value; }
        #endregion // properties

        #region methods
        /// <summary>
        /// Produces the type name followed by the exposed name in brackets. For type String and
        /// exposed name "Path" the result is "[StringPath]", and with no exposed name it is just
        /// "[String]". The exposed name must not be null.
        /// </summary>
        internal string BuildDisplayText()
        {
            return string.Format(
                "[{0}{1}]",
                this.GetObjectType().ToString(),
                this.GetExposedName().Length > 0 ? this.GetExposedName() : "");
        }
        /// <summary>
        /// Returns a string that describes this object, sufficiently to set it
        /// in a variable retrieval statement
        /// </summary>
        /// <returns>A string describing the object, with its variable retrieval syntax</returns>
        internal string BuildScriptLine()
        {
            string result;
            // Option variables use the OPT<~name[value]~> form; all others use OPT<*name|value*>.
            if (this.GetIsOptional())               // If this is an option variable,
            {
                // For Boolean, a current value of "false" in any case yields TRUE and anything
                // else yields FALSE. With exposed name "Verbose" and current "False" the line is
                // OPT<~Verbose[TRUE]~>. The current value must not be null here.
                if (this.GetObjectType() == BaseObjectsTypes.Boolean) // If its type is Boolean,
                    result = string.Format("OPT<~{0}[{1}]~>",     // then we ask for the negation
                        this.GetExposedName(),                      // of its value.
                        this.GetCurrentValue().ToUpper() == "FALSE" ? "TRUE" : "FALSE");
                else                                            // Otherwise set the
                    result = string.Format("OPT<~{0}[{1}]~>",     // Option variable's value.
                        this.GetExposedName(),
                        string.IsNullOrEmpty(this.GetCurrentValue()) ? this.GetDefaultValue() : this.GetCurrentValue());
            }
            else
            {
                // The same value rules apply as in the option branch: Boolean values are negated,
                // and other types fall back to the default when the current value is null or
                // empty. With exposed name "Dir", an empty current value and default "out", the
                // line is OPT<*Dir|out*>.
                if (this.GetObjectType() == BaseObjectsTypes.Boolean) // otherwise, if the type is Boolean,
                    result = string.Format("OPT<*{0}|{1}*>",      // then we ask for the negation of its value.
                        this.GetExposedName(),
                        this.GetCurrentValue().ToUpper() == "FALSE" ? "TRUE" : "FALSE");
                else
                    result = string.Format(
                        "OPT<*{0}|{1}*>",                           // Just ask for the variable's value.
                        this.GetExposedName(),
                        string.IsNullOrEmpty(this.GetCurrentValue()) ? this.GetDefaultValue() : this.GetCurrentValue());
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string on success or an error message otherwise. Any exception,
        /// including one from an unknown type name, is caught and returned as text. Fields read
        /// before a failure keep their new values.
        /// </summary>
        internal string LoadFromXml(XmlNode node)
        {
            if (node == null)
                return CoreErrors.InvalidDataSupplied.ToString();
            else
            {
                try
                {
                    // Missing attributes take the defaults given here: enabled and visible default
                    // to true, index to "0", type to String, and text fields to empty strings.
                    this.name = XmlSettingsReader.ReadString(node, BaseXmlAttribs.NAM.ToString(), "");
                    this.isEnabled = XmlSettingsReader.ReadBool(node, BaseXmlAttribs.ENA.ToString(), true);
                    this.index = XmlSettingsReader.ReadString(node, BaseXmlAttribs.INDX.ToString(), "0");
                    this.hint = XmlSettingsReader.ReadString(node, BaseXmlAttribs.HINT.ToString(), "");
                    this.eventData = XmlSettingsReader.ReadString(node, BaseXmlAttribs.EVTDAT.ToString(), "");
                    this.extension = XmlSettingsReader.ReadString(node, BaseXmlAttribs.EXT.ToString(), "");
                    this.defaultValue = XmlSettingsReader.ReadString(node, BaseXmlAttribs.DEFVAL.ToString(), "");
                    // Must follow the default read and come before the child loop, which may
                    // overwrite it with a matching switch's text.
                    this.currentValue = GetDefaultValue();
                    this.exposedName = XmlSettingsReader.ReadString(node, BaseXmlAttribs.EXPWRD.ToString(), string.Empty);
                    this.caption = XmlSettingsReader.ReadString(node, BaseXmlAttribs.CAP.ToString(), string.Empty);
                    this.supportsF2 = XmlSettingsReader.ReadBool(node, BaseXmlAttribs.F2SUP.ToString(), false);
                    this.isMemo = XmlSettingsReader.ReadBool(node, BaseXmlAttribs.MEMO.ToString(), false);
                    this.isOptional = XmlSettingsReader.ReadBool(node, BaseXmlAttribs.OPT.ToString(), false);
                    // Enum.Parse here is case-sensitive, so the type attribute has to match a
                    // BaseObjectsTypes name exactly or the catch below reports it.
                    this.objectType = (BaseObjectsTypes)Enum.Parse(typeof(BaseObjectsTypes),
                            XmlSettingsReader.ReadString(node, BaseXmlAttribs.TYPE.ToString(), "String"));
                    this.isExposed = XmlSettingsReader.ReadBool(node, BaseXmlAttribs.EXPVISI.ToString(), true);
                    ValidationRule varIndValue;
                    XmlActionNode varTableValue;
                    // Children other than VAL and SWT are skipped; the first failing child ends
                    // the load.
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        if (childNode.Name.Equals(BaseXmlNodes.VAL.ToString()))
                        {                                // VAL tags are used for variable indexes
                            // Each rule gets this variable's index, so INDX must be read before
                            // the loop.
                            varIndValue = new ValidationRule(this.index);  // Create a new object to represent a single value entry
                            this.lastError = varIndValue.LoadFromXml(childNode);          // and ask it to iterate over that VAL node's children
                            if (this.lastError != "")
                                return "Error loading value for variable index " + this.name + "( " + this.lastError;
                            // The list is created lazily, so it stays null for variables with no
                            // VAL children; the same holds for switches below.
                            if (this.GetValues() == null)
                                this.SetValues(new List<ValidationRule>());
                            this.GetValues().Add(varIndValue);
                        }
                        else if (childNode.Name.Equals(BaseXmlNodes.SWT.ToString()))
                        {                           // SWT tags are used for table data
                            varTableValue = new XmlActionNode(this.index);   // Create a new object to represent a single value entry
                            this.lastError = varTableValue.LoadNode(childNode);        // and ask it to iterate over that SWT nodes children.
                            if (this.lastError != "")
                                return "Error loading table values for " + this.name + " (" + this.lastError;
                            if (this.GetSwitches() == null)
                                this.SetSwitches(new List<XmlActionNode>());
                            // The switch value is compared case-insensitively against the default,
                            // and if several switches match, the last one's text becomes the
                            // current value. With default "x" and a switch of value "X" and text
                            // "Extended", currentValue becomes "Extended".
                            if (varTableValue.GetValue().ToLower().Equals(this.defaultValue.ToLower()))
                                this.currentValue = varTableValue.GetText();
                            this.GetSwitches().Add(varTableValue);
                        }
                    }
                    return "";
                }
                catch (Exception ex)
                {
                    return "Error loading variable " + this.name + " (" + ex.Message;
                }
            }
        }


        /// <summary>
        /// Duplicates a variable.  We can do this by serializing it to memory (not IO, makes
        /// it a bit quicker) and deserializing it right away into a new variable.
        /// </summary>
        /// <returns>A new ObjectDefinition object</returns>
        internal ObjectDefinition Clone()
        {
            // Serializing and deserializing through memory yields a deep copy, so the copy's
            // switches and values lists are separate objects. Every field's type must be
            // serializable, or Serialize throws.
            System.IO.MemoryStream s = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(s, this);
            // Rewinds the stream so Deserialize reads from the start of what was just written.
            s.Position = 0;
            object obj = formatter.Deserialize(s);
            s.Close();
            return (ObjectDefinition)obj;

        }
        #endregion //methods

        #region constructors
        public ObjectDefinition() : base() { }

        /// <summary>
        /// Runs the license check once, before the first ObjectDefinition is created or any static
        /// member is used.
        /// </summary>
        static ObjectDefinition()
        {
            LicenseManager.Validate(typeof(ObjectDefinition));
        }
        #endregion //constructors
    }
}
