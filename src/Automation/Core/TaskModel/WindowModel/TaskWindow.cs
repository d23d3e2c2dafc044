using System;
using System.Drawing;
using System.Xml;
using Scripting;
using XmlConfig;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.WindowModel;

/// <summary>A window that the task's commands act on.</summary>
public class TaskWindow
{
	public int ID { get; set; }

	public string Name { get; set; }

	public string Title { get; set; }

	public string WindowClass { get; set; }

	public Point Location { get; set; }

	public Size Size { get; set; }

	public WindowStates State { get; set; }

	public string ApplicationPath { get; set; }

	internal string Load(XmlNode node)
	{
		if (node == null)
			return CoreErrors.InvalidDataSupplied.ToString();
		try
		{
			ID = XmlSettingsReader.ReadInt(node, WindowAttribs.ID.ToString(), 0);
			Name = XmlSettingsReader.ReadString(node, WindowAttribs.NAM.ToString(), "");
			Title = XmlSettingsReader.ReadString(node, WindowAttribs.TLE.ToString(), "");
			WindowClass = XmlSettingsReader.ReadString(node, WindowAttribs.WCL.ToString(), "");
			Location = XmlSettingsReader.ReadPoint(node, WindowAttribs.LOC.ToString(), Point.Empty);
			Size = XmlSettingsReader.ReadSize(node, WindowAttribs.SIZ.ToString(), Size.Empty);
			State = (WindowStates)XmlSettingsReader.ReadInt(node, WindowAttribs.STA.ToString(), (int)WindowStates.SW_NORMAL);
			ApplicationPath = XmlSettingsReader.ReadString(node, WindowAttribs.APAT.ToString(), "");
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
			XmlNode node = file.CreateElement(TaskNodes.WIN.ToString());
			file.AddAttribute(node, WindowAttribs.ID.ToString(), ID.ToString());
			file.AddAttribute(node, WindowAttribs.NAM.ToString(), Name ?? "");
			file.AddAttribute(node, WindowAttribs.TLE.ToString(), Title ?? "");
			file.AddAttribute(node, WindowAttribs.WCL.ToString(), WindowClass ?? "");
			file.AddAttribute(node, WindowAttribs.LOC.ToString(), Location.X + ";" + Location.Y);
			file.AddAttribute(node, WindowAttribs.SIZ.ToString(), Size.Width + ";" + Size.Height);
			file.AddAttribute(node, WindowAttribs.STA.ToString(), ((int)State).ToString());
			file.AddAttribute(node, WindowAttribs.APAT.ToString(), ApplicationPath ?? "");
			file.AppendNode(parent, node);
			return "";
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}
}
