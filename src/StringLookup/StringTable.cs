using System;
using System.Security.Cryptography;
using System.Text;
using IntelliLock.Licensing;
using Licensing2;

namespace StringLookup
{
    /// <summary>
    /// Lookups of the strings the code hides, and the tamper and feature checks of the licence runtime.
    /// There is no decoder here: every hidden string answers string.Empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return string.Empty;
        }

        internal static string eXCZAxhVH(int id) => GetString(id);

        /// <summary>SHA-256 of the token followed by the salt, as base64.</summary>
        internal static string ComputeHash(string token, string salt)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(token + salt)));
        }

        internal static void Terminate()
        {
            AssemblyKeyLicenseProvider.TerminateProcess(AssemblyKeyLicenseProvider.GetCurrentProcess(), 1);
        }

        /// <summary>Per-method feature lock: locked unless the recorded licence status is Licensed.</summary>
        internal static bool en4NfTveM(int feature)
        {
            return AssemblyKeyLicenseProvider.RecordedStatus != LicenseStatus.Licensed;
        }
    }
}
