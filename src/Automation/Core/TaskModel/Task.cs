namespace Automation.Core.TaskModel;

/// <summary>A task: the owner of its commands, variables and windows.</summary>
public class Task
{
}
