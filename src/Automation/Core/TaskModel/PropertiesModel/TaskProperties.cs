namespace Automation.Core.TaskModel.PropertiesModel;

/// <summary>Named by ITask.Properties; nothing in this library uses it.</summary>
public class TaskProperties
{
}
