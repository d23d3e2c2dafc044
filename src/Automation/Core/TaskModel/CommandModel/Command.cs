using System;
using System.Xml;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Scripting;
using XmlConfig;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.CommandModel;

public class Command
{
	private Task parentTask;

	public Command(Task parentTask, string group, string name)
	{
		this.parentTask = parentTask;
		Group = group;
		Name = name;
		Parameters = new ParameterCollection();
	}

	public string Group { get; set; }

	public string Name { get; set; }

	public int ImageIndex { get; set; }

	public ParameterCollection Parameters { get; set; }

	public object GetParameter(string parameterName)
	{
		return Parameters.GetValue(parameterName);
	}

	internal string Load(XmlNode node)
	{
		if (node == null)
			return CoreErrors.InvalidDataSupplied.ToString();
		try
		{
			Group = XmlSettingsReader.ReadString(node, CommandAttribs.GRP.ToString(), "");
			Name = XmlSettingsReader.ReadString(node, CommandAttribs.NAM.ToString(), "");
			Parameters.Clear();
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name.Equals(TaskNodes.PAR.ToString()))
					Parameters.Add(new Parameter { Name = XmlSettingsReader.ReadString(child, BaseXmlAttribs.NAM.ToString(), ""), Value = child.InnerText });
			}
			return "";
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}

	internal string Save(TaskXmlFile file, XmlNode parent)
	{
		if (file == null)
			return CoreErrors.InvalidScriptManagerObject.ToString();
		try
		{
			XmlNode node = file.CreateElement(TaskNodes.CMD.ToString());
			file.AddAttribute(node, CommandAttribs.GRP.ToString(), Group);
			file.AddAttribute(node, CommandAttribs.NAM.ToString(), Name);
			foreach (Parameter parameter in Parameters)
			{
				XmlNode par = file.CreateElement(TaskNodes.PAR.ToString());
				file.AddAttribute(par, BaseXmlAttribs.NAM.ToString(), parameter.Name);
				file.SetInnerText(par, Convert.ToString(parameter.Value));
				file.AppendNode(node, par);
			}
			file.AppendNode(parent, node);
			return "";
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}
}
