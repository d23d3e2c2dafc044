using IntelliLock.Licensing;
using Licensing2;

namespace erHL4fqVQra1N7Dm5Lt
{
    /// <summary>The outcome of a licence check: its status, where the licence was found and its bytes.</summary>
    internal class LicenseState
    {
        private LicenseStatus status = LicenseStatus.NotChecked;
        private LicenseLocation location = LicenseLocation.HDD;
        private byte[] data;

        internal LicenseState()
        {
        }

        internal LicenseState(LicenseStatus status, LicenseLocation location, byte[] data)
        {
            this.status = status;
            this.location = location;
            this.data = data;
        }

        internal LicenseStatus GetStatus() => status;

        internal void SetStatus(LicenseStatus value) => status = value;

        internal void ekWw9unk9(LicenseStatus value) => SetStatus(value);

        internal void ewLG7tM3N(LicenseStatus value) => SetStatus(value);

        internal void e22AliLgQ(LicenseStatus value) => SetStatus(value);

        internal LicenseLocation GetLicenseLocation() => location;

        internal byte[] GetLicenseData() => data;

        internal void SaveToDisk(byte[] bytes)
        {
            string fileName = AssemblyKeyLicenseProvider.eqZv5h0kF(StringLookup.StringTable.eXCZAxhVH(71270));
            AssemblyKeyLicenseProvider.eeKGqVigJ(AssemblyKeyLicenseProvider.en4NfTveM(fileName), bytes);
        }

        internal void ActivateWithData(byte[] bytes)
        {
            LicenseContextNamespace.LicenseContextHolder.ActivateWithData(bytes);
        }
    }
}
