// Stand-in for the maker's library (EZMetrology): AES encryption of byte arrays with a shared secret. The key is derived
// from the secret with PBKDF2 (SHA-256) and a random salt; the output is salt, IV and the CBC/PKCS7 cipher text.
using System.Security.Cryptography;

namespace EZMetrology.EZAnything.Data
{
	public static class Crypto
	{
		const int SaltSize = 16;
		const int Iterations = 10000;

		public static byte[] EncryptBytesAES(byte[] data, string secret)
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			if (string.IsNullOrEmpty(secret)) throw new ArgumentNullException(nameof(secret));
			var salt = RandomNumberGenerator.GetBytes(SaltSize);
			using var aes = Aes.Create();
			aes.Key = DeriveKey(secret, salt, aes.KeySize / 8);
			aes.GenerateIV();
			var cipher = aes.EncryptCbc(data, aes.IV, PaddingMode.PKCS7);
			var result = new byte[SaltSize + aes.IV.Length + cipher.Length];
			Buffer.BlockCopy(salt, 0, result, 0, SaltSize);
			Buffer.BlockCopy(aes.IV, 0, result, SaltSize, aes.IV.Length);
			Buffer.BlockCopy(cipher, 0, result, SaltSize + aes.IV.Length, cipher.Length);
			return result;
		}

		public static byte[] DecryptBytesAES(byte[] data, string secret)
		{
			if (data == null) throw new ArgumentNullException(nameof(data));
			if (string.IsNullOrEmpty(secret)) throw new ArgumentNullException(nameof(secret));
			using var aes = Aes.Create();
			int ivSize = aes.BlockSize / 8;
			if (data.Length < SaltSize + ivSize) throw new CryptographicException("The data is too short to hold salt and IV.");
			var salt = data.AsSpan(0, SaltSize).ToArray();
			var iv = data.AsSpan(SaltSize, ivSize).ToArray();
			aes.Key = DeriveKey(secret, salt, aes.KeySize / 8);
			return aes.DecryptCbc(data.AsSpan(SaltSize + ivSize), iv, PaddingMode.PKCS7);
		}

		static byte[] DeriveKey(string secret, byte[] salt, int size) =>
			Rfc2898DeriveBytes.Pbkdf2(secret, salt, Iterations, HashAlgorithmName.SHA256, size);
	}
}
