/*
 * Turns a reference element of an XML command configuration into ConfigItem objects by resolving
 * its target in the shared catalogue document. ParseNode reads the TO, INDX, EVTDAT and TYPE
 * attributes into the builder's properties and looks up a target node and a definition node for
 * two recognised types. It then either loads the target as one command or walks its children,
 * recursing through new builders for REF children and handing REFSWT children to XmlNodeProcessor.
 * ParseReference resolves one type only and merges the loaded item's event data and parameters
 * into an existing owner item. Both methods report failure as a non-empty message string and
 * success as an empty one.
 */
namespace XmlCommandLoading {
	[System.Serializable]
	[System.ComponentModel.LicenseProvider(typeof(Licensing2.AssemblyKeyLicenseProvider))]
	internal class XmlCommandBuilder {
		#region Variables
		/// <summary>
		/// These fields back the properties below; each parse call overwrites them, so an instance
		/// holds the values of the last node it parsed.
		/// </summary>
		private string eventData;
		private string scope;
		private string indexKey;
		private string target;
		private string nodeType;
		private string namePrefix;
		/// <summary>
		/// Holds the message from the last LoadFromXml or nested parse; an empty string means that
		/// step succeeded.
		/// </summary>
		private string result;
		/// <summary>
		/// Copied into ItemIndex of every item this builder creates and passed unchanged to child
		/// builders.
		/// </summary>
		private int depth;
		private string objectName;
		private string fullName;
		#endregion

		#region Constructor
		/// <summary>
		/// namePrefix becomes the first segment of IndexKey, and scope becomes ParentName of
		/// created items; for example, prefix "Main" with INDX "3" gives IndexKey "Main.3".
		/// </summary>
		public XmlCommandBuilder(string namePrefix, string scope) {
			this.namePrefix = namePrefix;
			this.scope = scope;
		}
		#endregion

		#region Get/Set methods
		internal string EventData {
			get { return eventData; }
			set { eventData = value; }
		}
		internal string IndexKey {
			get { return indexKey; }
			set { indexKey = value; }
		}
		internal string NodeType {
			get { return nodeType; }
			set { nodeType = value; }
		}
		internal string Target {
			get { return target; }
			set { target = value; }
		}
		public string Scope {
			get { return scope; }
			set { scope = value; }
		}
		public int Depth {
			get { return depth; }
			set { depth = value; }
		}
		internal string ObjectName {
			get { return objectName; }
			set { objectName = value; }
		}
		internal string FullName {
			get { return fullName; }
			set { fullName = value; }
		}
		#endregion

		#region Main
		/// <summary>
		/// items is passed by ref so a null list can be created here and seen by the caller.
		/// certificateType is a value parameter, so an override read from the catalogue affects
		/// only this call and what it passes down.
		/// </summary>
		internal string ParseNode(System.Xml.XmlNode node, ref System.Collections.Generic.List<CommandModels.ConfigItem> items, Automation.Core.Shared.Enums.CertificateTypes certificateType) {
			// A null node yields the enum member's name rather than an empty string, so callers
			// treat it as an error.
			if (node == null)
				return Automation.Core.Shared.Enums.CoreErrors.InvalidDataSupplied.ToString();
			try {
				System.Xml.XmlNode targetNode = null;
				// ReadString falls back to the given default, so a missing TO gives "" and the
				// Trim below still works.
				Target = XmlConfig.XmlSettingsReader.ReadString(node, Automation.Core.Shared.Enums.BaseXmlAttribs.TO.ToString(), "");
				IndexKey = string.Concat(namePrefix, '.', XmlConfig.XmlSettingsReader.ReadString(node, Automation.Core.Shared.Enums.BaseXmlAttribs.INDX.ToString(), StringLookup.StringTable.eXCZAxhVH(49348)));
				EventData = XmlConfig.XmlSettingsReader.ReadString(node, Automation.Core.Shared.Enums.BaseXmlAttribs.EVTDAT.ToString(), "");
				NodeType = XmlConfig.XmlSettingsReader.ReadString(node, Automation.Core.Shared.Enums.BaseXmlAttribs.TYPE.ToString(), "");
				// A blank Target skips every lookup, leaves targetNode null and ends in a success
				// return with no items added.
				if (Target.Trim().Length > 0) {
					System.Xml.XmlNode definitionNode;
					Automation.Core.Shared.Enums.CertificateTypes parsedType;
					// The first recognised type also records Target in CategoryNode.lookupCache
					// under this builder's scope, replacing any earlier entry for that scope.
					if (NodeType.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(49354))) {
						XmlCategoryModel.CategoryNode.lookupCache[scope] = Target;
						targetNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49368) + Target + StringLookup.StringTable.eXCZAxhVH(49396));
						definitionNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49404) + Target + StringLookup.StringTable.eXCZAxhVH(49448));
						// If the definition node or its attribute is absent, the resulting
						// exception is reported by the catch handler at the end as a message.
						if (!string.IsNullOrEmpty(definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49458)].Value)) {
							// Enum.Parse throws when the text names no CertificateTypes member; a
							// parsed value replaces the incoming type for every load below.
							parsedType = (Automation.Core.Shared.Enums.CertificateTypes)System.Enum.Parse(typeof(Automation.Core.Shared.Enums.CertificateTypes), definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49468)].Value);
							certificateType = parsedType;
						}
					}
					else if (NodeType.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(49478))) {
						// The second recognised type does the same two lookups without touching
						// the cache.
						targetNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49488) + Target + StringLookup.StringTable.eXCZAxhVH(49516));
						definitionNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49524) + Target + StringLookup.StringTable.eXCZAxhVH(49576));
						if (!string.IsNullOrEmpty(definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49586)].Value)) {
							parsedType = (Automation.Core.Shared.Enums.CertificateTypes)System.Enum.Parse(typeof(Automation.Core.Shared.Enums.CertificateTypes), definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49596)].Value);
							certificateType = parsedType;
						}
					}
				}

				// targetNode stays null when Target is blank, the type is not recognised, or the
				// query matched nothing.
				if (targetNode != null) {
					// When the target is itself a CMD element, exactly one item is built from it,
					// using the two-argument constructor.
					if (targetNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.CMD.ToString())) {
						CommandModels.ConfigItem item = new CommandModels.ConfigItem(IndexKey, true);
						item.ParentName = Scope;
						item.CaptionTemplate = EventData;
						item.ItemIndex = Depth;
						result = item.LoadFromXml(targetNode, certificateType);
						// On failure the item is not added, but items added before this point stay
						// in the list.
						if (result != "")
							return result + StringLookup.StringTable.eXCZAxhVH(49606) + Target + StringLookup.StringTable.eXCZAxhVH(49632);
						if (items == null)
							items = new System.Collections.Generic.List<CommandModels.ConfigItem>();
						items.Add(item);
					}
					else {
						// Otherwise only CMD, REF and REFSWT children are handled; all others are
						// skipped. Every CMD child gets the same IndexKey.
						foreach (System.Xml.XmlNode childNode in targetNode.ChildNodes) {
							if (childNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.CMD.ToString())) {
								CommandModels.ConfigItem childItem = new CommandModels.ConfigItem(IndexKey);
								childItem.ParentName = Scope;
								childItem.CaptionTemplate = EventData;
								childItem.ItemIndex = Depth;
								result = childItem.LoadFromXml(childNode, certificateType);
								if (result != "")
									return StringLookup.StringTable.eXCZAxhVH(49638) + Target + StringLookup.StringTable.eXCZAxhVH(49664) + result;
								if (items == null)
									items = new System.Collections.Generic.List<CommandModels.ConfigItem>();
								items.Add(childItem);
							}
							else if (childNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.REF.ToString())) {
								// The child builder uses this IndexKey as its prefix, so keys
								// chain, e.g. "Main.3" then "Main.3.1"; sharing items by ref
								// appends nested results in document order.
								XmlCommandBuilder childBuilder = new XmlCommandBuilder(IndexKey, Scope);
								childBuilder.Scope = Scope;
								childBuilder.Depth = Depth;
								result = childBuilder.ParseNode(childNode, ref items, certificateType);
								if (result != "")
									return StringLookup.StringTable.eXCZAxhVH(49670) + Target + StringLookup.StringTable.eXCZAxhVH(49696) + result;
							}
							else if (childNode.Name.Equals(Automation.Core.Shared.Enums.BaseXmlNodes.REFSWT.ToString())) {
								// REFSWT children are handled by XmlNodeProcessor with the literal
								// -1, and the error text is wrapped with Target.
								XmlCommandSteps.XmlNodeProcessor processor = new XmlCommandSteps.XmlNodeProcessor();
								result = processor.CollectCommands(childNode, ref items, Scope, IndexKey, EventData, -1, certificateType);
								if (result != "")
									return StringLookup.StringTable.eXCZAxhVH(49702) + Target + StringLookup.StringTable.eXCZAxhVH(49728) + result;
							}
						}
					}
				}
				// Reached when nothing failed, including when no target was found.
				return "";
			}
			catch (System.Exception ex) {
				// Any exception inside the try, including lookup and parse failures, becomes a
				// message that includes Target.
				return StringLookup.StringTable.eXCZAxhVH(49734) + Target + StringLookup.StringTable.eXCZAxhVH(49762) + ex.Message;
			}
		}

		/// <summary>
		/// Reads attributes through the indexer instead of ReadString, so a missing TO, INDX,
		/// EVTDAT or TYPE attribute throws and ends in the catch message. No list is filled;
		/// results merge into owner.
		/// </summary>
		internal string ParseReference(System.Xml.XmlNode node, CommandModels.ConfigItem owner, Automation.Core.Shared.Enums.CertificateTypes certificateType) {
			try {
				System.Xml.XmlNode targetNode = null;
				Target = node.Attributes[Automation.Core.Shared.Enums.BaseXmlAttribs.TO.ToString()].Value;
				IndexKey = string.Concat(namePrefix, '.', node.Attributes[Automation.Core.Shared.Enums.BaseXmlAttribs.INDX.ToString()].Value);
				EventData = node.Attributes[Automation.Core.Shared.Enums.BaseXmlAttribs.EVTDAT.ToString()].Value;
				NodeType = node.Attributes[Automation.Core.Shared.Enums.BaseXmlAttribs.TYPE.ToString()].Value;
				if (Target.Trim().Length > 0) {
					if (NodeType.ToUpper().Equals(StringLookup.StringTable.eXCZAxhVH(49770))) {
						targetNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49780) + Target + StringLookup.StringTable.eXCZAxhVH(49808));
						System.Xml.XmlNode definitionNode = Automation.Core.BaseXML.XMLMap.Catalogue.SelectSingleNode(StringLookup.StringTable.eXCZAxhVH(49816) + Target + StringLookup.StringTable.eXCZAxhVH(49868));
						if (!string.IsNullOrEmpty(definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49878)].Value)) {
							Automation.Core.Shared.Enums.CertificateTypes parsedType = (Automation.Core.Shared.Enums.CertificateTypes)System.Enum.Parse(typeof(Automation.Core.Shared.Enums.CertificateTypes), definitionNode.Attributes[StringLookup.StringTable.eXCZAxhVH(49888)].Value);
							certificateType = parsedType;
						}
					}
				}
				// The loaded item is not kept; only its event data and parameters move to owner.
				if (targetNode != null) {
					CommandModels.ConfigItem item = new CommandModels.ConfigItem(IndexKey, true);
					item.ParentName = Scope;
					item.CaptionTemplate = EventData;
					item.ItemIndex = Depth;
					result = item.LoadFromXml(targetNode, certificateType);
					if (result != "")
						return result + StringLookup.StringTable.eXCZAxhVH(49898) + Target + StringLookup.StringTable.eXCZAxhVH(49924);
					// owner.EventData is replaced even when the loaded item's value is empty.
					owner.EventData = item.EventData;
					if (item.Parameters != null) {
						// The parameters are appended after any that owner already has, with no
						// check for duplicates.
						ObjectDefinitions.ObjectDefinition[] parameters = new ObjectDefinitions.ObjectDefinition[item.Parameters.Count];
						item.Parameters.CopyTo(parameters);
						if (owner.Parameters == null)
							owner.Parameters = new System.Collections.Generic.List<ObjectDefinitions.ObjectDefinition>();
						owner.Parameters.AddRange(parameters);
					}
				}
				return "";
			}
			catch (System.Exception ex) {
				return StringLookup.StringTable.eXCZAxhVH(49930) + Target + StringLookup.StringTable.eXCZAxhVH(49958) + ex.Message;
			}
		}
		#endregion
		/// <summary>
		/// Runs once before the type's first use; a failed LicenseManager.Validate throws, which
		/// surfaces as a TypeInitializationException and leaves the class unusable.
		/// </summary>
		static XmlCommandBuilder() {
			System.ComponentModel.LicenseManager.Validate(typeof(XmlCommandBuilder));
		}
	}
}
