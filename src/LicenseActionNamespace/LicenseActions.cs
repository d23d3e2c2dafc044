/*
 * Static license operations that each run the shared license provider inside the provider's shared
 * lock and then write a status into the current license state held by LicenseContextHolder.
 * Deactivation and option-based activation clear LicenseReport, run the provider with
 * dontLoadSaved set, mark all three state setters Deactivated and return whatever LicenseReport
 * holds afterwards. Reactivation loads the saved license and marks Reactivated only when the
 * provider returns non-null. The static constructor compares a hash of the assembly's public key
 * token with a stored value before any member can run.
 */
using System;
using IntelliLock.Licensing;

namespace LicenseActionNamespace;

internal class LicenseActions
{
	/// <summary>
	/// Shared by all callers; each operation clears it before the provider runs and returns its
	/// contents afterwards.
	/// </summary>
	internal static string LicenseReport;

	/// <summary>
	/// Shows a message from the string table and always returns false; DenyReactivation below does
	/// the same with a different entry.
	/// </summary>
	public static bool DenyDeactivation()
	{
		Licensing2.AssemblyKeyLicenseProvider.ShowMessage(StringLookup.StringTable.eXCZAxhVH(72104));
		return false;
	}

	public static bool DenyReactivation()
	{
		Licensing2.AssemblyKeyLicenseProvider.ShowMessage(StringLookup.StringTable.eXCZAxhVH(72236));
		return false;
	}

	public static string DeactivateLicense()
	{
		// Taking the provider's lock keeps this provider run and the three state writes from
		// interleaving with any other license operation that takes the same lock.
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			LicenseReport = "";
			// No key string and no data are passed, and dontLoadSaved is true, so the saved
			// license is not loaded for this run; the provider's return value is discarded.
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(null, typeof(LicenseActions), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: true, displayLicenseInfo: false, "", "", null, dontUseSaved: false, dontValidate: false, useBuitInOnly: false);
			// All three setters receive the same status, in the same order used by
			// ActivateWithOptions and ReactivateLicense.
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ekWw9unk9(LicenseStatus.Deactivated);
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ewLG7tM3N(LicenseStatus.Deactivated);
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().e22AliLgQ(LicenseStatus.Deactivated);
			return LicenseReport;
		}
	}

	public static string ActivateWithOptions(bool e, bool p, bool ai, bool aj, bool ak, bool al)
	{
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			LicenseReport = "";
			// The six flags are turned by e5JhDWCa2 into the string argument that
			// DeactivateLicense leaves empty; every other argument matches that call.
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(null, typeof(LicenseActions), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: true, displayLicenseInfo: false, Licensing2.AssemblyKeyLicenseProvider.e5JhDWCa2(e, p, ai, aj, ak, al), "", null, dontUseSaved: false, dontValidate: false, useBuitInOnly: false);
			// The status written here is Deactivated, just as in DeactivateLicense.
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ekWw9unk9(LicenseStatus.Deactivated);
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ewLG7tM3N(LicenseStatus.Deactivated);
			LicenseContextNamespace.LicenseContextHolder.GetCurrentState().e22AliLgQ(LicenseStatus.Deactivated);
			return LicenseReport;
		}
	}

	public static bool ReactivateLicense(string e)
	{
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			// Unlike the two methods above, this call loads the saved license, shows license info
			// and passes e as the string argument; a non-null result counts as success.
			if (new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(null, typeof(LicenseActions), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: false, displayLicenseInfo: true, e, "", null, dontUseSaved: false, dontValidate: false, useBuitInOnly: false) != null)
			{
				LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ekWw9unk9(LicenseStatus.Reactivated);
				LicenseContextNamespace.LicenseContextHolder.GetCurrentState().ewLG7tM3N(LicenseStatus.Reactivated);
				LicenseContextNamespace.LicenseContextHolder.GetCurrentState().e22AliLgQ(LicenseStatus.Reactivated);
				return true;
			}
			// On a null result the state is left as it was.
			return false;
		}
	}

	/// <summary>
	/// Constructing an instance only runs the shared initializer, since every operation here is
	/// static.
	/// </summary>
	public LicenseActions()
	{
		ComponentUtils.Initializer.Initialize();
	}

	static LicenseActions()
	{
		// The public key token is Base64-encoded and hashed with a fixed second argument; if the
		// result differs from the stored string, Terminate is called in an endless loop and the
		// type never finishes initializing.
		if (StringLookup.StringTable.ComputeHash(Convert.ToBase64String(typeof(LicenseActions).Assembly.GetName().GetPublicKeyToken()), "eK1FrmCACN") != "mdyC0Wq/R2s583i+EZFjhFHPGvuJD0nstd+yU6bUJ6I=")
		{
			while (true)
			{
				StringLookup.StringTable.Terminate();
			}
		}
		// Initialization and clearing the report happen only after the check passes.
		ComponentUtils.Initializer.Initialize();
		LicenseReport = "";
	}
}
