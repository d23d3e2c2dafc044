using System;
using System.Collections.ObjectModel;

namespace Automation.Core.TaskModel.CommandModel.ParameterModel;

public class ParameterCollection : Collection<Parameter>
{
	/// <summary>The parameter of that name (case ignored), or null.</summary>
	public Parameter this[string name]
	{
		get
		{
			foreach (Parameter parameter in this)
			{
				if (string.Equals(parameter.Name, name, StringComparison.OrdinalIgnoreCase))
					return parameter;
			}
			return null;
		}
	}

	/// <summary>The value of the parameter of that name, or null when there is none.</summary>
	public object GetValue(string name)
	{
		return this[name]?.Value;
	}
}
