namespace Values {
	using Automation.Core.BaseObjects;
	using Automation.Core.Shared;
	using static Automation.Core.Shared.Enums;
	using System;
	using System.Xml;
	using Scripting;
	#pragma warning disable
	internal class FloatObject : IBaseObject {
		private object floatValue;
		public FloatObject() {
		}
		public FloatObject(object initialValue) {
			floatValue = initialValue;
		}
		public BaseObjectsTypes Type {
			get {
				return BaseObjectsTypes.Float;
			}
		}
		public object Value {
			get {
				return floatValue;
			}
			set {
				floatValue = value;
			}
		}
		public static FloatObject Create(object initialValue) {
			try {
				FloatObject result = new FloatObject();
				result.floatValue = initialValue;
				return result;
			} catch (Exception ex) {
				Common.Log("FloatObject::CreateObject _ Error creating object : " + ex.Message);
				throw ex;
			}
		}
		internal string WriteToXml(TaskXmlFile taskFile, XmlNode node) {
			if (taskFile == null) return CoreErrors.InvalidScriptManagerObject.ToString();
			taskFile.SetInnerText(node, floatValue.ToString());
			return "";
		}
		public string ConvertToString() {
			return floatValue.ToString();
		}
		public object GetValue() {
			return floatValue;
		}
	}
}
