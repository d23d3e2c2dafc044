using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using ArrayObjects;
using Automation.Components.SearchandClickConnectWifi;
using BooleanObjects;
using ImageObjects;
using PointElements;
using RectangleObjects;
using Scripting;
using ScriptValues;
using StringObjects;
using Values;
using Xunit;

namespace Automation.Core.Tests
{
    [Collection("Licensed")]
    public class ValueObjectTests
    {
        private static TaskXmlFile NewFile(out XmlNode node)
        {
            TaskXmlFile file = new TaskXmlFile("t.atmx");
            file.OpenDocument("t.atmx", null);
            node = file.CreateElement("V");
            return file;
        }

        [Fact]
        public void ScalarValuesWriteTheirText()
        {
            TaskXmlFile file = NewFile(out XmlNode node);
            Assert.Null(StringObject.Create(""));
            Assert.Equal("", new StringObject().Value);
            Assert.Equal("", StringObject.Create("abc").WriteXml(file, node));
            Assert.Equal("abc", node.InnerText);
            Assert.Equal("InvalidScriptManagerObject", StringObject.Create("abc").WriteXml(null, node));

            Assert.Equal("", FloatObject.Create(1.5f).WriteToXml(file, node));
            Assert.Equal(1.5f.ToString(), node.InnerText);
            Assert.Equal("", DoubleObject.FromValue(2.25).WriteXml(file, node));
            Assert.Equal(2.25.ToString(), node.InnerText);
            Assert.Equal("", ImageObject.FromString("img-1").WriteToScript(file, node));
            Assert.Equal("img-1", node.InnerText);
            Assert.Equal("img-1", file.issues[0].Name);
        }

        [Fact]
        public void BooleanAcceptsLettersAndWords()
        {
            Assert.Equal(new object[] { true, false, true, false, false },
                new object[] { BooleanObject.Create("t").Value, BooleanObject.Create("F").Value, BooleanObject.Create("True").Value, BooleanObject.Create("false").Value, BooleanObject.Create("yes").Value });
            TaskXmlFile file = NewFile(out XmlNode node);
            BooleanObject.Create("T").WriteXml(file, node);
            Assert.Equal("True", node.InnerText);
        }

        [Fact]
        public void RectangleParses()
        {
            Assert.Equal(new Rectangle(1, 2, 3, 4), RectangleObject.Parse("{1,2,3,4}").Value);
            Assert.Equal(new Rectangle(5, 6, 7, 8), RectangleObject.Parse("5, 6,7,8").Value);
            Assert.ThrowsAny<Exception>(() => RectangleObject.Parse("{1,2,3}"));
            Assert.ThrowsAny<Exception>(() => RectangleObject.Parse("{1,2,x,4}"));
            TaskXmlFile file = NewFile(out XmlNode node);
            new RectangleObject(new Rectangle(1, -2, 3, 4)).WriteToXml(file, node);
            Assert.Equal(new Rectangle(1, -2, 3, 4), RectangleObject.Parse(node.InnerText).Value);
        }

        [Fact]
        public void ArrayRoundTripsThroughXml()
        {
            string[,] values = { { "a", "" }, { "c", "d" }, { "", "f" } };
            TaskXmlFile file = NewFile(out XmlNode root);
            Assert.Equal("", new ArrayObject(values).WriteToXml(file, root));
            ArrayObject back = ArrayObject.FromXml(root.FirstChild.OuterXml);
            Assert.Equal(values, (string[,])back.Value);
            Assert.Equal("[Array:[[a][]][[c][d]][[][f]]]", back.ConvertToString());
            Assert.ThrowsAny<Exception>(() => ArrayObject.FromXml("<broken"));
            Assert.Equal("InvalidScriptManagerObject", back.WriteToXml(null, root));
            ArrayObject column = new ArrayObject(new[] { "x", "y" });
            Assert.Equal("[Array:[[x]][[y]]]", column.ConvertToString());
            file = NewFile(out root);
            Assert.Equal("", column.WriteToXml(file, root));
            Assert.Equal(new[,] { { "x" }, { "y" } }, (string[,])ArrayObject.FromXml(root.FirstChild.OuterXml).Value);
        }

        [Fact]
        public void StringListRoundTrips()
        {
            StringListObject list = new StringListObject(new List<string> { "one", "a<b" });
            StringListObject back = StringListObject.FromXml(list.ConvertToString());
            Assert.Equal(new[] { "one", "a<b" }, (List<string>)back.Value);

            TaskXmlFile file = NewFile(out XmlNode node);
            Assert.Equal("", back.WriteItems(file, node));
            Assert.Equal(new[] { "one", "a<b" }, (List<string>)StringListObject.FromXml(node.InnerXml).Value);
            Assert.Null(StringListObject.FromXml(""));
            Assert.Null(StringListObject.FromXml("<List>").Value);
            Assert.Throws<Exception>(() => back.Value = 5);
        }

        [Fact]
        public void PointParsingRestsOnHiddenStrings()
        {
            // The brackets and separator are hidden (empty): one character is cut from each end and the rest split per character.
            PointObject point = new PointObject(new Point(9, 9));
            Assert.Equal("", point.ParseFromString("(34)"));
            Assert.Equal(new Point(3, 4), point.Value);
            Assert.NotEqual("", point.ParseFromString("{X=1,Y=2}"));
            Assert.Equal(new Point(3, 4), point.Value);
            Assert.Equal("", point.ParseFromString(null));
        }
    }
}
