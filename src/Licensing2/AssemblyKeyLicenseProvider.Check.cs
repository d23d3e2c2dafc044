using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using IntelliLock.Licensing;

namespace Licensing2
{
    internal partial class AssemblyKeyLicenseProvider : LicenseProvider
    {
        /// <summary>The status of the last check; together with IsInitialized it is the provider's record.</summary>
        internal static LicenseStatus RecordedStatus = LicenseStatus.NotChecked;

        static AssemblyKeyLicenseProvider()
        {
            ComponentUtils.Initializer.Initialize();
        }

        /// <summary>The shared lock of the licence runtime.</summary>
        internal static object eeYvlZbPKk => ModuleLock;

        /// <summary>The licence bytes last read.</summary>
        internal static byte[] e9jvUDMKYQ => DataBuffer;

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            License license = null;
            lock (ModuleLock)
            {
                if (!IsInitialized)
                {
                    license = eNoBO6Rsv(context, type, instance, false, false, false, false, "", "", null, false, false, false);
                    IsInitialized = true;
                }
                if (RecordedStatus == LicenseStatus.Licensed)
                    return license ?? new KeyLicense(type.FullName);
            }
            if (allowExceptions)
                throw new LicenseException(type, instance, RecordedStatus.ToString());
            return null;
        }

        /// <summary>
        /// The licence check: finds the licence bytes, verifies their signature, parses them and
        /// checks the machine binding and expiry. Records the status and returns a License, or null.
        /// </summary>
        internal License eNoBO6Rsv(LicenseContext context, Type type, object instance, bool usePopupMsg, bool showAccForm, bool dontLoadSaved, bool displayLicenseInfo, string hardwareId, string licenseKey, byte[] data, bool dontUseSaved, bool dontValidate, bool useBuitInOnly)
        {
            lock (ModuleLock)
            {
                LicenseStatus status;
                LicenseLocation location = LicenseLocation.Inbuilt;
                KeyValidator validator = new KeyValidator();
                if (data == null && !string.IsNullOrEmpty(licenseKey))
                    data = eXFkhLCxb(licenseKey);
                if (data == null && !dontUseSaved && !useBuitInOnly && context != null)
                {
                    try
                    {
                        string saved = context.GetSavedLicenseKey(type, null);
                        if (!string.IsNullOrEmpty(saved))
                        {
                            data = eXFkhLCxb(saved);
                            location = LicenseLocation.ExternalAssembly;
                        }
                    }
                    catch
                    {
                    }
                }
                if (data == null && !dontLoadSaved && !useBuitInOnly)
                {
                    string fileName = eqZv5h0kF(StringLookup.StringTable.eXCZAxhVH(71270));
                    foreach (string path in new[] { en4NfTveM(fileName), eXCZAxhVH(fileName) })
                    {
                        if (File.Exists(path))
                        {
                            data = File.ReadAllBytes(path);
                            location = LicenseLocation.HDD;
                            break;
                        }
                    }
                }
                DataBuffer = data;
                if (data == null)
                    status = LicenseStatus.LicenseFileNotFound;
                else if (!dontValidate && !VerifySignature(data))
                    status = LicenseStatus.InvalidSignature;
                else if (!validator.ParseLicense(data))
                    status = LicenseStatus.InvalidSignature;
                else if (validator.UseMachineId && validator.Signature != (string.IsNullOrEmpty(hardwareId) ? ComputeLicenseKey(true, true, true, true, true, true) : hardwareId))
                    status = LicenseStatus.HardwareNotMatched;
                else if (!validator.IsPerpetual && validator.ExpiresAt != default(DateTime) && validator.ExpiresAt <= DateTime.Now)
                    status = LicenseStatus.EvaluationExpired;
                else
                {
                    status = LicenseStatus.Licensed;
                    if (!validator.IsPerpetual && validator.ExpiresAt != default(DateTime))
                    {
                        ExpirationHandler.instance?.ReleaseTimer();
                        ExpirationHandler.instance = new ExpirationHandler(validator, type.Assembly);
                        long due = (long)Math.Min((validator.ExpiresAt - DateTime.Now).TotalMilliseconds, int.MaxValue);
                        ExpirationHandler.instance.timer = new System.Threading.Timer(ExpirationHandler.instance.CheckLicenseExpiry, null, due, System.Threading.Timeout.Infinite);
                    }
                }
                RecordedStatus = status;
                if (type == typeof(LicenseActionNamespace.LicenseActions) || type == typeof(LicenseContextNamespace.LicenseContextHolder))
                {
                    LicenseContextNamespace.LicenseContextHolder.SetCurrentState(new erHL4fqVQra1N7Dm5Lt.LicenseState(status, location, data));
                    LicenseContextNamespace.LicenseContextHolder.LicenseChecked = true;
                }
                if (status == LicenseStatus.Licensed)
                    return new KeyLicense(Convert.ToBase64String(data));
                if (usePopupMsg)
                    ShowMessage(status.ToString());
                return null;
            }
        }

        /// <summary>The licence is a length-prefixed signature followed by the signed text.</summary>
        private static bool VerifySignature(byte[] data)
        {
            try
            {
                int length = BitConverter.ToInt32(data, 0);
                byte[] signature = new byte[length];
                Array.Copy(data, 4, signature, 0, length);
                byte[] body = new byte[data.Length - 4 - length];
                Array.Copy(data, 4 + length, body, 0, body.Length);
                PaddedRsa rsa = new PaddedRsa();
                rsa.FromXmlString(StringLookup.StringTable.GetString(70960));
                return rsa.VerifyMessage(body, new SHA1CryptoServiceProvider(), signature);
            }
            catch
            {
                return false;
            }
        }

        internal static void ShowMessage(string message)
        {
            MessageBox.Show(message, ProductName);
        }

        /// <summary>The hardware key of this machine for six switches.</summary>
        internal static string e5JhDWCa2(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
        {
            return Licensing.Formatting.LicenseStringBuilder.Build(first, second, third, fourth, fifth, sixth);
        }

        /// <summary>Licence key text to licence bytes.</summary>
        internal static byte[] eXFkhLCxb(string key)
        {
            return Convert.FromBase64String(key.Trim());
        }

        /// <summary>The licence file name: this assembly's name followed by the given suffix.</summary>
        internal static string eqZv5h0kF(string suffix)
        {
            return typeof(AssemblyKeyLicenseProvider).Assembly.GetName().Name + suffix;
        }

        /// <summary>The licence file beside this assembly.</summary>
        internal static string en4NfTveM(string fileName)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(AssemblyKeyLicenseProvider).Assembly.Location), fileName);
        }

        /// <summary>The licence file in the user's application data folder.</summary>
        internal static string eXCZAxhVH(string fileName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), fileName);
        }

        internal static void eeKGqVigJ(string path, byte[] data)
        {
            File.WriteAllBytes(path, data);
        }

        internal static string GetBiosIdentifier() => ReadWmi("Win32_BIOS", "SerialNumber", ref registryKey, ref registryKeyLoaded);

        internal static string GetProcessorId() => ReadWmi("Win32_Processor", "ProcessorId", ref hostAddress, ref hostAddressLoaded);

        internal static string GetSystemIdentifier() => ReadWmi("Win32_ComputerSystemProduct", "UUID", ref machineName, ref machineNameLoaded);

        internal static string GetDiskSerialNumber() => ReadWmi("Win32_DiskDrive", "SerialNumber", ref tempFolder, ref tempFolderLoaded);

        internal static string GetBoardSerial() => ReadWmi("Win32_BaseBoard", "SerialNumber", ref adapterName, ref adapterNameLoaded);

        internal static string GetMacAddress()
        {
            if (!macAddressLoaded)
            {
                macAddress = "";
                try
                {
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                        string address = adapter.GetPhysicalAddress().ToString();
                        if (address.Length > 0)
                        {
                            macAddress = address;
                            break;
                        }
                    }
                }
                catch
                {
                }
                macAddressLoaded = true;
            }
            return macAddress;
        }

        /// <summary>The first value of a WMI property, "" where WMI does not answer; read once.</summary>
        private static string ReadWmi(string wmiClass, string property, ref string cache, ref bool loaded)
        {
            if (!loaded)
            {
                cache = "";
                try
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                    {
                        foreach (ManagementBaseObject item in searcher.Get())
                        {
                            cache = Convert.ToString(item[property]) ?? "";
                            if (cache.Length > 0) break;
                        }
                    }
                }
                catch
                {
                }
                loaded = true;
            }
            return cache;
        }
    }
}
