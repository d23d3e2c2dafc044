/*
 * Declares a task variable: its name, kind and value type, its random-value settings (string
 * length or a numeric range), and its source settings, which cover row, column and cell ranges, an
 * Excel or CSV file, or a SQL query over a connection string. It also converts itself to text and
 * clones itself.
 */
namespace Automation.Core.TaskModel.VariableModel;

public interface IVariable
{
	string Name { get; set; }

	Variable.Types Type { get; set; }

	Variable.ValueTypes ValueType { get; set; }

	Variable.RandomTypes RandomType { get; set; }

	bool MakeRandom { get; set; }

	int RandomStringLength { get; set; }

	int RandomNoRangeFrom { get; set; }

	int RandomNoRangeTo { get; set; }

	object Value { get; set; }

	string RowName { get; set; }

	string ColumnName { get; set; }

	string FromCell { get; set; }

	string ToCell { get; set; }

	string FilePath { get; set; }

	Variable.ExcelCSVOptions ExcelCsvOption { get; set; }

	string ConnString { get; set; }

	string SqlQuery { get; set; }

	string ConvertToString();

	Variable Clone();
}
