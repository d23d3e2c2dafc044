using System.Reflection;
using IntelliLock.Licensing;
using Licensing2;
using Xunit;

namespace Automation.Core.Tests
{
    /// <summary>Tests begin behind the licence check: the provider's record says Licensed.</summary>
    public sealed class LicensedFixture
    {
        public LicensedFixture()
        {
            Record(true, LicenseStatus.Licensed);
        }

        internal static void Record(bool initialized, LicenseStatus status)
        {
            typeof(AssemblyKeyLicenseProvider).GetField("IsInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, initialized);
            AssemblyKeyLicenseProvider.RecordedStatus = status;
        }
    }

    [CollectionDefinition("Licensed")]
    public sealed class LicensedCollection : ICollectionFixture<LicensedFixture>
    {
    }
}
