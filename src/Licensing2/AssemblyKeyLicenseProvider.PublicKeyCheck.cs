using System.ComponentModel;

namespace Licensing2
{
  internal partial class AssemblyKeyLicenseProvider : LicenseProvider
  {
    private partial class BigNumber
    {
      private sealed partial class PublicKeyCheck
      {
      }
    }
  }
}
