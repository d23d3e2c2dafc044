/*
 * Declares one named command parameter: its ID, caption, raw value, typed IBaseObject value and
 * declared type, along with its visibility, optional, F2 and memo flags and its default value.
 * TryValue tests a candidate value, and GetEnumValues lists the choices as a string-to-string
 * dictionary.
 */
using System.Collections.Generic;
using Automation.Core.BaseObjects;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.TaskModel.CommandModel.ParameterModel;

public interface IParameter
{
	int ID { get; set; }

	string Name { get; set; }

	string Caption { get; set; }

	string ExpertWord { get; set; }

	object Value { get; set; }

	IBaseObject BaseValue { get; set; }

	BaseObjectsTypes Type { get; set; }

	bool Visible { get; set; }

	bool Optional { get; set; }

	bool F2Support { get; set; }

	bool Memo { get; set; }

	object DefaultValue { get; set; }

	string Extension { get; set; }

	string TryValue(object value);

	string Validate();

	Parameter Clone();

	/// <summary>
	/// The flag defaults to true, so callers that omit it get that behavior.
	/// </summary>
	Dictionary<string, string> GetEnumValues(bool isAstrictRequired = true);
}
