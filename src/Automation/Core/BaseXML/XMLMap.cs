using System.Xml;

namespace Automation.Core.BaseXML
{
    internal static class XMLMap
    {
        /// <summary>The command catalogue; its root is handed to RuleSet.LoadRules and REF nodes resolve in it.</summary>
        internal static XmlDocument Catalogue = new XmlDocument { XmlResolver = null };
    }
}
