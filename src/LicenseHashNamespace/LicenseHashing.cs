/*
 * Exposes three byte-level license checks. VerifyLicenseData runs the provider on the given bytes
 * with dontValidate set and reports whether it returned non-null. ComputeLicenseHash empties the
 * shared HashResult, runs the provider on the bytes with useBuitInOnly set and returns whatever
 * HashResult holds afterwards. ComputeSystemHash needs no provider and returns an MD5 digest of a
 * fixed string-table entry.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LicenseHashNamespace;

internal class LicenseHashing
{
	/// <summary>
	/// Reset to an empty array at the start of each ComputeLicenseHash call, outside the lock; the
	/// method then returns it as it stands after the provider run.
	/// </summary>
	internal static byte[] HashResult;

	public static bool VerifyLicenseData(byte[] e)
	{
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			// Passes e as the data argument; the result is true only when the provider returns a
			// non-null object.
			if (new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(null, typeof(LicenseActionNamespace.LicenseActions), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: false, displayLicenseInfo: false, "", "", e, dontUseSaved: false, dontValidate: true, useBuitInOnly: false) != null)
			{
				return true;
			}
			return false;
		}
	}

	public static byte[] ComputeLicenseHash(byte[] e)
	{
		HashResult = new byte[0];
		lock (Licensing2.AssemblyKeyLicenseProvider.eeYvlZbPKk)
		{
			new Licensing2.AssemblyKeyLicenseProvider().eNoBO6Rsv(null, typeof(LicenseActionNamespace.LicenseActions), null, usePopupMsg: true, showAccForm: false, dontLoadSaved: false, displayLicenseInfo: false, "", "", e, dontUseSaved: false, dontValidate: false, useBuitInOnly: true);
		}
		return HashResult;
	}

	public static byte[] ComputeSystemHash()
	{
		// MD5 over the UTF-16 bytes (Encoding.Unicode) of the string-table entry always yields 16
		// bytes.
		MD5 mD = new MD5CryptoServiceProvider();
		return mD.ComputeHash(Encoding.Unicode.GetBytes(StringLookup.StringTable.eXCZAxhVH(72368)));
	}

	public LicenseHashing()
	{
		ComponentUtils.Initializer.Initialize();
	}

	static LicenseHashing()
	{
		// The same public key token check as in the other license classes; only after it passes is
		// HashResult set to an empty array.
		if (StringLookup.StringTable.ComputeHash(Convert.ToBase64String(typeof(LicenseHashing).Assembly.GetName().GetPublicKeyToken()), "esCFi7FR7G") != "aIP7dJYwJsE4kAJc7xBepWH2cTwyA0kWrPbMnHDhA4g=")
		{
			while (true)
			{
				StringLookup.StringTable.Terminate();
			}
		}
		ComponentUtils.Initializer.Initialize();
		HashResult = new byte[0];
	}
}
