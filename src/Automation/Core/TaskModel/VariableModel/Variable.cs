using System;
using System.Xml;
using Scripting;
using XmlConfig;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.VariableModel;

public class Variable : IVariable
{
	public enum Types
	{
		Local,
		Global
	}

	public enum ValueTypes
	{
		Value,
		List,
		Array,
		ExcelCSV,
		Database
	}

	public enum RandomTypes
	{
		String,
		Number
	}

	public enum ExcelCSVOptions
	{
		Cell,
		Row,
		Column,
		Range
	}

	private Task parentTask;

	public Variable(Task parentTask)
	{
		this.parentTask = parentTask;
	}

	public string Name { get; set; }

	public Types Type { get; set; }

	public ValueTypes ValueType { get; set; }

	public RandomTypes RandomType { get; set; }

	public bool MakeRandom { get; set; }

	public int RandomStringLength { get; set; }

	public int RandomNoRangeFrom { get; set; }

	public int RandomNoRangeTo { get; set; }

	public object Value { get; set; }

	public string RowName { get; set; }

	public string ColumnName { get; set; }

	public string FromCell { get; set; }

	public string ToCell { get; set; }

	public string FilePath { get; set; }

	public ExcelCSVOptions ExcelCsvOption { get; set; }

	public string ConnString { get; set; }

	public string SqlQuery { get; set; }

	public string ConvertToString()
	{
		return Convert.ToString(Value);
	}

	public Variable Clone()
	{
		return (Variable)MemberwiseClone();
	}

	internal static Variable Load(Task parentTask, XmlNode node)
	{
		Variable variable = new Variable(parentTask);
		variable.Name = XmlSettingsReader.ReadString(node, VariableAttribs.NAM.ToString(), "");
		variable.Type = ReadEnum(node, VariableAttribs.TYP, Types.Local);
		variable.ValueType = ReadEnum(node, VariableAttribs.VTYP, ValueTypes.Value);
		variable.MakeRandom = XmlSettingsReader.ReadBool(node, VariableAttribs.MRAN.ToString(), false);
		variable.RandomStringLength = XmlSettingsReader.ReadInt(node, VariableAttribs.RLEN.ToString(), 0);
		variable.RandomNoRangeFrom = XmlSettingsReader.ReadInt(node, VariableAttribs.RFRM.ToString(), 0);
		variable.RandomNoRangeTo = XmlSettingsReader.ReadInt(node, VariableAttribs.RTO.ToString(), 0);
		variable.RandomType = ReadEnum(node, VariableAttribs.RTYP, RandomTypes.String);
		variable.FilePath = XmlSettingsReader.ReadString(node, VariableAttribs.FPAT.ToString(), "");
		variable.FromCell = XmlSettingsReader.ReadString(node, VariableAttribs.FRM.ToString(), "");
		variable.ToCell = XmlSettingsReader.ReadString(node, VariableAttribs.TO.ToString(), "");
		variable.RowName = XmlSettingsReader.ReadString(node, VariableAttribs.ROW.ToString(), "");
		variable.ColumnName = XmlSettingsReader.ReadString(node, VariableAttribs.COL.ToString(), "");
		variable.ConnString = XmlSettingsReader.ReadString(node, VariableAttribs.CNSTR.ToString(), "");
		variable.SqlQuery = XmlSettingsReader.ReadString(node, VariableAttribs.SQRY.ToString(), "");
		variable.ExcelCsvOption = ReadEnum(node, VariableAttribs.EXOPT, ExcelCSVOptions.Cell);
		variable.Value = node.InnerText;
		return variable;
	}

	internal string Save(TaskXmlFile file, XmlNode parent)
	{
		if (file == null)
			return CoreErrors.InvalidScriptManagerObject.ToString();
		try
		{
			XmlNode node = file.CreateElement(TaskNodes.VAR.ToString());
			file.AddAttribute(node, VariableAttribs.NAM.ToString(), Name);
			file.AddAttribute(node, VariableAttribs.TYP.ToString(), Type.ToString());
			file.AddAttribute(node, VariableAttribs.VTYP.ToString(), ValueType.ToString());
			file.AddAttribute(node, VariableAttribs.MRAN.ToString(), MakeRandom.ToString());
			file.AddAttribute(node, VariableAttribs.RLEN.ToString(), RandomStringLength.ToString());
			file.AddAttribute(node, VariableAttribs.RFRM.ToString(), RandomNoRangeFrom.ToString());
			file.AddAttribute(node, VariableAttribs.RTO.ToString(), RandomNoRangeTo.ToString());
			file.AddAttribute(node, VariableAttribs.RTYP.ToString(), RandomType.ToString());
			file.AddAttribute(node, VariableAttribs.FPAT.ToString(), FilePath ?? "");
			file.AddAttribute(node, VariableAttribs.FRM.ToString(), FromCell ?? "");
			file.AddAttribute(node, VariableAttribs.TO.ToString(), ToCell ?? "");
			file.AddAttribute(node, VariableAttribs.ROW.ToString(), RowName ?? "");
			file.AddAttribute(node, VariableAttribs.COL.ToString(), ColumnName ?? "");
			file.AddAttribute(node, VariableAttribs.CNSTR.ToString(), ConnString ?? "");
			file.AddAttribute(node, VariableAttribs.SQRY.ToString(), SqlQuery ?? "");
			file.AddAttribute(node, VariableAttribs.EXOPT.ToString(), ExcelCsvOption.ToString());
			file.SetInnerText(node, ConvertToString());
			file.AppendNode(parent, node);
			return "";
		}
		catch (Exception ex)
		{
			return ex.Message;
		}
	}

	private static T ReadEnum<T>(XmlNode node, VariableAttribs attribute, T defaultValue) where T : struct
	{
		T value;
		return Enum.TryParse(XmlSettingsReader.ReadString(node, attribute.ToString(), ""), out value) ? value : defaultValue;
	}
}
