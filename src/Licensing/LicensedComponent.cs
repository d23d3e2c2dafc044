/*
 * Gates use of the assembly: the static constructor hashes the assembly's public key token,
 * compares it to a fixed value, then validates the license through the attributed provider; each
 * instance runs a shared initializer.
 */
namespace Licensing
{
    using System;
    using System.ComponentModel;
    using Licensing2;

    [LicenseProvider(typeof(AssemblyKeyLicenseProvider))]
    internal class LicensedComponent
    {
        internal const string AutomationResourcePath = "Automation/Resource";
        internal const string DocumentName = "Document";
        internal const string MetaInfoName = "MetaInfo";

        static LicensedComponent()
        {
            if (StringLookup.StringTable.ComputeHash(Convert.ToBase64String(typeof(LicensedComponent).Assembly.GetName().GetPublicKeyToken()), "ekmGBhdqq") != "fNwehLCyyW1+eDfeA6W3EQKC+GFuTBj5Xt/BIQbxxdo=")
            {
                // On a mismatch this loop never exits, so the static constructor never completes.
                while (true)
                    StringLookup.StringTable.Terminate();
            }
            // Runs only after the token check passes.
            LicenseManager.Validate(typeof(LicensedComponent));
        }

        public LicensedComponent()
        {
            ComponentUtils.Initializer.Initialize();
        }
    }
}
