namespace CommandFormatting
{
    /// <summary>
    /// The environment value that CommandLabelFormatter appends to a label's image text. Its text
    /// was lost with the hidden strings, so, like them, it is empty.
    /// </summary>
    internal static class EnvironmentVariables
    {
        internal static readonly string exp8Cn9Rp = string.Empty;
    }
}
