/*
 * Holds one node of a tree of command configuration items and fills it from an XML element through
 * LoadFromXml, which reports failure as a returned message and success as an empty string. Loading
 * reads attributes into fields, blanks the visibility when the item's certificate is not allowed
 * under the process-wide Common.CertificateType, merges the caption template into the event data,
 * and then walks child elements to add parameter definitions, nested items or switch parameters.
 * ParentName, ItemIndex and CaptionTemplate are read during loading, so they must be set before
 * LoadFromXml is called. Later lookups search the parameter tree, descending through each
 * parameter's switches, or the item tree. The workText field is shared scratch space for loading
 * and for both parameter-text builders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;

namespace CommandModels
{
    /// <summary>
    /// Serializable is required by DeepCopy, which runs the whole object graph through
    /// BinaryFormatter, so every type reachable from these fields must be serializable too.
    /// </summary>
    [Serializable]
    internal class ConfigItem
	{
		private string caption;
		private bool enabled;
		private string eventData;
		/// <summary>
		/// Read from its own attribute and left untouched by the caption-template merge that
		/// rewrites eventData.
		/// </summary>
		private string redactedEventData;
		private string expectedWord;
		private string path;
		private int imageId;
		private string name;
		private string api;
		private string hint;
		/// <summary>
		/// Loaded from XML and then replaced with an empty string when the certificate check
		/// rejects the item.
		/// </summary>
		private string visibility;
		private List<ConfigItem> childItems;
		private List<ObjectDefinitions.ObjectDefinition> parameters;
		private XmlCommandLoading.XmlCommandBuilder reference;
		private string description;
		/// <summary>
		/// Never assigned by LoadFromXml itself; it only affects event data if set before loading.
		/// </summary>
		private string captionTemplate;
		private bool isWindowIndependent;
		private bool snapshot;
		/// <summary>
		/// Set only by the constructors; LoadFromXml joins it with the item's index attribute to
		/// form Path.
		/// </summary>
		private string pathPrefix;
		private string parentName;
		/// <summary>
		/// Fallback image id when the element has no image attribute, unless it is -1.
		/// </summary>
		private int itemIndex;
		/// <summary>
		/// Scratch text overwritten by LoadFromXml, GetParameterList and GetParameterSummary, so
		/// these must not interleave on one instance.
		/// </summary>
		private string workText;
		/// <summary>
		/// Walked from bottom to top by GetFullPath, so the first segment pushed becomes the
		/// leftmost part of the path.
		/// </summary>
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

		/// <summary>
		/// When useTemplateAsEventData is true, loading replaces the event data with
		/// CaptionTemplate outright instead of merging the two.
		/// </summary>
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

		/// <summary>
		/// Stack.ToArray lists the top first, so iterating backwards rebuilds push order; pushing
		/// "a" then "b" gives "a." then "a.b." and, after the trim, "a.b". A null or empty stack
		/// yields "".
		/// </summary>
		public string GetFullPath()
		{
			string fullPath = "";
			if (this.PathSegments != null)
			{
				string[] segments = this.PathSegments.ToArray();
				for (int i = segments.Length - 1; i >= 0; i--)
				{
					fullPath = fullPath + segments[i] + ".";
				}
				if (fullPath.EndsWith("."))
				{
					fullPath = fullPath.Substring(0, fullPath.Length - 1);
				}
			}
			return fullPath;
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

		/// <summary>
		/// Returns CoreErrors.InvalidDataSupplied's name for a null node, an error text naming the
		/// item on any failure, or "" on success; fields set before a failure stay set.
		/// </summary>
		internal string LoadFromXml(XmlNode itemNode, CertificateTypes certificateType)
		{
			if (itemNode == null)
			{
				return CoreErrors.InvalidDataSupplied.ToString();
			}
			try
			{
				this.Name = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.NAM.ToString(), "");
				this.Caption = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.CAP.ToString(), "");
				this.Api = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.API.ToString(), "");
				// A blank or whitespace-only API attribute falls back to the item name.
				if (this.Api.Trim().Length == 0)
				{
					this.Api = this.Name;
				}
				this.Enabled = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.ENA.ToString(), true);
				// With pathPrefix "Root" and an index attribute of "3" this gives "Root.3"; a
				// missing attribute gives "Root.0".
				this.Path = this.pathPrefix + "." + XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.INDX.ToString(), "0");
				this.ExpectedWord = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EXPWRD.ToString(), "");
				this.Hint = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.HINT.ToString(), "");
				this.Visibility = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.VISI.ToString(), "1");
				this.Snapshot = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.SNAP.ToString(), false);
				this.IsWindowIndependent = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.WNDIND.ToString(), false);
				this.EventData = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EVTDAT.ToString(), "");
				this.RedactedEventData = XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.EVTDATREDBLE.ToString(), "");
				this.hookEnabled = XmlConfig.XmlSettingsReader.ReadBool(itemNode, BaseXmlAttribs.HOOK.ToString(), false);
				// Certificate must be assigned before the next call, which reads it to decide
				// whether the loaded visibility survives.
				this.Certificate = certificateType;
				this.Visibility = this.GetVisibilityForCertificate();
				if (this.useTemplateAsEventData)
				{
					this.EventData = this.CaptionTemplate;
				}
				else
				{
					if (!string.IsNullOrEmpty(this.CaptionTemplate))
					{
						if (this.CaptionTemplate.Trim().Length > 0)
						{
							if (this.EventData.Trim().Length > 0)
							{
								// The template is a format string with the event data as argument
								// zero: "Press {0}" with "OK" gives "Press OK". A malformed
								// template throws a FormatException, which the catch below turns
								// into an error message.
								this.EventData = string.Format(this.CaptionTemplate, this.EventData);
							}
							else
							{
								this.EventData = this.CaptionTemplate;
							}
						}
					}
				}
				// Reading the attribute as text first tells a missing image id apart from an
				// explicit 0.
				if (XmlConfig.XmlSettingsReader.ReadString(itemNode, BaseXmlAttribs.IMGID.ToString(), "None") != "None")
				{
					this.ImageId = XmlConfig.XmlSettingsReader.ReadInt(itemNode, BaseXmlAttribs.IMGID.ToString(), 0);
				}
				else
				{
					if (this.ItemIndex != -1)
					{
						this.ImageId = this.ItemIndex;
					}
					else
					{
						this.ImageId = 0;
					}
				}
				// Child elements are handled in document order; the first failing one returns its
				// message at once, keeping parameters already added.
				foreach (XmlNode xmlNode in itemNode.ChildNodes)
				{
					if (xmlNode.Name.Equals(BaseXmlNodes.PAR.ToString()))
					{
						ObjectDefinitions.ObjectDefinition objectDefinition = new ObjectDefinitions.ObjectDefinition();
						this.workText = objectDefinition.LoadFromXml(xmlNode);
						if (this.workText != "")
						{
							return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + this.workText;
						}
						// The list is created lazily, so Parameters stays null for items without
						// parameter elements.
						if (this.Parameters == null)
						{
							this.Parameters = new List<ObjectDefinitions.ObjectDefinition>();
						}
						this.Parameters.Add(objectDefinition);
					}
					else
					{
						if (xmlNode.Name.Equals(BaseXmlNodes.REF.ToString()))
						{
							// Depth takes ImageId, which is why the image id is resolved before
							// this loop.
							XmlCommandLoading.XmlCommandBuilder commandBuilder = new XmlCommandLoading.XmlCommandBuilder(this.Path, this.ParentName);
							commandBuilder.FullName = this.ParentName + "." + this.Name;
							commandBuilder.Depth = this.ImageId;
							commandBuilder.NodeType = XmlConfig.XmlSettingsReader.ReadString(xmlNode, BaseXmlAttribs.TYPE.ToString(), "");
							// Type is matched case-insensitively; a command reference is parsed
							// against this item, any other type goes to ParseNode, which gets
							// childItems by reference and so may create or replace the list.
							if (commandBuilder.NodeType.ToUpper().Equals(TaskNodes.CMD.ToString().ToUpper()))
							{
								this.workText = commandBuilder.ParseReference(xmlNode, this, certificateType);
							}
							else
							{
								this.workText = commandBuilder.ParseNode(xmlNode, ref this.childItems, certificateType);
							}
							if (this.workText != "")
							{
								return "Error in : eExecute - " + this.Name + Environment.NewLine + "Error:" + this.workText;
							}
						}
						else
						{
							if (xmlNode.Name.Equals(BaseXmlNodes.REFSWT.ToString()))
							{
								// Switch parameters are collected only for items with a parent,
								// using the first dot-separated part of its name: "Tasks.Sub"
								// gives "Tasks".
								if (!string.IsNullOrEmpty(this.ParentName))
								{
									XmlCommandSteps.XmlNodeProcessor nodeProcessor = new XmlCommandSteps.XmlNodeProcessor();
									this.workText = nodeProcessor.CollectParameters(xmlNode, ref this.parameters, this.ParentName.Split(new char[]
									{
										'.'
									})[0]);
									if (this.workText != "")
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

		/// <summary>
		/// Returns null when there is no child list, and otherwise the expected words of enabled
		/// children that have a word and whose visibility includes TASKTOOLTIP, in child order.
		/// </summary>
		internal string[] GetExpectedWords()
		{
			string[] result;
			if (this.ChildItems != null)
			{
				List<string> list = new List<string>();
				foreach (ConfigItem childItem in this.ChildItems)
				{
					if (childItem.ExpectedWord != "" && childItem.Enabled && Common.HasVisibility(childItem.Visibility, "TASKTOOLTIP"))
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

		/// <summary>
		/// Walks all parameters depth-first, nested switch parameters included, joining the display
		/// text of exposed ones with commas; "a,b," ends as "a,b", and no parameters give "".
		/// </summary>
		internal string GetParameterList()
		{
			this.workText = "";
			if (this.Parameters != null)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					this.AppendDisplayText(parameter);
				}
			}
			if (this.workText.Trim().EndsWith(","))
			{
				this.workText = this.workText.Trim().Substring(0, this.workText.Trim().Length - 1);
			}
			return this.workText;
		}

		/// <summary>
		/// Same walk and comma handling as GetParameterList, but collects each exposed parameter's
		/// script line.
		/// </summary>
		internal string GetParameterSummary()
		{
			this.workText = "";
			if (this.Parameters != null)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					this.AppendScriptLine(parameter);
				}
			}
			if (this.workText.Trim().EndsWith(","))
			{
				this.workText = this.workText.Trim().Substring(0, this.workText.Trim().Length - 1);
			}
			return this.workText;
		}

		/// <summary>
		/// A parameter that is not exposed adds no text itself, yet its switch parameters are still
		/// visited and may add theirs.
		/// </summary>
		private void AppendDisplayText(ObjectDefinitions.ObjectDefinition parameter)
		{
			if (parameter != null)
			{
				if (parameter.GetIsExposed())
				{
					this.workText = this.workText + parameter.BuildDisplayText() + ",";
				}
				if (parameter.GetSwitches() != null)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						if (actionNode.GetParameters() != null)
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
			if (parameter != null)
			{
				if (parameter.GetIsExposed())
				{
					this.workText = this.workText + parameter.BuildScriptLine() + ",";
				}
				if (parameter.GetSwitches() != null)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						if (actionNode.GetParameters() != null)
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

		/// <summary>
		/// Case-insensitive match on the internal name; the first hit in depth-first order through
		/// switch parameters is returned as a clone, not the stored object.
		/// </summary>
		public ObjectDefinitions.ObjectDefinition FindParameterByName(string parameterName)
		{
			if (this.Parameters != null)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					ObjectDefinitions.ObjectDefinition found = this.FindParameter(parameter, parameterName, false);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// useExposedName picks whether the exposed name or the internal name is compared.
		/// </summary>
		public ObjectDefinitions.ObjectDefinition FindParameterByAlias(string parameterName, bool useExposedName)
		{
			if (this.Parameters != null)
			{
				foreach (ObjectDefinitions.ObjectDefinition parameter in this.Parameters)
				{
					ObjectDefinitions.ObjectDefinition found = this.FindParameter(parameter, parameterName, useExposedName);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Checks the parameter itself before its switch children, so an outer match wins over a
		/// nested one with the same name.
		/// </summary>
		private ObjectDefinitions.ObjectDefinition FindParameter(ObjectDefinitions.ObjectDefinition parameter, string parameterName, bool useExposedName)
		{
			if (useExposedName)
			{
				if (parameter.GetExposedName().ToLower().Equals(parameterName.ToLower()))
				{
					return parameter.Clone();
				}
			}
			else
			{
				if (parameter.GetName().ToLower().Equals(parameterName.ToLower()))
				{
					return parameter.Clone();
				}
			}
			if (parameter.GetSwitches() != null)
			{
				foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
				{
					if (actionNode.GetParameters() != null)
					{
						foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
						{
							ObjectDefinitions.ObjectDefinition found = this.FindParameter(childParameter, parameterName, useExposedName);
							if (found != null)
							{
								return found.Clone();
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Indexes are compared as text, so 2 matches "2" but not "02"; a match is returned as a
		/// clone.
		/// </summary>
		private ObjectDefinitions.ObjectDefinition FindParameterByIndex(ObjectDefinitions.ObjectDefinition parameter, int index)
		{
			ObjectDefinitions.ObjectDefinition result;
			if (parameter.GetIndex() == index.ToString())
			{
				result = parameter.Clone();
			}
			else
			{
				if (parameter.GetSwitches() != null)
				{
					foreach (Automation.Xml.Actions.XmlActionNode actionNode in parameter.GetSwitches())
					{
						if (actionNode.GetParameters() != null)
						{
							foreach (ObjectDefinitions.ObjectDefinition childParameter in actionNode.GetParameters())
							{
								ObjectDefinitions.ObjectDefinition found = this.FindParameterByIndex(childParameter, index);
								if (found != null)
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

		/// <summary>
		/// Copies the whole graph, including child items, parameters and the reference builder, by
		/// serializing into memory and deserializing a new instance.
		/// </summary>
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

		/// <summary>
		/// Each certificate tier admits a fixed set of item certificates, and the item keeps its
		/// visibility only if its own certificate is in that set. Under Standard only Standard
		/// items qualify. Under StandardExclusive, items with the default certificate or
		/// StandardExclusive do. Premier adds Premier, IntegrationPack adds IntegrationPack, Server
		/// adds Server, and EnterpriseServer adds EnterpriseServer. Any other process certificate
		/// blanks every item. For example, a Premier item keeps its visibility under
		/// IntegrationPack and loses it under StandardExclusive.
		/// </summary>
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

		/// <summary>
		/// Searches this item and its descendants pre-order and returns the stored object itself,
		/// matching name and parent name without regard to case.
		/// </summary>
		internal ConfigItem FindItem(string parentName, string itemName)
		{
			return this.FindItemRecursive(this, parentName, itemName);
		}

		private ConfigItem FindItemRecursive(ConfigItem item, string parentName, string itemName)
		{
			ConfigItem result;
			// ToLower is called on the name and parentName fields of every visited item, so both
			// must be non-null throughout the searched tree.
			if (item.name.ToLower().Equals(itemName.ToLower()) && item.parentName.ToLower().Equals(parentName.ToLower()))
			{
				result = item;
			}
			else
			{
				if (item.childItems != null && item.childItems.Count > 0)
				{
					foreach (ConfigItem childItem in item.childItems)
					{
						ConfigItem found = this.FindItemRecursive(childItem, parentName, itemName);
						if (found != null)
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
