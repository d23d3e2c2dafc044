/*
 * Holds a named option with an on/off flag that always starts disabled.
 */
namespace Options
{
    using static Automation.Core.Shared.Enums;
    using System.Windows.Forms;
    internal class OptionItem
    {
        public bool IsEnabled;
        public string Name;

        public OptionItem(string name)
        {
            Name = name;
            IsEnabled = false;
        }
    }
}
