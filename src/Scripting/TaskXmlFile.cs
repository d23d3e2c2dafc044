/*
 * Reads and writes a task's commands, variables and windows as sections of one XmlDocument. To
 * save, OpenDocument starts an empty document, and each Save* method builds one section element.
 * Every item writes itself into that section through the helper methods here, and the section text
 * is then encrypted, given a checksum against the parent node and appended. SaveDocument then
 * writes the file. To load, LoadDocument parses the file; each Load* method finds its section,
 * compares its checksum with the TaskName argument unless skipValidation is set, decrypts it and
 * rebuilds one item per child node. Failure is reported as a non-empty message string and success
 * as an empty one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using Automation.Core.Shared;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel.WindowModel;
using Options;
using StringLookup;
using XmlConfig;

namespace Scripting
{
		/// <summary>
        ///     Load و Save تنظیمات برنامه از یک فایل
        /// </summary>
        internal class TaskXmlFile
        {
            /// <summary>
            /// The document shared by every save and load method. It is null until OpenDocument or
            /// LoadDocument runs, and null again after CloseDocument; the helpers that check it
            /// then do nothing.
            /// </summary>
            internal XmlDocument Document;
            /// <summary>
            /// Target of SaveDocument and the path shown in load error messages. Only OpenDocument
            /// sets it, so after the constructor it is empty.
            /// </summary>
            string m_FilePath;
            string FileName;
            /// <summary>
            /// When true, a checksum mismatch no longer stops a load. LoadVariables and LoadWindows
            /// also accept a section that fails to decrypt, returning success with an empty
            /// collection.
            /// </summary>
            internal bool skipValidation;
            internal List<OptionItem> issues;


            /// <summary>
            /// The argument goes into FileName, not m_FilePath; the file to save to is given later
            /// to OpenDocument.
            /// </summary>
            public TaskXmlFile(string FilePath)
            {
				m_FilePath = "";
                FileName = "";
                skipValidation = false;
                if (issues == null)
                    issues = new List<OptionItem>();
                issues.Clear();
                FileName = FilePath;
            }

            /// <summary>
            /// Must run before any Save* call, because CreateElement returns null while Document is
            /// null. It always returns an empty string.
            /// </summary>
            internal string OpenDocument(string FilePath, Encoding encoding)
            {
                string str = "";
                m_FilePath = FilePath;
                this.Document = new XmlDocument();
                return str;
            }

            /// <summary>
            /// Items are written in collection order into one section element. If an item's Save
            /// returns a message, the method returns it at once, and the half-filled section is
            /// never encrypted or appended. For example, with three commands where the second
            /// fails, only the first is in the detached element and nDocument is unchanged. A null
            /// collection adds no section and returns empty.
            /// </summary>
            internal string SaveCommands(CommandCollection Commands, XmlNode nDocument)
            {
                string str = string.Empty;
                if (Commands != null)
                {
                    XmlNode Parent = CreateElement(EnvironmentVariables.MStringResources.MStringResources.GetString("EFD3C5225F8534D6E798AEBB08E3CDFE0E96F437B6B79D7B741B6D24E564F913"));
                    foreach (Command tsk in Commands)
                    {
                        str = tsk.Save(this,Parent);
                        if (!string.IsNullOrEmpty(str))
                            return str;
                    }
                    // Encryption runs before UpdateChecksum, matching the load side, where
                    // ComputeChecksum is called on the stored section before DecryptNodeXml.
                    XmlSettingsReader.EncryptNodeText(Parent);
                    XmlSettingsReader.UpdateChecksum(nDocument, Parent);
                    AppendNode(nDocument, Parent);
                }
                return str;
            }

            /// <summary>
            /// Same flow as SaveCommands for variables: the first item that returns a message ends
            /// the save, and the section is left unappended.
            /// </summary>
            internal string SaveVariables(VariableCollection Variables, XmlNode nDocument)
            {
                string str = "";
                if (Variables != null)
                {
                    XmlNode Parent = CreateElement(EnvironmentVariables.MStringResources.MStringResources.GetString("FE22538EB09C472E0DCDC3707D2A0C53F397DF5B1C5402804E6FB703BA2E3C40"));
                    foreach (Variable var in Variables)
                    {
                        str = var.Save(this, Parent);
                        if (!string.IsNullOrEmpty(str))
                            return str;
                    }
                    XmlSettingsReader.EncryptNodeText(Parent);
                    XmlSettingsReader.UpdateChecksum(nDocument, Parent);
                    AppendNode(nDocument, Parent);
                }
                return str;
            }

            /// <summary>
            /// Same flow as SaveCommands for windows, with each TaskWindow writing itself into the
            /// section.
            /// </summary>
            internal string SaveWindows(WindowCollection Windows, XmlNode nDocument)
            {
                string str = "";
                if (Windows != null)
                {
                    XmlNode Parent = CreateElement(EnvironmentVariables.MStringResources.MStringResources.GetString("811D3B92DD19D632316328B88FE6AEF11FBD75BD64D735483F0D4FCA05CD6F25"));
                    foreach (TaskWindow win in Windows)
                    {
                        str = win.Save(this, Parent);
                        if (!string.IsNullOrEmpty(str))
                            return str;
                    }
                    XmlSettingsReader.EncryptNodeText(Parent);
                    XmlSettingsReader.UpdateChecksum(nDocument, Parent);
                    AppendNode(nDocument, Parent);
                }
                return "";
            }

            /// <summary>
            /// Encrypts the root's child looked up through StringTable entry 46740, then writes the
            /// whole document to m_FilePath, so OpenDocument must have set the path first.
            /// </summary>
            internal void SaveDocument()
            {
                XmlSettingsReader.EncryptNodeText(Document.DocumentElement[StringTable.GetString(46740)]);
                Document.Save(m_FilePath);
            }


            /// <summary>
            /// Creates the element with no namespace; it stays detached until AppendNode or
            /// AppendChild attaches it.
            /// </summary>
            internal XmlNode CreateElement(string Name)
            {
                if (Document != null)
                {
                    return Document.CreateNode(XmlNodeType.Element, Name, null);
                }
                return null;
            }


            /// <summary>
            /// Does nothing while no document is open, even when both nodes are given.
            /// </summary>
            internal void AppendNode(XmlNode Parent, XmlNode Child)
            {
                if (Document != null)
                {
                    Parent.AppendChild(Child);

                }
            }

            /// <summary>
            /// An attribute that already exists on the node is left as is, so the first value
            /// written for a name wins and later calls with that name are ignored.
            /// </summary>
            internal void AddAttribute(XmlNode node, string Name, string Value)
            {
                if (Document != null)
                {
                    if (node.Attributes != null)
                        if (node.Attributes.Count > 0)
                            if (node.Attributes[Name] != null)
                                return;
                    XmlAttribute attr = Document.CreateAttribute(Name);
                    attr.InnerText = Value;
                    node.Attributes.Append(attr);
                }
            }

            /// <summary>
            /// Setting InnerText replaces any existing child nodes of the node with a single text
            /// value.
            /// </summary>
            internal void SetInnerText(XmlNode node, string Value)
            {
                node.InnerText = Value;
            }


            /// <summary>
            /// Unlike most helpers this does not check Document, so a document must be open first.
            /// </summary>
            internal void AddElement(XmlNode node, string Name, string Value)
            {
                XmlNode childnode = Document.CreateNode(XmlNodeType.Element, Name, null);
                childnode.InnerText = Value;
                node.AppendChild(childnode);
            }

            /// <summary>
            /// Any previous document is dropped first. A failed load therefore leaves Document null
            /// (empty file name) or holding a fresh document whose Load failed.
            /// </summary>
            public string LoadDocument(string filename)
            {
                try
                {
                    if (Document != null)
                        Document = null;
                    if (string.IsNullOrEmpty(filename)) return StringTable.GetString(46774);
                    Document = new XmlDocument();
                    // A null resolver stops the parser from fetching external resources, such as
                    // DTDs or entities, that the file refers to.
                    Document.XmlResolver = null;
                    // Whitespace is kept as it is in the file, so a document saved afterwards
                    // keeps its original layout.
                    Document.PreserveWhitespace = true;
                    Document.Load(filename);
                    return "";
                }
                catch
                {
                    // Every parse or IO error becomes one message built from the task extension
                    // and file name; the exception details are not kept.
                    return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("FF27E4F3FDB9509116D27E7062014D335D6DA293CB3EB5."), EnvironmentVariables.MTaskExtension.ToLower(), filename);
                }
            }

            /// <summary>
            /// Clears Commands first, then rebuilds one Command per child of the decrypted section.
            /// It returns a message when the section is missing or its checksum differs from
            /// TaskName (unless skipValidation is set). It also does so when decryption returns
            /// null, even with skipValidation, and when an item's Load reports an error; commands
            /// loaded before that item stay in the collection.
            /// </summary>
            public string LoadCommands(CommandCollection Commands, string TaskName)
            {
                try
                {
                    string str = "";
                    Commands.Clear();
                    XmlNode node = Document.SelectSingleNode(EnvironmentVariables.MStringResources.MStringResources.GetString("A0AB72E88C5B2670EE22EE7E037A59C85C9B0ABD5AAA6F7BA6C5465B4B3E77E1"));
                    if (node != null)
                    {
                        // TaskName is the value the section's checksum must equal, and the check
                        // runs on the section before it is decrypted.
                        if (!XmlSettingsReader.ComputeChecksum(node).Equals(TaskName) && !skipValidation) return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("398AD1F63B42F17352709B1964F7E7D80185649B363681"), EnvironmentVariables.MTaskExtension.ToLower());
                        node = XmlSettingsReader.DecryptNodeXml(node);
                        if (node != null)
                        {
                            foreach (XmlNode nd in node.ChildNodes)
                            {
                                if (nd != null)
                                {
                                    Command cmd = new Command(Commands.ParentTask, "", "");
                                    str = cmd.Load(nd);
                                    if (!string.IsNullOrEmpty(str))
                                        return str;
                                    Commands.Add(cmd);
                                }
                            }
                        }
                        else
                        {
                            return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("982D5B19B2CBD2A45E98FC7E5A35213A2C6CECAA938D09E1F3.."), EnvironmentVariables.MTaskExtension.ToLower(), m_FilePath);
                        }
                    }
                    else
                    {
                        return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("505ACF0BF599A52845E042687E0147FB0ADCAB953BE7029964.."), EnvironmentVariables.MTaskExtension.ToLower(), m_FilePath);
                    }
                    return "";
                }
                catch (Exception e)
                {
                    // Exceptions, such as the one from a null Document when no file was loaded,
                    // are logged and their message is returned instead of thrown.
                    Common.Log(EnvironmentVariables.MStringResources.MStringResources.GetString("4F0F668EF38C91BB26397793953419BEED2DE8D3E4F99BF277CEF9953EB497B3") + e.Message);
                    return e.Message;
                }
            }

            /// <summary>
            /// Differs from LoadCommands in two ways. Each variable comes from the static
            /// Variable.Load and is added with no error check. With skipValidation, a section that
            /// fails to decrypt yields success with Variables left empty.
            /// </summary>
            public string LoadVariables(VariableCollection Variables, string TaskName)
            {
                try
                {
                    Variables.Clear();
                    XmlNode node = Document.SelectSingleNode(EnvironmentVariables.MStringResources.MStringResources.GetString("DB9B7E4942B5AFD5774992C33066B724225A5FC305265206FC1423E7401EDCAD"));
                    if (node != null)
                    {
                        if (!XmlSettingsReader.ComputeChecksum(node).Equals(TaskName) && !skipValidation) return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("AB0B328DB6FF78A8AC91A0F0A398DE28BD50E6136632A29F64.."), EnvironmentVariables.MTaskExtension.ToLower());
                        node = XmlSettingsReader.DecryptNodeXml(node);
                        if (node != null)
                        {
                            foreach (XmlNode nd in node.ChildNodes)
                            {
                                if (nd != null)
                                {
                                    IVariable var = Variable.Load(Variables.ParentTask, nd);
                                    Variables.Add(var);
                                }
                            }
                        }
                        else
                        {
                            if (!skipValidation)
                                return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("4A8FE621B5138782213F45C08BBD2609029395C061D4BABE7D41095CEE8D3463"), EnvironmentVariables.MTaskExtension.ToLower());
                        }
                    }
                    else
                    {
                        return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("57E7FACA753F9E587FBEC7B04CCE677B24D01B67B17C4AA8EE7186A176C53F45"), EnvironmentVariables.MTaskExtension.ToLower(), m_FilePath);
                    }
                    return "";
                }
                catch (Exception e)
                {
                    Common.Log(EnvironmentVariables.MStringResources.MStringResources.GetString("BFC464923E126940CE829E8A41E0065DAC05762B2554A3120169A79CC608CA36") + e.Message);
                    return e.Message;
                }
            }

            /// <summary>
            /// Same flow as LoadCommands for windows, each built by TaskWindow.Load. With
            /// skipValidation, a section that fails to decrypt yields success with an empty
            /// collection.
            /// </summary>
            public string LoadWindows(WindowCollection Windows, string TaskName)
            {
                try
                {
                    string str = "";
                    Windows.Clear();
                    XmlNode node = Document.SelectSingleNode(EnvironmentVariables.MStringResources.MStringResources.GetString("26A6EDC234BA92FD25E02578964987D2C1CA642DE8A7633193D738F3150B98A0"));
                    Windows.Clear();
                    if (node != null)
                    {
                        if (!XmlSettingsReader.ComputeChecksum(node).Equals(TaskName) && !skipValidation) return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("B844C782E1B16E6CBD4EE34AB68824F140E9C6B950C215DD9A783D8EACBF242B"), EnvironmentVariables.MTaskExtension.ToLower());
                        node = XmlSettingsReader.DecryptNodeXml(node);
                        if (node != null)
                        {
                            foreach (XmlNode nd in node.ChildNodes)
                            {
                                if (nd != null)
                                {
                                    TaskWindow Win = new TaskWindow();
                                    str = Win.Load(nd);
                                    if (!string.IsNullOrEmpty(str))
                                        return str;
                                    Windows.Add(Win);
                                }
                            }
                        }
                        else
                        {
                            if (!skipValidation)
                                return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("CC34A8A54B3A257528E48E34CDDB3A213170718B081E596826C6F8E0B7755D40"), EnvironmentVariables.MTaskExtension.ToLower());
                        }
                    }
                    else
                    {
                        return string.Format(EnvironmentVariables.MStringResources.MStringResources.GetString("61ADCC7E932A67012A301D72EE6966A02ABC648D5856B4E981E37317623BFCA9"), EnvironmentVariables.MTaskExtension.ToLower(), m_FilePath);
                    }
                    return "";
                }
                catch (Exception e)
                {
                    Common.Log(EnvironmentVariables.MStringResources.MStringResources.GetString("BEEA9935CE72668F0FF3A6DFBF951CA70E9844314365B4418A0FB0DE47E206CE") + e.Message);
                    return e.Message;
                }
            }

            /// <summary>
            /// After this the null-checking helpers become no-ops, and any load or save that reads
            /// Document fails until a document is opened or loaded again.
            /// </summary>
            public void CloseDocument()
            {
                Document = null;
            }
        }
}
