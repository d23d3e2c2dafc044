using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;

namespace CommandModels
{
    [Serializable]
    internal class ConfigItem
	{
		private string caption;
		private bool enabled;
		private string eventData;
		private string redactedEventData;
		private string expectedWord;
		private string path;
		private int imageId;
		private string name;
		private string api;
		private string hint;
		private string visibility;
		private List<ConfigItem> childItems;
		private List<ObjectDefinitions.ObjectDefinition> parameters;
		private XmlCommandLoading.XmlCommandBuilder reference;
		private string description;
		private string captionTemplate;
		private bool isWindowIndependent;
		private bool snapshot;
		private string pathPrefix;
		private string parentName;
		private int itemIndex;
		private string workText;
		public Stack<string> PathSegments;
		private bool useTemplateAsEventData;
		private CertificateTypes certificate;
		private bool hookEnabled;

		public ConfigItem(string pathPrefix)
		{
			this.useTemplateAsEventData = false;
			this.hookEnabled = false;
			this.pathPrefix = pathPrefix;
		}

		public ConfigItem(string pathPrefix, bool useTemplateAsEventData)
		{
			this.useTemplateAsEventData = false;
			this.hookEnabled = false;
			this.pathPrefix = pathPrefix;
			this.useTemplateAsEventData = useTemplateAsEventData;
		}

		internal string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}

		internal string Api
		{
			get
			{
				return this.api;
			}
			set
			{
				this.api = value;
			}
		}

		internal bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}

		internal string EventData
		{
			get
			{
				return this.eventData;
			}
			set
			{
				this.eventData = value;
			}
		}

		public string RedactedEventData
		{
			get
			{
				return this.redactedEventData;
			}
			set
			{
				this.redactedEventData = value;
			}
		}

		internal string ExpectedWord
		{
			get
			{
				return this.expectedWord;
			}
			set
			{
				this.expectedWord = value;
			}
		}

		internal string Path
		{
			get
			{
				return this.path;
			}
			set
			{
				this.path = value;
			}
		}

		internal int ImageId
		{
			get
			{
				return this.imageId;
			}
			set
			{
				this.imageId = value;
			}
		}

		internal string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		internal string Hint
		{
			get
			{
				return this.hint;
			}
			set
			{
				this.hint = value;
			}
		}

		internal string Visibility
		{
			get
			{
				return this.visibility;
			}
			set
			{
				this.visibility = value;
			}
		}

		internal List<ObjectDefinitions.ObjectDefinition> Parameters
		{
			get
			{
				return this.parameters;
			}
			set
			{
				this.parameters = value;
			}
		}

		internal XmlCommandLoading.XmlCommandBuilder Reference
		{
			get
			{
				return this.reference;
			}
			set
			{
				this.reference = value;
			}
		}

		internal string CaptionTemplate
		{
			get
			{
				return this.captionTemplate;
			}
			set
			{
				this.captionTemplate = value;
			}
		}

		internal bool IsWindowIndependent
		{
			get
			{
				return this.isWindowIndependent;
			}
			set
			{
				this.isWindowIndependent = value;
			}
		}

		internal bool Snapshot
		{
			get
			{
				return this.snapshot;
			}
			set
			{
				this.snapshot = value;
			}
		}

		internal List<ConfigItem> ChildItems
		{
			get
			{
				return this.childItems;
			}
			set
			{
				this.childItems = value;
			}
		}

		public int ItemIndex
		{
			get
			{
				return this.itemIndex;
			}
			set
			{
				this.itemIndex = value;
			}
		}

		public string ParentName
		{
			get
			{
				return this.parentName;
			}
			set
			{
				this.parentName = value;
			}
		}

		public string GetFullPath()
		{
			string text = "";
			bool flag = this.PathSegments != null;
			if (flag)
			{
				string[] array = this.PathSegments.ToArray();
				for (int num = array.Length - 1; num >= 0; num--)
				{
					text = text + array[num] + ".";
				}
				bool flag3 = text.EndsWith(".");
				if (flag3)
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			return text;
		}

		public CertificateTypes Certificate
		{
			get
			{
				return this.certificate;
			}
			set
			{
				this.certificate = value;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}

		public bool HookEnabled
		{
			get
			{
				return this.hookEnabled;
			}
			set
			{
				this.hookEnabled = value;
			}
		}

		internal string LoadFromXml(XmlNode itemNode, CertificateTypes certificateType)
		{
			bool flag = itemNode == null;
			if (flag)
			{
				return CoreErrors.InvalidDataSupplied.ToString();
			}
			try
			{
				this.Name = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.NAM.ToString(), "");
				this.Caption = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.CAP.ToString(), "");
				this.Api = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.API.ToString(), "");
				bool flag2 = this.Api.Trim().Length == 0;
				if (flag2)
				{
					this.Api = this.Name;
				}
				this.Enabled = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.ENA.ToString(), true);
				this.Path = this.pathPrefix + "." + XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.INDX.ToString(), "0");
				this.ExpectedWord = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EXPWRD.ToString(), "");
				this.Hint = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.HINT.ToString(), "");
				this.Visibility = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.VISI.ToString(), "1");
				this.Snapshot = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.SNAP.ToString(), false);
				this.IsWindowIndependent = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.WNDIND.ToString(), false);
				this.EventData = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EVTDAT.ToString(), "");
				this.RedactedEventData = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EVTDATREDBLE.ToString(), "");
				this.hookEnabled = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.HOOK.ToString(), false);
				this.Certificate = certificateType;
				this.Visibility = this.GetVisibilityForCertificate();
				bool flag3 = this.useTemplateAsEventData;
				if (flag3)
				{
					this.EventData = this.CaptionTemplate;
				}
				else
				{
					bool flag4 = !string.IsNullOrEmpty(this.CaptionTemplate);
					if (flag4)
					{
						bool flag5 = this.CaptionTemplate.Trim().Length > 0;
						if (flag5)
						{
							bool flag6 = this.EventData.Trim().Length > 0;
							if (flag6)
							{
								this.EventData = string.Format(this.CaptionTemplate, this.EventData);
							}
							else
							{
								this.EventData = this.CaptionTemplate;
							}
						}
					}
				}
				bool flag7 = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.IMGID.ToString(), "None") != "None";
				if (flag7)
				{
					this.ImageId = XmlConfig.XmlSettingsReader.ReadInt(itemNode, BaseXmlAttribs.IMGID.ToString(), 0);
				}
				else
				{
					bool flag8 = this.ItemIndex != -1;
					if (flag8)
					{
						this.ImageId = this.ItemIndex;
					}
					else
					{
						this.ImageId = 0;
					}
				}
				foreach (XmlNode xmlNode in itemNode.ChildNodes)
				{
					bool flag9 = xmlNode.Name.Equals(BaseXmlNodes.PAR.ToString());
					if (flag9)
					{
						ObjectDefinitions.ObjectDefinition objectDefinition = new ObjectDefinitions.ObjectDefinition();
						this.workText = objectDefinition.LoadFromXml(xmlNode);
						bool flag10 = this.workText != "";
						if (flag10)
						{
							return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + this.workText;
						}
						bool flag11 = this.Parameters == null;
						if (flag11)
						{
							this.Parameters = new List<ObjectDefinitions.ObjectDefinition>();
						}
						this.Parameters.Add(objectDefinition);
					}
					else
					{
						bool flag12 = xmlNode.Name.Equals(BaseXmlNodes.REF.ToString());
						if (flag12)
						{
							XmlCommandLoading.XmlCommandBuilder commandBuilder = new XmlCommandLoading.XmlCommandBuilder(this.Path, this.ParentName);
							commandBuilder.FullName = this.ParentName + "." + this.Name;
							commandBuilder.Depth = this.ImageId;
							commandBuilder.NodeType = XmlConfig.XmlSettingsReader.ReadString(xmlNode, BaseXmlAttribs.TYPE.ToString(), "");
							bool flag13 = commandBuilder.NodeType.ToUpper().Equals(TaskNodes.CMD.ToString().ToUpper());
							if (flag13)
							{
								this.workText = commandBuilder.ParseReference(xmlNode, this, certificateType);
							}
							else
							{
								this.workText = commandBuilder.ParseNode(xmlNode, ref this.childItems, certificateType);
							}
							bool flag14 = this.workText != "";
							if (flag14)
							{
								return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + this.workText;
							}
						}
						else
						{
							bool flag15 = xmlNode.Name.Equals(BaseXmlNodes.REFSWT.ToString());
							if (flag15)
							{
								bool flag16 = !string.IsNullOrEmpty(this.ParentName);
								if (flag16)
								{
									XmlCommandSteps.XmlNodeProcessor nodeProcessor = new XmlCommandSteps.XmlNodeProcessor();
									this.workText = nodeProcessor.CollectParameters(xmlNode, ref this.parameters, this.ParentName.Split(new char[]
									{
										'.'
									})[0]);
									bool flag17 = this.workText != "";
									if (flag17)
									{
										return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + this.workText;
									}
								}
							}
						}
					}
				}
				return "";
			}
			catch (Exception ex)
			{
				return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + ex.Message;
			}
		}

		internal string[] GetExpectedWords()
		{
			bool flag = this.ChildItems != null;
			string[] result;
			if (flag)
			{
				List<string> list = new List<string>();
				foreach (ConfigItem childItem in this.ChildItems)
				{
					bool flag2 = childItem.ExpectedWord != "" && childItem.Enabled && Common.HasVisibility(childItem.Visibility, "TASKTOOLTIP");
					if (flag2)
					{
						list.Add(childItem.ExpectedWord);
					}
				}
				result = list.ToArray();
			}
			else
			{
				result = null;
			}
			return result;
		}

		internal string GetParameterList()
		{
			this.workText = "";
			bool flag = this.Parameters != null;
			if (flag)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					this.AppendDisplayText(parameter);
				}
			}
			bool flag2 = this.workText.Trim().EndsWith(",");
			if (flag2)
			{
				this.workText = this.workText.Trim().Substring(0, this.workText.Trim().Length - 1);
			}
			return this.workText;
		}

		internal string GetParameterSummary()
		{
			this.workText = "";
			bool flag = this.Parameters != null;
			if (flag)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					this.AppendScriptLine(parameter);
				}
			}
			bool flag2 = this.workText.Trim().EndsWith(",");
			if (flag2)
			{
				this.workText = this.workText.Trim().Substring(0, this.workText.Trim().Length - 1);
			}
			return this.workText;
		}

		private void AppendDisplayText(ObjectDefinitions.ObjectDefinition parameter)
		{
			bool flag = parameter != null;
			if (flag)
			{
				bool flag3 = parameter.GetIsExposed();
				if (flag3)
				{
					this.workText = this.workText + parameter.BuildDisplayText() + ",";
				}
				bool flag4 = parameter.GetSwitches() != null;
				if (flag4)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						bool flag5 = actionNode.GetParameters() != null;
						if (flag5)
						{
							foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
							{
								this.AppendDisplayText(childParameter);
							}
						}
					}
				}
			}
		}

		private void AppendScriptLine(ObjectDefinitions.ObjectDefinition parameter)
		{
			bool flag2 = parameter != null;
			if (flag2)
			{
				bool flag3 = parameter.GetIsExposed();
				if (flag3)
				{
					this.workText = this.workText + parameter.BuildScriptLine() + ",";
				}
				bool flag4 = parameter.GetSwitches() != null;
				if (flag4)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						bool flag5 = actionNode.GetParameters() != null;
						if (flag5)
						{
							foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
							{
								this.AppendScriptLine(childParameter);
							}
						}
					}
				}
			}
		}

		public ObjectDefinitions.ObjectDefinition FindParameterByName(string parameterName)
		{
			bool flag = this.Parameters != null;
			if (flag)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					ObjectDefinitions.ObjectDefinition found = this.FindParameter(parameter, parameterName, false);
					bool flag2 = found != null;
					if (flag2)
					{
						return found;
					}
				}
			}
			return null;
		}

		public ObjectDefinitions.ObjectDefinition FindParameterByAlias(string parameterName, bool useExposedName)
		{
			bool flag = this.Parameters != null;
			if (flag)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					ObjectDefinitions.ObjectDefinition found = this.FindParameter(parameter, parameterName, useExposedName);
					bool flag2 = found != null;
					if (flag2)
					{
						return found;
					}
				}
			}
			return null;
		}

		private ObjectDefinitions.ObjectDefinition FindParameter(ObjectDefinitions.ObjectDefinition parameter, string parameterName, bool useExposedName)
		{
			bool flag = useExposedName;
			if (flag)
			{
				bool flag2 = parameter.GetExposedName().ToLower().Equals(parameterName.ToLower());
				if (flag2)
				{
					return parameter.Clone();
				}
			}
			else
			{
				bool flag3 = parameter.GetName().ToLower().Equals(parameterName.ToLower());
				if (flag3)
				{
					return parameter.Clone();
				}
			}
			bool flag4 = parameter.GetSwitches() != null;
			if (flag4)
			{
				foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
				{
					bool flag5 = actionNode.GetParameters() != null;
					if (flag5)
					{
						foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
						{
							ObjectDefinitions.ObjectDefinition found = this.FindParameter(childParameter, parameterName, useExposedName);
							bool flag6 = found != null;
							if (flag6)
							{
								return found.Clone();
							}
						}
					}
				}
			}
			return null;
		}

		private ObjectDefinitions.ObjectDefinition FindParameterByIndex(ObjectDefinitions.ObjectDefinition parameter, int index)
		{
			bool flag = parameter.GetIndex() == index.ToString();
			ObjectDefinitions.ObjectDefinition result;
			if (flag)
			{
				result = parameter.Clone();
			}
			else
			{
				bool flag2 = parameter.GetSwitches() != null;
				if (flag2)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						bool flag3 = actionNode.GetParameters() != null;
						if (flag3)
						{
							foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
							{
								ObjectDefinitions.ObjectDefinition found = this.FindParameterByIndex(childParameter, index);
								bool flag4 = found != null;
								if (flag4)
								{
									return found.Clone();
								}
							}
						}
					}
				}
				result = null;
			}
			return result;
		}

		internal ConfigItem DeepCopy()
		{
			MemoryStream memoryStream = new MemoryStream();
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(memoryStream, this);
			memoryStream.Position = 0L;
			object obj = binaryFormatter.Deserialize(memoryStream);
			memoryStream.Close();
			return (ConfigItem)obj;
		}

		private string GetVisibilityForCertificate()
		{
			CertificateTypes certificateType = Common.CertificateType;
			CertificateTypes itemCertificate = this.Certificate;
			bool isUnrestricted = itemCertificate == default(CertificateTypes);
			if (certificateType == CertificateTypes.Standard)
			{
				bool flag8 = itemCertificate == CertificateTypes.Standard;
				if (flag8)
				{
					return this.visibility;
				}
				return "";
			}
			if (certificateType == CertificateTypes.StandardExclusive)
			{
				bool flag4 = isUnrestricted || itemCertificate == CertificateTypes.StandardExclusive;
				if (flag4)
				{
					return this.visibility;
				}
				return "";
			}
			if (certificateType == CertificateTypes.Premier)
			{
				bool flag7 = isUnrestricted || itemCertificate == CertificateTypes.StandardExclusive || itemCertificate == CertificateTypes.Premier;
				if (flag7)
				{
					return this.visibility;
				}
				return "";
			}
			if (certificateType == CertificateTypes.Server)
			{
				bool flag5 = isUnrestricted || itemCertificate == CertificateTypes.StandardExclusive || itemCertificate == CertificateTypes.Premier || itemCertificate == CertificateTypes.IntegrationPack || itemCertificate == CertificateTypes.Server;
				if (flag5)
				{
					return this.visibility;
				}
				return "";
			}
			if (certificateType == CertificateTypes.IntegrationPack)
			{
				bool flag6 = isUnrestricted || itemCertificate == CertificateTypes.StandardExclusive || itemCertificate == CertificateTypes.Premier || itemCertificate == CertificateTypes.IntegrationPack;
				if (flag6)
				{
					return this.visibility;
				}
				return "";
			}
			if (certificateType == CertificateTypes.EnterpriseServer)
			{
				bool flag10 = isUnrestricted || itemCertificate == CertificateTypes.StandardExclusive || itemCertificate == CertificateTypes.Premier || itemCertificate == CertificateTypes.Server || itemCertificate == CertificateTypes.IntegrationPack || itemCertificate == CertificateTypes.EnterpriseServer;
				if (flag10)
				{
					return this.visibility;
				}
				return "";
			}
			return "";
		}

		internal ConfigItem FindItem(string parentName, string itemName)
		{
			return this.FindItemRecursive(this, parentName, itemName);
		}

		private ConfigItem FindItemRecursive(ConfigItem item, string parentName, string itemName)
		{
			bool flag = item.name.ToLower().Equals(itemName.ToLower()) && item.parentName.ToLower().Equals(parentName.ToLower());
			ConfigItem result;
			if (flag)
			{
				result = item;
			}
			else
			{
				bool flag2 = item.childItems != null && item.childItems.Count > 0;
				if (flag2)
				{
					foreach (ConfigItem childItem in item.childItems)
					{
						ConfigItem found = this.FindItemRecursive(childItem, parentName, itemName);
						bool flag3 = found != null;
						if (flag3)
						{
							return found;
						}
					}
				}
				result = null;
			}
			return result;
		}
	}
}
