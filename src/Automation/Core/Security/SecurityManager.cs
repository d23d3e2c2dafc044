namespace Automation.Core.Security {
	using System;
	using System.Security.Cryptography;
	using System.Text;
	using Shared;
	#pragma warning disable
	public class SecurityManager {
		private static byte[] desKey = Encoding.ASCII.GetBytes("CHANGEME");
		internal static string LastError = "";
		
		public static string Encrypt(string plainText) {
			try {
				byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				provider.Key = desKey;
				provider.Mode = CipherMode.ECB;
				provider.Padding = PaddingMode.PKCS7;
				ICryptoTransform transform = provider.CreateEncryptor();
				byte[] result = transform.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
				provider.Clear();
				LastError = "";
				return Convert.ToBase64String(result, 0, result.Length);
			} catch (Exception ex) {
				Common.Log("SecurityManager::Encrypt _ Error in encrypt : " + ex.Message);
				LastError = ex.Message;
			}
			return "";
		}
		
		public static string Decrypt(string cipherText) {
			try {
				byte[] cipherBytes = Convert.FromBase64String(cipherText);
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				provider.Key = desKey;
				provider.Mode = CipherMode.ECB;
				provider.Padding = PaddingMode.PKCS7;
				ICryptoTransform transform = provider.CreateDecryptor();
				byte[] result = transform.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
				provider.Clear();
				LastError = "";
				return Encoding.UTF8.GetString(result);
			} catch (Exception ex) {
				Common.Log("SecurityManager::Decrypt _ Error in decrypt : " + ex.Message);
				LastError = ex.Message;
			}
			return "";
		}
	}
}
