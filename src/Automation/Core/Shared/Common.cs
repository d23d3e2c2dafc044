using System;
using System.Diagnostics;
using static Automation.Core.Shared.Enums;

namespace Automation.Core.Shared
{
    /// <summary>Settings and helpers shared by all products.</summary>
    internal static class Common
    {
        internal static ProductTypes ProductType = ProductTypes.AA;

        internal static CertificateTypes CertificateType = CertificateTypes.Standard;

        internal static bool IsAddonSourceTechSupport = false;

        internal static void Log(string message)
        {
            Trace.WriteLine(message);
        }

        /// <summary>
        /// A visibility of "1" shows an item everywhere; otherwise it lists the places it shows in,
        /// separated by commas or semicolons.
        /// </summary>
        internal static bool HasVisibility(string visibility, string place)
        {
            if (string.IsNullOrEmpty(visibility)) return false;
            if (visibility.Trim() == "1") return true;
            foreach (string part in visibility.Split(',', ';'))
                if (part.Trim().Equals(place, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
    }

    /// <summary>Element and attribute names of an array value in a task file.</summary>
    internal static class Constants
    {
        internal const string cArrayBaseObject = "ArrayBaseObject";
        internal const string cLenRow = "len_row";
        internal const string cLenCol = "len_col";
        internal const string cRowNo = "row_no";
        internal const string cColNo = "col_no";
    }

    internal static class CmnStrings
    {
        internal const string ExpectColon = ":";
        internal const string AttributeSplitter = " : ";
    }

    /// <summary>Error texts: the label of a CoreErrors member.</summary>
    internal static class SE
    {
        internal static string Get(CoreErrors error)
        {
            object[] labels = typeof(CoreErrors).GetField(error.ToString()).GetCustomAttributes(typeof(LabelAttribute), false);
            return labels.Length > 0 ? ((LabelAttribute)labels[0]).GetLabel() : error.ToString();
        }
    }
}
