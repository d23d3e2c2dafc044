using static Automation.Core.Shared.Enums;

namespace EnvironmentVariables.MStringResources
{
    /// <summary>Lookups of the resource strings the code hides by hash key: each answers string.Empty.</summary>
    internal static class MStringResources
    {
        internal static string GetString(string key)
        {
            return string.Empty;
        }
    }
}

namespace EnvironmentVariables
{
    /// <summary>The task file's extension, as the messages about a task file name it.</summary>
    internal static class MTaskExtension
    {
        internal static string ToLower()
        {
            return TaskTypeExtensions.atmx.ToString().ToLower();
        }
    }
}
