using System;
using System.Collections;
using System.ComponentModel;
using System.Numerics;

namespace Licensing2
{
    internal partial class AssemblyKeyLicenseProvider : LicenseProvider
    {
        internal delegate void ActivateCompletedHandler(object sender, ActivateCompletedEventArgs e);

        /// <summary>The licence that a Licensed check grants.</summary>
        private sealed class KeyLicense : License
        {
            private readonly string key;

            public KeyLicense(string key)
            {
                this.key = key;
            }

            public override string LicenseKey => key;

            public override void Dispose()
            {
            }
        }

        private partial class ReminderCallbackHost
        {
            internal void OnReminderTick(object state)
            {
                ShowMessage(IntelliLock.Licensing.LicenseStatus.EvaluationExpired.ToString());
            }
        }

        /// <summary>The fields of a licence, as ParseLicense reads them from its text.</summary>
        private partial class KeyValidator
        {
            internal SortedList Entries = new SortedList();
            internal SortedList Properties = new SortedList();
            internal bool AllowOffline, AllowRemote, IsEnabled, AllowCopy, AllowTrial, CheckClock, ShowWarning, AutoRenew, StrictMode, SignedOnly, RequireNetwork;
            internal bool AllowDebug, ShowDialog, EnableCache, UseMachineId, Hidden, Notify, Locked, IsPerpetual, UseProxy, Compress, Logging, ShowSplash;
            internal bool AllowExport, AllowPrint, AllowEdit, AllowSave, AllowShare, AllowSync, AllowUpdate, AllowImport, AllowReport, AllowScripts, AllowPlugins, AllowAddins, AllowBackup;
            internal int MaxUsers, WarnDays, RetryCount, PollSeconds, TimeoutSeconds, CacheMinutes, Attempts;
            internal string Comment, Notes, Tier, Plan, UpdateUrl, BackupUrl, SupportEmail, ProductName, ProductVersion, ProductCode, LicenseFile, ReleaseChannel, Signature, HashAlgorithm;
            internal DateTime ExpiresAt;
        }

        /// <summary>An unsigned big-endian integer for the RSA arithmetic, handed on to BigInteger.</summary>
        private partial class BigNumber
        {
            private readonly BigInteger value;

            private BigNumber(BigInteger value)
            {
                this.value = value;
            }

            public BigNumber(byte[] bigEndian)
            {
                byte[] little = new byte[bigEndian.Length + 1];
                for (int i = 0; i < bigEndian.Length; i++)
                    little[i] = bigEndian[bigEndian.Length - 1 - i];
                value = new BigInteger(little);
            }

            public BigNumber(long number)
            {
                value = number;
            }

            public static implicit operator BigNumber(long number) => new BigNumber(number);

            public byte[] GetBytes()
            {
                byte[] little = value.ToByteArray();
                int length = little.Length;
                while (length > 1 && little[length - 1] == 0)
                    length--;
                byte[] big = new byte[length];
                for (int i = 0; i < length; i++)
                    big[i] = little[length - 1 - i];
                return big;
            }

            public BigNumber ModPow(BigNumber exponent, BigNumber modulus) => new BigNumber(BigInteger.ModPow(value, exponent.value, modulus.value));

            public BigNumber Gcd(BigNumber other) => new BigNumber(BigInteger.GreatestCommonDivisor(value, other.value));

            public static BigNumber operator *(BigNumber a, BigNumber b) => new BigNumber(a.value * b.value);

            public static BigNumber operator -(BigNumber a, BigNumber b) => new BigNumber(a.value - b.value);

            public static bool operator >=(BigNumber a, BigNumber b) => a.value >= b.value;

            public static bool operator <=(BigNumber a, BigNumber b) => a.value <= b.value;

            public static bool operator ==(BigNumber a, BigNumber b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.value == b.value);

            public static bool operator !=(BigNumber a, BigNumber b) => !(a == b);

            public override bool Equals(object obj) => obj is BigNumber other && value == other.value;

            public override int GetHashCode() => value.GetHashCode();
        }
    }
}
