/*
 * Derives the key in one static method that runs six sections in a fixed order: BIOS, processor,
 * MAC, system, disk, board. Each section appends two bytes of an MD5 hash, formatted by strings
 * from LookupTable.eXCZAxhVH, followed by a separator from the same table. A section that is
 * switched off hashes the key built so far, so each later fallback depends on every earlier
 * section. The hardware getters are called only while the shared lock is held.
 */
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Management;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using LookupTable = StringLookup.StringTable;

namespace Licensing2
{
    internal partial class AssemblyKeyLicenseProvider:System.ComponentModel.LicenseProvider {
        #region Methods
        /// <summary>
        /// Each flag chooses between hashing that identifier, always taking bytes 3 and 11, and
        /// hashing the current key, taking a different pair of bytes per section. Callers that
        /// later compare keys must pass the same six flags in the same positions.
        /// </summary>
        internal static string ComputeLicenseKey(bool useProcessor,bool useMac,bool useSystem, 
        bool useDisk,bool useBios, bool useBoard)
        {
            // The whole build, including the calls to the identifier getters, runs under
            // HandleLock, so concurrent callers wait for each other instead of interleaving.
            lock (HandleLock)
            {
                string key = "";
                // One MD5 instance is reused for every hash below; each ComputeHash call hashes
                // only the bytes it is given, so the calls do not affect each other.
                MD5 md5 = new MD5CryptoServiceProvider();
                if (useBios)
                {
                    // Identifiers are encoded as UTF-16 before hashing, so the same identifier
                    // must be encoded the same way wherever this key is rebuilt.
                    byte[] biosHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetBiosIdentifier()));
                    key=biosHash[3].ToString(LookupTable.eXCZAxhVH(62374));
                    key+=biosHash[11].ToString(LookupTable.eXCZAxhVH(62382))+LookupTable.eXCZAxhVH(62390);
                }
                else
                {
                    // With BIOS off, the key starts from a fixed table string rather than empty,
                    // so the processor fallback below hashes that seed.
                    key=LookupTable.eXCZAxhVH(62396);
                }

                if (useProcessor)
                {
                    byte[] processorHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetProcessorId()));
                    key+=processorHash[3].ToString(LookupTable.eXCZAxhVH(62410));
                    key+=processorHash[11].ToString(LookupTable.eXCZAxhVH(62418))+LookupTable.eXCZAxhVH(62426);
                    
                }
                else
                {
                    // This fallback hashes the key as it stands now. If BIOS is off and the
                    // processor is on, this branch is skipped, but the MAC fallback still sees
                    // both earlier segments. Reordering the sections changes every fallback
                    // result.
                    byte[] processorFallback=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                    key+=processorFallback[6].ToString(LookupTable.eXCZAxhVH(62432));
                    key+=processorFallback[7].ToString(LookupTable.eXCZAxhVH(62440))+LookupTable.eXCZAxhVH(62448);
                  

                }
                if (useMac)
                {
                    byte[] macHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetMacAddress()));
                    key+=macHash[3].ToString(LookupTable.eXCZAxhVH(62454));
                    key+=macHash[11].ToString(LookupTable.eXCZAxhVH(62462))+LookupTable.eXCZAxhVH(62470);
                   

                }
                else
                {
                    byte[] macFallback=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                    // Fallback sections read different byte pairs, here 15 and 7, so two fallbacks
                    // that hash similar prefixes still contribute different bytes.
                    key+=macFallback[15].ToString(LookupTable.eXCZAxhVH(62476));
                    key+=macFallback[7].ToString(LookupTable.eXCZAxhVH(62484))+LookupTable.eXCZAxhVH(62492);
                 
                }
                if (useSystem)
                {
                    
                    byte[] systemHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetSystemIdentifier()));
                    key+=systemHash[3].ToString(LookupTable.eXCZAxhVH(62498));
                    key+=systemHash[11].ToString(LookupTable.eXCZAxhVH(62506))+LookupTable.eXCZAxhVH(62514);
                }
                else
                {
                    byte[] systemFallback=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                    key+=systemFallback[2].ToString(LookupTable.eXCZAxhVH(62520));
                    key+=systemFallback[14].ToString(LookupTable.eXCZAxhVH(62528))+LookupTable.eXCZAxhVH(62536);
                }
                if (useDisk)
                {
                    byte[] diskHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetDiskSerialNumber()));
                    key+=diskHash[3].ToString(LookupTable.eXCZAxhVH(62542));
                    key+=diskHash[11].ToString(LookupTable.eXCZAxhVH(62550))+LookupTable.eXCZAxhVH(62558);
                  
                }
                else
                {
                    byte[] diskFallback=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                    key+=diskFallback[1].ToString(LookupTable.eXCZAxhVH(62564));
                    key+=diskFallback[9].ToString(LookupTable.eXCZAxhVH(62572))+LookupTable.eXCZAxhVH(62580);
                   
                }
                if (useBoard)
                {
                    byte[] boardHash=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetBoardSerial()));
                    key+=boardHash[3].ToString(LookupTable.eXCZAxhVH(62586));
                    // The board section adds no trailing separator, so the key ends with the board
                    // bytes.
                    key+=boardHash[11].ToString(LookupTable.eXCZAxhVH(62594));
                }
                else
                {
                    byte[] boardFallback=md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                    key+=boardFallback[6].ToString(LookupTable.eXCZAxhVH(62602));
                    key+=boardFallback[8].ToString(LookupTable.eXCZAxhVH(62610));
                }
                // The finished string is returned while the lock is still held; the lock is
                // released when the block exits.
                return key;
            }
        }

        #endregion Methods

    }
}
