using Licensing2;

namespace ComponentUtils
{
    /// <summary>One-time set-up of the licence provider's shared locks.</summary>
    internal static class Initializer
    {
        private static readonly object setupLock = new object();

        internal static void Initialize()
        {
            lock (setupLock)
            {
                if (AssemblyKeyLicenseProvider.ModuleLock == null)
                    AssemblyKeyLicenseProvider.ModuleLock = new object();
                if (AssemblyKeyLicenseProvider.HandleLock == null)
                    AssemblyKeyLicenseProvider.HandleLock = new object();
            }
        }
    }
}
