namespace XmlConfig {
	using Automation.Core.Security;
	using Automation.Core.Shared;
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml;
	#pragma warning disable
	internal static class XmlSettingsReader {
		public static XmlNodeList LoadNodes(string fileName, string xpath) {
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(fileName);
			return document.SelectNodes(xpath);
		}
		private static string GetAttributeValue(XmlNode node, string attributeName, string defaultValue) {
			if (node != null) {
				if (node.Attributes.Count > 0) {
					for (int index = 0; index < node.Attributes.Count; index++) {
						if (node.Attributes[index].Name.Equals(attributeName)) return node.Attributes[attributeName].Value;
					}
				}
			}
			return defaultValue;
		}
		private static object GetChildText(XmlNode node, string childName) {
			if (node != null) {
				if (node.ChildNodes != null) {
					if (node.ChildNodes.Count > 0) {
						for (int index = 0; index < node.ChildNodes.Count; index++) {
							if (node.ChildNodes[index].Name.ToUpper() == childName.ToUpper()) return node.ChildNodes[index].InnerText;
						}
					}
				}
			}
			return null;
		}
		public static string ReadString(XmlNode node, string attributeName, string defaultValue) {
			try {
				return GetAttributeValue(node, attributeName, defaultValue);
			} catch {
				return defaultValue;
			}
		}
		public static int ReadInt(XmlNode node, string attributeName, int defaultValue) {
			try {
				return int.Parse(GetAttributeValue(node, attributeName, defaultValue.ToString()));
			} catch {
				return defaultValue;
			}
		}
		public static bool ReadBool(XmlNode node, string attributeName, bool defaultValue) {
			try {
				return bool.Parse(GetAttributeValue(node, attributeName, defaultValue.ToString()));
			} catch {
				return defaultValue;
			}
		}
		public static DateTime ReadDateTime(XmlNode node, string attributeName, DateTime defaultValue) {
			try {
				return DateTime.Parse(GetAttributeValue(node, attributeName, defaultValue.ToString()));
			} catch {
				return defaultValue;
			}
		}
		public static Point ReadPoint(XmlNode node, string attributeName, Point defaultValue) {
			try {
				string[] parts = Regex.Split(GetAttributeValue(node, attributeName, defaultValue.ToString()), ";");
				parts = parts.Where(part => part.Trim().Length > 0).ToArray();
				if (parts.Length == 2) return new Point(int.Parse(parts[0]), int.Parse(parts[1]));
			} catch {
			}
			return defaultValue;
		}
		public static Size ReadSize(XmlNode node, string attributeName, Size defaultValue) {
			try {
				string[] parts = Regex.Split(GetAttributeValue(node, attributeName, defaultValue.ToString()), ";");
				parts = parts.Where(part => part.Trim().Length > 0).ToArray();
				if (parts.Length == 2) return new Size(int.Parse(parts[0]), int.Parse(parts[1]));
			} catch {
			}
			return defaultValue;
		}
		public static string ReadElementString(XmlNode node, string childName, string defaultValue) {
			try {
				object text = GetChildText(node, childName);
				if (text != null) return text.ToString();
				else return defaultValue;
			} catch {
				return defaultValue;
			}
		}
		public static bool ReadElementBool(XmlNode node, string childName) {
			try {
				return bool.Parse(GetChildText(node, childName).ToString());
			} catch {
				return false;
			}
		}
		public static DateTime ReadElementDateTime(XmlNode node, string childName) {
			try {
				return DateTime.Parse(GetChildText(node, childName).ToString());
			} catch {
				return DateTime.Now;
			}
		}
		public static int ReadElementInt(XmlNode node, string childName, int defaultValue) {
			try {
				return int.Parse(GetChildText(node, childName).ToString());
			} catch {
				return defaultValue;
			}
		}
		public static short ReadElementShort(XmlNode node, string childName, short defaultValue) {
			try {
				return short.Parse(GetChildText(node, childName).ToString());
			} catch {
				return defaultValue;
			}
		}
		public static void EncryptNodeText(XmlNode node) {
			node.InnerText = SecurityManager.Encrypt(node.InnerXml);
		}
		public static XmlNode DecryptNodeXml(XmlNode node) {
			string decrypted = SecurityManager.Decrypt(node.InnerXml);
			node.InnerXml = decrypted;
			return node;
		}
		public static XmlNode LoadDecryptedNode(string content) {
			try {
				content = SecurityManager.Decrypt(content);
				
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				content = string.Format("<{0}></{0}>", content);
				document.LoadXml(content);
				return document.DocumentElement;
			} catch (Exception ex) {
				Common.Log("XmlSettingsReader::CreateElementFromString _ Error creating object : " + ex.Message);
				return null;
			}
		}
		public static void UpdateChecksum(XmlNode parentNode, XmlNode node) {
		}
		public static string ComputeChecksum(XmlNode node) {
			try {
				Crc32 crc = new Crc32();
				string checksum = String.Empty;
				byte[] data = Encoding.Default.GetBytes(node.InnerXml);
				byte[] hash = crc.ComputeHash(data);
				byte current;
				for (int index = 0; index < hash.Length; index++) {
					current = hash[index];
					checksum += current.ToString("x2").ToLower();
				}
				return checksum;
			} catch {
				return string.Empty;
			}
		}
	}
}
