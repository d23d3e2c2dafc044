using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel.WindowModel;
using CommandFormatting;
using IntelliLock.Licensing;
using Licensing2;
using ParameterResolution;
using Scripting;
using Xunit;

namespace Automation.Core.Tests
{
    [Collection("Licensed")]
    public class TaskModelTests
    {
        private static TaskXmlFile NewFile(out XmlNode parent)
        {
            TaskXmlFile file = new TaskXmlFile("t.atmx");
            file.OpenDocument("t.atmx", null);
            parent = file.CreateElement("ROOT");
            return file;
        }

        [Fact]
        public void CommandsLoadWhatWasSaved()
        {
            Task task = new Task();
            TaskXmlFile file = NewFile(out XmlNode parent);
            Command first = new Command(task, "Window", "Open");
            first.Parameters.Add(new Parameter { Name = "Title", Value = "Notepad" });
            first.Parameters.Add(new Parameter { Name = "Wait", Value = 5 });
            Assert.Equal("", first.Save(file, parent));
            Assert.Equal("", new Command(task, "Mouse", "Click").Save(file, parent));
            Assert.Equal("InvalidScriptManagerObject", first.Save(null, parent));

            Command[] loaded = parent.ChildNodes.Cast<XmlNode>().Select(n => { Command c = new Command(task, "", ""); Assert.Equal("", c.Load(n)); return c; }).ToArray();
            Assert.Equal(new[] { "Window.Open", "Mouse.Click" }, loaded.Select(c => c.Group + "." + c.Name));
            Assert.Equal("Notepad", loaded[0].GetParameter("title"));
            Assert.Equal("5", loaded[0].Parameters["Wait"].Value);
            Assert.Null(loaded[1].GetParameter("Title"));
            Assert.Equal("InvalidDataSupplied", new Command(task, "", "").Load(null));
        }

        [Fact]
        public void VariablesLoadWhatWasSaved()
        {
            TaskXmlFile file = NewFile(out XmlNode parent);
            Variable a = new Variable(null) { Name = "a", Type = Variable.Types.Global, ValueType = Variable.ValueTypes.ExcelCSV, FilePath = "x.csv", ExcelCsvOption = Variable.ExcelCSVOptions.Range, FromCell = "A1", ToCell = "B2", Value = "v1" };
            Variable b = new Variable(null) { Name = "b", MakeRandom = true, RandomType = Variable.RandomTypes.Number, RandomNoRangeFrom = 3, RandomNoRangeTo = 9, SqlQuery = "select 1", Value = 42 };
            Assert.Equal("", a.Save(file, parent));
            Assert.Equal("", b.Save(file, parent));

            Variable la = Variable.Load(null, parent.ChildNodes[0]);
            Variable lb = Variable.Load(null, parent.ChildNodes[1]);
            Assert.Equal(("a", Variable.Types.Global, Variable.ValueTypes.ExcelCSV, "x.csv", Variable.ExcelCSVOptions.Range, "A1", "B2", "v1"),
                (la.Name, la.Type, la.ValueType, la.FilePath, la.ExcelCsvOption, la.FromCell, la.ToCell, la.ConvertToString()));
            Assert.Equal(("b", true, Variable.RandomTypes.Number, 3, 9, "select 1", "42"),
                (lb.Name, lb.MakeRandom, lb.RandomType, lb.RandomNoRangeFrom, lb.RandomNoRangeTo, lb.SqlQuery, lb.ConvertToString()));
        }

        [Fact]
        public void WindowsLoadWhatWasSaved()
        {
            TaskXmlFile file = NewFile(out XmlNode parent);
            TaskWindow a = new TaskWindow { ID = 1, Name = "main", Title = "Editor", WindowClass = "Edit", Location = new Point(10, 20), Size = new Size(300, 200), State = Automation.Core.Shared.Enums.WindowStates.SW_SHOWMAXIMIZED, ApplicationPath = "/bin/ed" };
            TaskWindow b = new TaskWindow { ID = 2, Name = "dialog", Location = new Point(-5, 7), Size = new Size(1, 1) };
            Assert.Equal("", a.Save(file, parent));
            Assert.Equal("", b.Save(file, parent));

            TaskWindow la = new TaskWindow(), lb = new TaskWindow();
            Assert.Equal("", la.Load(parent.ChildNodes[0]));
            Assert.Equal("", lb.Load(parent.ChildNodes[1]));
            Assert.Equal((1, "main", "Editor", "Edit", new Point(10, 20), new Size(300, 200), a.State, "/bin/ed"), (la.ID, la.Name, la.Title, la.WindowClass, la.Location, la.Size, la.State, la.ApplicationPath));
            Assert.Equal((2, "dialog", new Point(-5, 7), new Size(1, 1), Automation.Core.Shared.Enums.WindowStates.SW_HIDE), (lb.ID, lb.Name, lb.Location, lb.Size, lb.State));
        }

        [Fact]
        public void TaskFileSectionsEndWhereTheirHiddenNamesAreEmpty()
        {
            TaskXmlFile file = NewFile(out XmlNode parent);
            CommandCollection commands = new CommandCollection { ParentTask = new Task() };
            commands.Add(new Command(commands.ParentTask, "Window", "Open"));
            // Section element names are hidden strings: an empty element name cannot be created.
            Assert.Throws<ArgumentException>(() => file.SaveCommands(commands, parent));
            Assert.Throws<ArgumentException>(() => file.SaveVariables(new VariableCollection(), parent));
            Assert.Throws<ArgumentException>(() => file.SaveWindows(new WindowCollection(), parent));
            Assert.Equal("", file.SaveCommands(null, parent));

            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<TSK><CMDS/></TSK>");
            Assert.Equal("", file.LoadDocument(path));
            Assert.Equal("", file.LoadDocument(path + ".missing"));
            Assert.Equal("", file.LoadDocument(path));
            // The section XPaths are empty too: each load answers the XPath error.
            Assert.NotEqual("", file.LoadCommands(commands, ""));
            Assert.Empty(commands);
            Assert.NotEqual("", file.LoadVariables(new VariableCollection(), ""));
            Assert.NotEqual("", file.LoadWindows(new WindowCollection(), ""));
            File.Delete(path);
        }

        [Fact]
        public void CommandLabelAndParameterResolutionFollowTheFeatureLock()
        {
            CommandLabelFormatter formatter = new CommandLabelFormatter();
            ParameterResolver resolver = new ParameterResolver();
            ParameterCollection parameters = new ParameterCollection { new Parameter { Name = "A", Value = "1" } };
            Command groupOnly = new Command(null, "Window", "");
            Assert.Equal("Window", formatter.BuildCommandLabel(groupOnly));
            Assert.Equal("", formatter.BuildCommandLabel(new Command(null, "Window", "Open")));
            Assert.Equal("fallback", resolver.ResolveParameterValue(null, "fallback", parameters));
            Assert.Equal("p", resolver.ResolveParameterValue("x", "p", parameters));
            try
            {
                AssemblyKeyLicenseProvider.RecordedStatus = LicenseStatus.EvaluationExpired;
                Assert.Null(formatter.BuildCommandLabel(groupOnly));
                Assert.Null(resolver.ResolveParameterValue(null, "fallback", parameters));
            }
            finally
            {
                AssemblyKeyLicenseProvider.RecordedStatus = LicenseStatus.Licensed;
            }
        }
    }
}
