/*
 * Holds the constants, static per-process state and Win32 imports of a LicenseProvider subclass
 * that is hidden from designers. Machine details such as the computer name, host address, adapter
 * name and MAC address each sit in a static field with a matching loaded flag, so each can be read
 * once and then reused. The native imports cover reading and writing files, looking up the module
 * path, listing network adapters, disabling windows and ending the current process.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Licensing2
{
    /// <summary>
    /// License Code!
    /// </summary>	
    [DesignTimeVisible(false)]
    internal partial class AssemblyKeyLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Multiplying a UInt32 by InverseTwoToThe32 scales it into the range from 0 to just below
        /// 1. For example, 0x80000000 times 1/4294967296 is 0.5. The 2^31 constant does the same
        /// for a 31-bit value.
        /// </summary>
        private const double InverseTwoToThe31 = 1.0 / 2147483648.0;
        private const double InverseTwoToThe32 = 1.0 / 4294967296.0;
        private const UInt32 Seed1 = 0x32378FC7;

        private const UInt32 Seed2 = 0xD55F8767;

        private const UInt32 Seed3 = 0x104AA1AD;

        /// <summary>
        /// Each mask isolates one high bit. ANDing a value with Bit31Mask gives a nonzero result
        /// exactly when that value would be negative if read as an Int32.
        /// </summary>
        private const UInt32 Bit30Mask = 0x40000000;

        private const UInt32 Bit31Mask = 0x80000000;

        private const UInt32 PhaseOne = 1;

        private const UInt32 PhaseTwo = 2;
        /// <summary>
        /// These have the same values as PhaseOne and PhaseTwo, so a comparison cannot tell the
        /// plain and Alt names apart.
        /// </summary>
        private const UInt32 PhaseOneAlt = 1;
        private const UInt32 PhaseTwoAlt = 2;

        private const UInt32 PhaseThree = 3;

        private const UInt32 PhaseFour = 4;
        /// <summary>
        /// Both locks start as null, and a lock statement on a null object throws
        /// ArgumentNullException, so each must be assigned before it is used.
        /// </summary>
        internal static object ModuleLock = null;

        internal static object HandleLock = null;
        private static System.Collections.SortedList BufferEntries = null;
        private static System.Collections.SortedList PendingEntries = null;
        private static bool IsInitialized;

        private static bool IsLoaded;
        internal static byte[] ResourceBytes = null;

        private UInt32 readPosition = 0;
        private UInt32 writePosition = 0;
        private UInt32 blockSize = 0;
        private UInt32 totalLength = 0;

        private UInt32 currentOffset = 0;

        internal static byte[] DataBuffer;
        internal static byte[] IvBytes;
        internal static string ConfigPath;
        private static string modulePath;
        internal static string ProductName;
        internal static string CompanyName;
        private static string lastErrorText;
        private static bool hasLastError;
        /// <summary>
        /// Pairing each cached value with a loaded flag lets a null or empty lookup result be kept
        /// without being retried.
        /// </summary>
        private static string machineName;
        private static bool machineNameLoaded;
        private static string tempFolder;
        private static bool tempFolderLoaded;
        private static string hostAddress;
        private static bool hostAddressLoaded;
        private static string adapterName;
        private static bool adapterNameLoaded;
        private static string macAddress;
        private static bool macAddressLoaded;
        private static string registryKey;
        private static bool registryKeyLoaded;

        /// <summary>
        /// Passing false blocks mouse and keyboard input to the given window until it is enabled
        /// again.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool EnableWindow(IntPtr windowHandle, bool enable);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern uint GetModuleFileName([In] IntPtr moduleHandle, [Out] StringBuilder fileName, [In, MarshalAs(UnmanagedType.U4)] int size);

        /// <summary>
        /// Passing the pseudo-handle from GetCurrentProcess ends this process at once, without
        /// running finally blocks or finalizers.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool TerminateProcess(IntPtr processHandle, int exitCode);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32", SetLastError = true)]
        private static extern UInt32 GetFileSize(UInt32 fileHandle, IntPtr fileSizeHigh);

        [DllImport("kernel32", SetLastError = true)]
        private static extern UInt32 ReadFile(UInt32 fileHandle, byte[] buffer, UInt32 bytesToRead, ref UInt32 bytesRead, IntPtr overlapped);

        [DllImport("kernel32", SetLastError = true)]
        private static extern UInt32 CreateFile(string fileName, UInt32 desiredAccess, UInt32 shareMode, IntPtr securityAttributes, UInt32 creationDisposition, UInt32 flagsAndAttributes, IntPtr templateFile);
        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateFile(string fileName, UInt32 desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(UInt32 fileHandle, byte[] buffer, UInt32 bytesToWrite, ref UInt32 bytesWritten, IntPtr overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(UInt32 handle);

        /// <summary>
        /// A buffer that is too small makes GetAdaptersInfo return an overflow error and write the
        /// needed size into bufferLength, so callers usually call it twice.
        /// </summary>
        [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
        internal static extern int GetAdaptersInfo(IntPtr adapterInfo, ref Int64 bufferLength);
    }
}
