/*
 * Holds the process-wide license state and the flag that records whether a license check has run.
 * GetCurrentState runs the provider against LicenseManager.CurrentContext whenever that flag is
 * false, then returns the stored state. SaveLicenseData writes license bytes in two places: as the
 * saved key of the current LicenseContext, and to a file, with a second path tried if the first
 * write fails. Errors in either place are swallowed. ActivateWithKey and ActivateWithData run the
 * provider under its shared lock with the activation form enabled, one passing a key string and
 * the other raw bytes.
 */
using System;
using System.ComponentModel;

namespace LicenseContextNamespace;

internal class LicenseContextHolder
{
	/// <summary>
	/// Replaced only through SetCurrentState; the static constructor gives it a new instance, so it
	/// starts out non-null.
	/// </summary>
	private static erHL4fqVQra1N7Dm5Lt.LicenseState currentState;

	/// <summary>
	/// Starts false and is never set true in this class, so every GetCurrentState call runs the
	/// provider until other code sets it.
	/// </summary>
	internal static bool LicenseChecked;

	public static erHL4fqVQra1N7Dm5Lt.LicenseState GetCurrentState()
	{
		if (!LicenseChecked)
		{
			// This call takes no lock, unlike the activation methods; its return value is
			// discarded and the stored state is returned either way.
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(LicenseManager.CurrentContext, typeof(LicenseContextHolder), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: false, displayLicenseInfo: false, "", "", null, dontUseSaved: false, dontValidate: false, useBuitInOnly: false);
		}
		return currentState;
	}

	public static void SetCurrentState(erHL4fqVQra1N7Dm5Lt.LicenseState e)
	{
		currentState = e;
	}

	public static void SaveLicenseKey(string e)
	{
		// The key string is turned into bytes by eXFkhLCxb and then saved the same way as raw
		// data.
		SaveLicenseData(Licensing2.AssemblyKeyLicenseProvider.eXFkhLCxb(e));
	}

	public static void SaveLicenseData(byte[] e)
	{
		try
		{
			// A null context skips registration, and any exception is swallowed so that the file
			// write below still runs.
			LicenseContext currentContext = LicenseManager.CurrentContext;
			currentContext?.SetSavedLicenseKey(Type.GetTypeFromHandle(TypeHandleResolver.TypeHandles.ResolveTypeHandle(33554578)), Convert.ToBase64String(e));
		}
		catch
		{
		}
		// The file name comes from a string-table entry passed through eqZv5h0kF; this line sits
		// outside both try blocks.
		string text = Licensing2.AssemblyKeyLicenseProvider.eqZv5h0kF(StringLookup.StringTable.eXCZAxhVH(71270));
		try
		{
			// First attempt: write to the path resolved by en4NfTveM. If resolving or writing
			// throws, a second path is built from the same name by eXCZAxhVH and tried, and a
			// failure there is ignored as well.
			string fullPath = Licensing2.AssemblyKeyLicenseProvider.en4NfTveM(text);
			Licensing2.AssemblyKeyLicenseProvider.eeKGqVigJ(fullPath, e);
		}
		catch (Exception)
		{
			try
			{
				string path = Licensing2.AssemblyKeyLicenseProvider.eXCZAxhVH(text);
				Licensing2.AssemblyKeyLicenseProvider.eeKGqVigJ(path, e);
			}
			catch
			{
			}
		}
	}

	public static byte[] GetLicenseData()
	{
		return Licensing2.AssemblyKeyLicenseProvider.e9jvUDMKYQ;
	}

	public static void ActivateWithKey(string e)
	{
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			// Runs the provider against the current LicenseContext with showAccForm set and e as
			// the second string argument; ActivateWithData passes bytes in the data slot instead.
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(LicenseManager.CurrentContext, typeof(LicenseActionNamespace.LicenseActions), null, usePopupMsg: true, showAccForm: true, dontLoadSaved: false, displayLicenseInfo: false, "", e, null, dontUseSaved: false, dontValidate: false, useBuitInOnly: false);
		}
	}

	public static void ActivateWithData(byte[] e)
	{
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(LicenseManager.CurrentContext, typeof(LicenseActionNamespace.LicenseActions), null, usePopupMsg: true, showAccForm: true, dontLoadSaved: false, displayLicenseInfo: false, "", "", e, dontUseSaved: false, dontValidate: false, useBuitInOnly: false);
		}
	}

	public LicenseContextHolder()
	{
		ComponentUtils.Initializer.Initialize();
	}

	static LicenseContextHolder()
	{
		// The same public key token check as in LicenseActions, with its own fixed argument and
		// expected hash; on a mismatch it loops on Terminate.
		if (StringLookup.StringTable.ComputeHash(Convert.ToBase64String(typeof(LicenseContextHolder).Assembly.GetName().GetPublicKeyToken()), "e2XFslGcdQ") != "3Bvcyz/U8ftbUlftQEB4BD+/7xKh2c7WvMO1KEPprx0=")
		{
			while (true)
			{
				StringLookup.StringTable.Terminate();
			}
		}
		ComponentUtils.Initializer.Initialize();
		// A fresh state with LicenseChecked false means the first GetCurrentState call triggers a
		// provider run.
		currentState = new erHL4fqVQra1N7Dm5Lt.LicenseState();
		LicenseChecked = false;
	}
}
