using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using BooleanObjects;
using IntelliLock.Licensing;
using Licensing.Formatting;
using Licensing2;
using Xunit;

namespace Automation.Core.Tests
{
    [Collection("Licensed")]
    public class LicenceTests
    {
        [Fact]
        public void WithoutLicenceValidateIsRefusedAndBehindTheCheckItPasses()
        {
            try
            {
                LicensedFixture.Record(false, LicenseStatus.NotChecked);
                Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(BooleanObject)));
                Assert.Equal(LicenseStatus.LicenseFileNotFound, AssemblyKeyLicenseProvider.RecordedStatus);
                Assert.True(StringLookup.StringTable.en4NfTveM(108));
            }
            finally
            {
                LicensedFixture.Record(true, LicenseStatus.Licensed);
            }
            Assert.NotNull(LicenseManager.Validate(typeof(BooleanObject), null));
            Assert.False(StringLookup.StringTable.en4NfTveM(108));
        }

        [Fact]
        public void TamperCheckedClassRefusesToLoadInARebuild()
        {
            Assert.Throws<TypeInitializationException>(() => new Automation.Values.IntegerObject());
        }

        [Fact]
        public void HardwareKeyIsStableDigitsAndDependsOnTheSwitches()
        {
            string all = LicenseStringBuilder.Build(true, true, true, true, true, true);
            string none = LicenseStringBuilder.Build(false, false, false, false, false, false);
            Assert.Equal(all, LicenseStringBuilder.Build(true, true, true, true, true, true));
            Assert.Equal(none, AssemblyKeyLicenseProvider.e5JhDWCa2(false, false, false, false, false, false));
            Assert.NotEqual(all, none);
            Assert.NotEqual(none, LicenseStringBuilder.Build(false, false, false, false, false, true));
            foreach (string key in new[] { all, none })
            {
                Assert.InRange(key.Length, 12, 36);
                Assert.All(key.ToCharArray(), c => Assert.True(char.IsDigit(c)));
            }
        }

        [Fact]
        public void PaddedRsaSignsVerifiesAndEncryptsLikeTheFrameworkRsa()
        {
            using (RSACryptoServiceProvider framework = new RSACryptoServiceProvider(1024))
            {
                AssemblyKeyLicenseProvider.PaddedRsa rsa = new AssemblyKeyLicenseProvider.PaddedRsa(1024);
                rsa.ImportParameters(framework.ExportParameters(true));
                Assert.True(rsa.CheckKeyConsistency());
                byte[] data = Encoding.UTF8.GetBytes("licence text");

                byte[] signature = rsa.SignMessage(data, new SHA1CryptoServiceProvider());
                Assert.True(framework.VerifyData(data, new SHA1CryptoServiceProvider(), signature));
                Assert.True(rsa.VerifyMessage(data, new SHA1CryptoServiceProvider(), signature));
                signature[10] ^= 1;
                Assert.False(rsa.VerifyMessage(data, new SHA1CryptoServiceProvider(), signature));
                Assert.True(rsa.VerifyMessage(data, new MD5CryptoServiceProvider(), rsa.SignMessage(data, new MD5CryptoServiceProvider())));

                byte[] cipher = rsa.EncryptPkcs1(data, false);
                Assert.Equal(data, rsa.DecryptPkcs1(cipher, false));
                Assert.Equal(data, framework.Decrypt(cipher, false));
                Assert.Equal(data, rsa.DecryptPkcs1(framework.Encrypt(data, false), false));
                Assert.Throws<ArgumentException>(() => rsa.EncryptPkcs1(data, true));
            }
        }

        [Fact]
        public void ParseLicenseReadsTheLaidOutBytesAndRejectsGarbage()
        {
            Type validatorType = typeof(AssemblyKeyLicenseProvider).GetNestedType("KeyValidator", BindingFlags.NonPublic);
            object validator = Activator.CreateInstance(validatorType, true);
            MethodInfo parse = validatorType.GetMethod("ParseLicense", BindingFlags.NonPublic | BindingFlags.Instance);

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            byte[] header = { 1, 2, 3 };
            writer.Write(header.Length);
            writer.Write(header);
            writer.Write(Encoding.Unicode.GetBytes("|"));
            Assert.True((bool)parse.Invoke(validator, new object[] { stream.ToArray() }));
            // The key names are hidden strings (empty): the empty key is the first one the method knows.
            Assert.True((bool)validatorType.GetField("AllowOffline", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(validator));

            Assert.False((bool)parse.Invoke(validator, new object[] { new byte[] { 9, 9 } }));
        }
    }
}
