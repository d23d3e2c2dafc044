namespace Automation.Core.CommonFiles.Avatar;

/// <summary>Named by ITask.LocalAvatar; nothing in this library uses it.</summary>
public class AvatarFile
{
}
