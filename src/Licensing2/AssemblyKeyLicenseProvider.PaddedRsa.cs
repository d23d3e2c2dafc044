/*
 * Implements RSA with PKCS#1 v1.5 style block padding on top of BigNumber arithmetic, alongside
 * three nested structs that describe a fixed native memory layout. A key enters through
 * FromXmlString or ImportParameters, which fill the BigNumber fields that every later operation
 * reads. RawEncrypt (public exponent) and RawDecrypt (private exponent) are the only two modular
 * exponentiation steps: EncryptPkcs1 and VerifyPkcs1 go through RawEncrypt, while DecryptPkcs1 and
 * SignPkcs1 go through RawDecrypt. Both primitives demand inputs of exactly keySizeBytes bytes and
 * return outputs of that same length. Dispose clears the key, after which both primitives throw.
 */
using System.ComponentModel;
using System.Security.Cryptography;

namespace Licensing2
{
    internal partial class AssemblyKeyLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Structs default to sequential layout, so field order and the inline buffer sizes fix the
        /// native layout; reordering fields or changing a SizeConst shifts every later offset. The
        /// nint fields are pointer-sized, so the total size differs between 32-bit and 64-bit
        /// processes.
        /// </summary>
        internal struct NativeEntry
        {
            public nint Handle;
            public int Kind;
            /// <summary>
            /// Marshalled as a 260-character buffer held inline in the struct, not as a pointer;
            /// longer strings are truncated when marshalled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string Path;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 132)]
            public string Description;
            public uint Attributes;
            /// <summary>
            /// Marshalled as exactly 8 inline bytes, so the managed array needs 8 elements when the
            /// struct is passed to native code.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Tag;
            public int Size;
            public uint Flags;
            public uint Checksum;
            public nint Context;
            /// <summary>
            /// Each NativeCipherInfo is embedded by value, so its two 16-character NativeName
            /// buffers and its other fields are part of this struct's size.
            /// </summary>
            public NativeCipherInfo Primary;
            public NativeCipherInfo Secondary;
            public NativeCipherInfo Tertiary;
            /// <summary>
            /// With default interop marshalling a bool field becomes a 4-byte Win32 BOOL, not a
            /// single byte.
            /// </summary>
            public bool IsLoaded;
            public NativeCipherInfo Lower;
            public NativeCipherInfo Upper;
            public int Width;
            public int Height;
        }

        internal struct NativeCipherInfo
        {
            public nint Handle;
            public NativeName Head;
            public NativeName Tail;
            public int Length;
        }

        internal struct NativeName
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Text;
        }

        internal class PaddedRsa : RSA
        {
            /// <summary>
            /// SignPkcs1 writes these values into the signature block as a byte, and VerifyPkcs1
            /// compares that byte against them, so changing a number breaks verification of
            /// existing signatures.
            /// </summary>
            public enum SignatureHashKind
            {
                None = 0,
                Sha1 = 1,
                Md2 = 2,
                Md4 = 4,
                Md5 = 5
            }

            private const int signPadding = 1;
            private const int encryptPadding = 2;
            /// <summary>
            /// Prefix of 18 bytes placed before a 16-byte digest, giving the 34-byte tail that
            /// SignPkcs1 and VerifyPkcs1 size their padding around; the MD2, MD4 and MD5 kinds all
            /// share it.
            /// </summary>
            private static byte[] md5DigestInfo = new byte[] { 48, 32, 48, 12, 6, 8, 42, 134, 72, 134, 247, 13, 2, 0, 5, 0, 4, 16 };
            /// <summary>
            /// Prefix of 15 bytes placed before a 20-byte SHA-1 digest, giving a 35-byte tail.
            /// </summary>
            private static byte[] sha1DigestInfo = new byte[] { 48, 33, 48, 9, 6, 5, 43, 14, 3, 2, 26, 5, 0, 4, 20 };
            /// <summary>
            /// Length that every raw input and output block must have; KeySize reports it times 8.
            /// </summary>
            private int keySizeBytes;
            /// <summary>
            /// Key components stay null until a key is imported; for a public-only key the six
            /// private components remain null.
            /// </summary>
            private BigNumber modulus;
            private BigNumber exponent;
            private BigNumber primeP;
            private BigNumber primeQ;
            private BigNumber dpExponent;
            private BigNumber dqExponent;
            private BigNumber inverseQ;
            private BigNumber privateExponent;
            public PaddedRsa()
            {
                keySizeBytes = 256;
            }

            /// <summary>
            /// Integer division drops any remainder: 1024 gives 128 bytes, while 1020 gives 127.
            /// </summary>
            public PaddedRsa(int keySize)
            {
                keySizeBytes = keySize / 8;
            }

            public override void FromXmlString(string xmlString)
            {
                System.IO.StringReader stringReader = new System.IO.StringReader(xmlString);
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stringReader);
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                BigNumber empty = null;
                // All components are reset first, so any element missing from the XML leaves its
                // component null rather than keeping a value from an earlier key.
                privateExponent = modulus = exponent = primeP = primeQ = dpExponent = dqExponent = inverseQ = empty;
                while (true)
                {
                    // MoveToContent skips whitespace, comments and processing instructions;
                    // reaching the end of input yields None and ends the parse.
                    switch (reader.MoveToContent())
                    {
                        case System.Xml.XmlNodeType.None:
                            return;
                        case System.Xml.XmlNodeType.Element:
                            string name = reader.Name;
                            // Names match case-insensitively and in full, so "DP" never matches
                            // the "D" check even though "D" is tried last.
                            if (ReadBigNumber(reader, name, "Modulus", ref modulus))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "Exponent", ref exponent))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "P", ref primeP))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "Q", ref primeQ))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "DP", ref dpExponent))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "DQ", ref dqExponent))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "InverseQ", ref inverseQ))
                            {
                                continue;
                            }

                            if (ReadBigNumber(reader, name, "D", ref privateExponent))
                            {
                                continue;
                            }

                            // Elements with unmatched names, such as an enclosing key element, are
                            // consumed by ReadString so the loop can move on.
                            reader.ReadString();
                            continue;
                        case System.Xml.XmlNodeType.EndElement:
                            reader.ReadEndElement();
                            continue;
                        default:
                            // Any other content node, such as text outside a recognised element,
                            // rejects the whole document.
                            throw new System.ArgumentException();
                    }
                }
            }

            /// <summary>
            /// Modulus and Exponent are always wrapped, so both must be present; each private
            /// component is kept only when supplied, leaving it null otherwise.
            /// </summary>
            public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
            {
                modulus = new BigNumber(parameters.Modulus);
                exponent = new BigNumber(parameters.Exponent);
                primeP = !object.ReferenceEquals(parameters.P, null) ? new BigNumber(parameters.P) : null;
                primeQ = !object.ReferenceEquals(parameters.Q, null) ? new BigNumber(parameters.Q) : null;
                dpExponent = !object.ReferenceEquals(parameters.DP, null) ? new BigNumber(parameters.DP) : null;
                dqExponent = !object.ReferenceEquals(parameters.DQ, null) ? new BigNumber(parameters.DQ) : null;
                inverseQ = !object.ReferenceEquals(parameters.InverseQ, null) ? new BigNumber(parameters.InverseQ) : null;
                privateExponent = !object.ReferenceEquals(parameters.D, null) ? new BigNumber(parameters.D) : null;
            }

            /// <summary>
            /// Requesting private parameters requires a full private key to have been imported,
            /// because each private component is read unconditionally.
            /// </summary>
            public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
            {
                System.Security.Cryptography.RSAParameters parameters;
                parameters = default(System.Security.Cryptography.RSAParameters);
                parameters.Modulus = modulus.GetBytes();
                parameters.Exponent = exponent.GetBytes();
                if (includePrivateParameters)
                {
                    parameters.P = primeP.GetBytes();
                    parameters.Q = primeQ.GetBytes();
                    parameters.DP = dpExponent.GetBytes();
                    parameters.DQ = dqExponent.GetBytes();
                    parameters.InverseQ = inverseQ.GetBytes();
                    parameters.D = privateExponent.GetBytes();
                }

                return parameters;
            }

            /// <summary>
            /// Public-key operation, used for encryption and for recovering the padded block during
            /// verification. Inputs must be exactly keySizeBytes long and numerically below the
            /// modulus.
            /// </summary>
            public byte[] RawEncrypt(byte[] data)
            {
                if (data.Length != keySizeBytes)
                    throw new System.ArgumentException("Data");

                if (object.ReferenceEquals(modulus, null))
                    throw new System.ArgumentException("Public key missing");

                BigNumber value = new BigNumber(data);
                if (value >= modulus)
                    throw new System.ArgumentException("Too much data");

                value = value.ModPow(exponent, modulus);
                byte[] result = value.GetBytes();
                // Left-pads with zeros whenever the number's bytes are shorter than keySizeBytes,
                // so callers can index the block from a fixed position 0.
                return PadLeft(result, keySizeBytes);
            }

            /// <summary>
            /// Private-key operation, used for decryption and for producing signatures. It applies
            /// the same length and range checks as RawEncrypt, but requires the private exponent.
            /// </summary>
            public byte[] RawDecrypt(byte[] data)
            {
                if (data.Length != keySizeBytes)
                    throw new System.ArgumentException("Data length wrong");

                if (object.ReferenceEquals(privateExponent, null))
                    throw new System.ArgumentException("Private key missing");

                BigNumber value = new BigNumber(data);
                if (value >= modulus)
                    throw new System.ArgumentException("Hig number");

                value = value.ModPow(privateExponent, modulus);
                byte[] result = value.GetBytes();
                return PadLeft(result, keySizeBytes);
            }

            /// <summary>
            /// Checks that n equals p·q and that e is coprime to (p−1)(q−1); the private exponent
            /// is not examined. For example, p=61, q=53 gives n=3233 and 3120: e=17 passes, while
            /// e=3 fails because gcd(3, 3120)=3. Both primes must be set.
            /// </summary>
            public bool CheckKeyConsistency()
            {
                BigNumber product = primeP * primeQ;
                if (product != modulus)
                    return false;

                BigNumber pMinusOne = primeP - (BigNumber)1;
                BigNumber qMinusOne = primeQ - (BigNumber)1;
                BigNumber phi = pMinusOne * qMinusOne;
                BigNumber divisor = exponent.Gcd(phi);
                if (divisor != 1u)
                    return false;

                return true;
            }

            public byte[] EncryptPkcs1(byte[] data, bool useOaep)
            {
                if (useOaep)
                    throw new System.ArgumentException("Not support for OAEP padding");

                int dataLength = data.Length;
                // Layout is 0x00, 0x02, padding, 0x00, data, and at least 8 padding bytes are
                // required. With keySizeBytes 256 and 32 data bytes, padding is 256−3−32=221; the
                // largest allowed message is 245 bytes.
                int paddingLength = keySizeBytes - 3 - dataLength;
                if (paddingLength < 8)
                    throw new System.ArgumentException("Data");

                byte[] block = new byte[keySizeBytes];
                block[0] = 0;
                block[1] = 2;
                byte[] padding = new byte[paddingLength];
                System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider();
                random.GetBytes(padding);

                for (int i = 0; i < paddingLength; i++)
                {
                    if (padding[i] == 0)
                        padding[i] = (byte)i;

                    if ((byte)i == 0)
                        padding[i] = 1;
                }

                // Padding starts after the two header bytes, and the zero separator follows at
                // index paddingLength+2, so the data ends exactly at the last byte.
                System.Array.Copy(padding, 0, block, 2, paddingLength);
                block[paddingLength + 2] = 0;
                System.Array.Copy(data, 0, block, paddingLength + 3, dataLength);
                return RawEncrypt(block);
            }

            public byte[] DecryptPkcs1(byte[] data, bool useOaep)
            {
                if (useOaep)
                    throw new System.ArgumentException("Not supported for OAEP padding");

                // The block comes back from RawDecrypt at full key length, so its header bytes sit
                // at indexes 0 and 1.
                byte[] block = RawDecrypt(data);
                if (block[0] != 0 || block[1] != 2)
                    throw new System.ArgumentException("Decoding error");

                int blockLength = block.Length;
                // Returns everything after the first zero at or beyond index 2. The scan stops
                // before the last byte, so a result is always at least one byte long; a block
                // whose only zero is its final byte is rejected.
                for (int i = 2; i < blockLength - 1; i++)
                {
                    if (block[i] == 0)
                    {
                        i++;
                        int resultLength = blockLength - i;
                        byte[] result = new byte[resultLength];
                        System.Array.Copy(block, i, result, 0, resultLength);
                        return result;
                    }
                }

                throw new System.ArgumentException("Decoding error");
            }

            /// <summary>
            /// Only the SHA1 and MD5 OIDs from CryptoConfig are recognised, compared
            /// case-insensitively; the MD2, MD4 and None kinds can be reached only by calling
            /// SignPkcs1 or VerifyPkcs1 directly.
            /// </summary>
            public SignatureHashKind HashKindFromName(string hashOid)
            {
                if (string.Compare(hashOid, System.Security.Cryptography.CryptoConfig.MapNameToOID("SHA1"), true) == 0)
                    return SignatureHashKind.Sha1;
                else if (string.Compare(hashOid, System.Security.Cryptography.CryptoConfig.MapNameToOID("MD5"), true) == 0)
                    return SignatureHashKind.Md5;
                else
                    throw new System.ArgumentException("Unsupported hash algorithm: ");
            }

            public byte[] SignHashValue(byte[] hash, string hashOid)
            {
                SignatureHashKind kind = HashKindFromName(hashOid);
                return SignPkcs1(hash, kind);
            }

            /// <summary>
            /// Builds a type-1 block, 0x00, 0x01, 0xFF fill, 0x00, then the prefix and digest, and
            /// signs it with the private key. With 256-byte keys, SHA-1 gets 256−3−35=218 fill
            /// bytes and the MD kinds get 219. Kind None pads the raw hash with no prefix. A value
            /// outside the enum leaves paddingLength at 0 and is rejected as too long.
            /// </summary>
            public byte[] SignPkcs1(byte[] hash, SignatureHashKind kind)
            {
                int hashLength = hash.Length;
                int paddingLength = 0;
                switch (kind)
                {
                    case SignatureHashKind.None:
                        paddingLength = keySizeBytes - 3 - hashLength;
                        break;
                    case SignatureHashKind.Md2:
                    case SignatureHashKind.Md4:
                    case SignatureHashKind.Md5:
                        if (hashLength != 16)
                            throw new System.ArgumentException("Wrong hash data size");

                        paddingLength = keySizeBytes - 3 - 34;
                        break;
                    case SignatureHashKind.Sha1:
                        if (hashLength != 20)
                            throw new System.ArgumentException("Wrong hash data size");

                        paddingLength = keySizeBytes - 3 - 35;
                        break;
                }

                if (paddingLength < 8)
                    throw new System.ArgumentException("Data too long");

                byte[] block = new byte[keySizeBytes];
                block[0] = 0;
                block[1] = 1;
                for (int i = 0; i < paddingLength; i++)
                    block[i + 2] = 0xff;

                block[paddingLength + 2] = 0;
                switch (kind)
                {
                    case SignatureHashKind.None:
                        System.Array.Copy(hash, 0, block, paddingLength + 3, hashLength);
                        break;
                    case SignatureHashKind.Md2:
                    case SignatureHashKind.Md4:
                    case SignatureHashKind.Md5:
                        System.Array.Copy(md5DigestInfo, 0, block, paddingLength + 3, 18);
                        // Overwrites the byte at offset 13 of the copied prefix with the kind
                        // value; VerifyPkcs1 checks that same position.
                        block[paddingLength + 3 + 13] = (byte)kind;
                        System.Array.Copy(hash, 0, block, paddingLength + 3 + 18, hashLength);
                        break;
                    case SignatureHashKind.Sha1:
                        System.Array.Copy(sha1DigestInfo, 0, block, paddingLength + 3, 15);
                        System.Array.Copy(hash, 0, block, paddingLength + 3 + 15, hashLength);
                        break;
                }

                // Signing is the private-key operation, so it uses RawDecrypt.
                return RawDecrypt(block);
            }

            public bool VerifyHashValue(byte[] hash, string hashOid, byte[] signature)
            {
                SignatureHashKind kind = HashKindFromName(hashOid);
                return VerifyPkcs1(hash, signature, kind);
            }

            /// <summary>
            /// Applies the public key to the signature, then requires 0x00 0x01, a run of 0xFF, and
            /// a zero separator. The length of the tail after that separator chooses the layout: 34
            /// bytes for the MD prefix, 35 for SHA-1, or the hash length for kind None. Any other
            /// fill byte, or an unmatched length, returns false instead of throwing.
            /// </summary>
            public bool VerifyPkcs1(byte[] hash, byte[] signature, SignatureHashKind kind)
            {
                int signatureLength = signature.Length;
                // Checked here so that a wrong-length signature returns false instead of causing
                // RawEncrypt to throw.
                if (signatureLength != keySizeBytes)
                    return false;

                byte[] block = RawEncrypt(signature);
                if (block[0] != 0 || block[1] != 1)
                    return false;

                int blockLength = block.Length;
                for (int i = 2; i < blockLength - 1; i++)
                {
                    byte current = block[i];
                    if (current == 0)
                    {
                        i++;
                        int remaining = blockLength - i;
                        if (remaining == 34)
                        {
                            // The kind byte that SignPkcs1 wrote is checked first, then cleared in
                            // the local block before the stored prefix is compared.
                            if (block[i + 13] != (byte)kind)
                                return false;

                            block[i + 13] = 0;
                            if (!MatchBytes(block, i, md5DigestInfo, 0, 18))
                                return false;

                            return MatchBytes(block, i + 18, hash, 0, 16);
                        }
                        else if (remaining == 35 && kind == SignatureHashKind.Sha1)
                        {
                            if (!MatchBytes(block, i, sha1DigestInfo, 0, 15))
                                return false;

                            return MatchBytes(block, i + 15, hash, 0, 20);
                        }
                        else if (remaining == hash.Length && kind == SignatureHashKind.None)
                            return MatchBytes(block, i, hash, 0, remaining);
                        else
                            return false;
                    }
                    else if (current != 255)
                    {
                        break;
                    }
                }

                return false;
            }

            /// <summary>
            /// The hash kind comes from the algorithm object's type, and the digest is computed
            /// here, so callers pass the message itself.
            /// </summary>
            public byte[] SignMessage(byte[] data, System.Security.Cryptography.HashAlgorithm hashAlgorithm)
            {
                SignatureHashKind kind = GetHashKind(hashAlgorithm);
                byte[] hash = hashAlgorithm.ComputeHash(data);
                return SignPkcs1(hash, kind);
            }

            public bool VerifyMessage(byte[] data, System.Security.Cryptography.HashAlgorithm hashAlgorithm, byte[] signature)
            {
                SignatureHashKind kind = GetHashKind(hashAlgorithm);
                byte[] hash = hashAlgorithm.ComputeHash(data);
                return VerifyPkcs1(hash, signature, kind);
            }

            /// <summary>
            /// Raw exponentiation without padding; the input must be exactly keySizeBytes long.
            /// </summary>
            public override byte[] EncryptValue(byte[] rgb) => RawEncrypt(rgb);
            public override byte[] DecryptValue(byte[] rgb) => RawDecrypt(rgb);

            public override string KeyExchangeAlgorithm {
                get => "RSA-PKCS1-KeyEx";
            }
            public override string SignatureAlgorithm {
                get => "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
            }

            /// <summary>
            /// The size is fixed at construction; assigning a new size always throws.
            /// </summary>
            public override int KeySize
            {
                get { return keySizeBytes * 8; }
                set { throw new System.ArgumentException(); }
            }

            /// <summary>
            /// Drops every key reference; later raw operations throw for a missing key.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                BigNumber empty = null;
                privateExponent = modulus = exponent = primeP = primeQ = dpExponent = dqExponent = inverseQ = empty;
            }

            private bool MatchBytes(byte[] source, int sourceOffset, byte[] expected, int expectedOffset, int count)
            {
                for (int i = 0; i < count; i++)
                {
                    if (source[i + sourceOffset] != expected[i + expectedOffset])
                        return false;
                }

                return true;
            }

            /// <summary>
            /// Returns the input itself when it is already long enough. For example, a 255-byte
            /// result with length 256 gets one leading zero.
            /// </summary>
            private byte[] PadLeft(byte[] data, int length)
            {
                int dataLength = data.Length;
                if (dataLength >= length)
                    return data;

                byte[] result = new byte[length];
                int padCount = length - dataLength;
                for (int i = 0; i < padCount; i++)
                    result[i] = 0;

                System.Array.Copy(data, 0, result, padCount, dataLength);
                return result;
            }

            private string ToBase64(BigNumber value)
            {
                byte[] bytes = value.GetBytes();
                return System.Convert.ToBase64String(bytes);
            }

            /// <summary>
            /// Returns false without reading when the name differs, so FromXmlString can try each
            /// name in turn. A matched element's text is decoded from Base64, and invalid text
            /// makes Convert throw.
            /// </summary>
            private bool ReadBigNumber(System.Xml.XmlReader reader, string name, string expectedName, ref BigNumber target)
            {
                if (string.Compare(name, expectedName, true) != 0)
                    return false;

                string text = reader.ReadString();
                byte[] bytes = System.Convert.FromBase64String(text);
                BigNumber value = new BigNumber(bytes);
                target = value;
                return true;
            }

            /// <summary>
            /// Matches on the exact runtime type, so derived types or other implementations of
            /// SHA-1 and MD5 are rejected.
            /// </summary>
            private SignatureHashKind GetHashKind(System.Security.Cryptography.HashAlgorithm hashAlgorithm)
            {
                System.Type type = hashAlgorithm.GetType();
                if (object.ReferenceEquals(type, typeof(System.Security.Cryptography.SHA1CryptoServiceProvider)))
                    return SignatureHashKind.Sha1;
                else if (object.ReferenceEquals(type, typeof(System.Security.Cryptography.MD5CryptoServiceProvider)))
                    return SignatureHashKind.Md5;
                else
                    throw new System.ArgumentException("Unsupported hash algorithm: ");
            }
        }
    }
}
