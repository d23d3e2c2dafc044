using System.Collections.ObjectModel;
using Automation.Core.TaskModel.CommandModel;

namespace Automation.Core.TaskModel;

public class CommandCollection : Collection<Command>
{
	public Task ParentTask { get; set; }
}
