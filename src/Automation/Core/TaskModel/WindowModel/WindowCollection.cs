using System.Collections.ObjectModel;

namespace Automation.Core.TaskModel.WindowModel;

public class WindowCollection : Collection<TaskWindow>
{
}

/// <summary>Named by ICommand.GetWindowIndicator; nothing in this library uses it.</summary>
public class WindowStructure
{
}

/// <summary>Named by ICommand.GetWindowIndicator; nothing in this library uses it.</summary>
public class Indicator
{
}
