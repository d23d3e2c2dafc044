using System.Xml;
using Automation.Core.Security;
using XmlConfig;
using Xunit;

namespace Automation.Core.Tests
{
    public class SharedTests
    {
        [Fact]
        public void SecurityManagerRoundTripAndBadInput()
        {
            string cipher = SecurityManager.Encrypt("<CMD NAM=\"x\">é</CMD>");
            Assert.NotEqual("", cipher);
            Assert.Equal("<CMD NAM=\"x\">é</CMD>", SecurityManager.Decrypt(cipher));
            Assert.Equal("", SecurityManager.Decrypt("not base64!"));
            Assert.NotEqual("", SecurityManager.LastError);
        }

        [Fact]
        public void XmlSettingsReaderReadsWithDefaults()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<N A=\"7\" B=\"true\" P=\"3;4\" S=\"x\"><C>12</C></N>");
            XmlNode node = doc.DocumentElement;
            Assert.Equal(7, XmlSettingsReader.ReadInt(node, "A", 0));
            Assert.Equal(5, XmlSettingsReader.ReadInt(node, "S", 5));
            Assert.True(XmlSettingsReader.ReadBool(node, "B", false));
            Assert.Equal("d", XmlSettingsReader.ReadString(node, "missing", "d"));
            Assert.Equal(new System.Drawing.Point(3, 4), XmlSettingsReader.ReadPoint(node, "P", System.Drawing.Point.Empty));
            Assert.Equal(12, XmlSettingsReader.ReadElementInt(node, "c", 0));
        }

        [Fact]
        public void ComputeChecksumIsCrc32OfInnerXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<N>123456789</N>");
            Assert.Equal("cbf43926", XmlSettingsReader.ComputeChecksum(doc.DocumentElement));
        }
    }
}
