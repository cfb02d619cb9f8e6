using System;
using System.Security.Cryptography;
using System.Text;
using lib.info;

namespace lib.connection
{
	/// <summary>
	/// Encrypts a value that the client hands to a web page of the back end (the web statement's
	/// account token): AES with the key of the setting EncryptionKey, the random IV put in front of
	/// the cipher text, all in Base64.
	/// </summary>
	public class EncryptionHelper
	{
		public static string Encrypt(string a_text)
		{
			using (Aes l_aes = Aes.Create())
			using (SHA256 l_sha = SHA256.Create())
			{
				string l_key = ClientInfo.getSetting("EncryptionKey");
				l_aes.Key = l_sha.ComputeHash(Encoding.UTF8.GetBytes(l_key == null ? "" : l_key));
				l_aes.GenerateIV();
				byte[] l_plain = Encoding.UTF8.GetBytes(a_text);
				using (ICryptoTransform l_encryptor = l_aes.CreateEncryptor())
				{
					byte[] l_cipher = l_encryptor.TransformFinalBlock(l_plain, 0, l_plain.Length);
					byte[] l_result = new byte[l_aes.IV.Length + l_cipher.Length];
					Buffer.BlockCopy(l_aes.IV, 0, l_result, 0, l_aes.IV.Length);
					Buffer.BlockCopy(l_cipher, 0, l_result, l_aes.IV.Length, l_cipher.Length);
					return Convert.ToBase64String(l_result);
				}
			}
		}
	}
}
