using System.Collections.ObjectModel;

namespace Automation.Core.TaskModel.VariableModel;

public class VariableCollection : Collection<IVariable>
{
	public Task ParentTask { get; set; }
}
