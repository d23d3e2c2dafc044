/*
 * Forwards six switches to the provider's key computation, with the second switch moved to fourth
 * place.
 */
using Licensing2;

namespace Licensing.Formatting
{
  internal class LicenseStringBuilder
  {
    public static string Build(
      bool first,
      bool second,
      bool third,
      bool fourth,
      bool fifth,
      bool sixth)
    {
      return AssemblyKeyLicenseProvider.ComputeLicenseKey(first, third, fourth, second, fifth, sixth);
    }
  }
}
