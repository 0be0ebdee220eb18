using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// DES (CBC, PKCS7) over UTF-8 text with Base64 output. The 8-character key gives both the key
/// and the IV bytes, so a key of another length throws.
/// </summary>
public class StringEncryption {

	public static string EncryptDES(string text, string key) {
		using (DES des = CreateDES(key))
		using (ICryptoTransform encryptor = des.CreateEncryptor()) {
			byte[] input = Encoding.UTF8.GetBytes(text);
			return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
		}
	}

	public static string DecryptDES(string text, string key) {
		using (DES des = CreateDES(key))
		using (ICryptoTransform decryptor = des.CreateDecryptor()) {
			byte[] input = Convert.FromBase64String(text);
			return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
		}
	}

	private static DES CreateDES(string key) {
		byte[] keyBytes = Encoding.UTF8.GetBytes(key);
		DES des = DES.Create();
		des.Key = keyBytes;
		des.IV = keyBytes;
		des.Mode = CipherMode.CBC;
		des.Padding = PaddingMode.PKCS7;
		return des;
	}
}
