using System;
using System.Security.Cryptography;

namespace XmlConfig
{
    /// <summary>CRC-32 as a HashAlgorithm, computed by System.IO.Hashing; the hash is big-endian.</summary>
    internal sealed class Crc32 : HashAlgorithm
    {
        private readonly System.IO.Hashing.Crc32 crc = new System.IO.Hashing.Crc32();

        public Crc32()
        {
            HashSizeValue = 32;
        }

        public override void Initialize()
        {
            crc.Reset();
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            crc.Append(new ReadOnlySpan<byte>(array, ibStart, cbSize));
        }

        protected override byte[] HashFinal()
        {
            uint value = crc.GetCurrentHashAsUInt32();
            crc.Reset();
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
