using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Util;

namespace Services.PermanentData
{
	/// <summary>
	/// Keeps the game's data in PlayerPrefs, encrypted under a private key: each key is stored as
	/// the MD5 of the key and the private key, each value as AES ciphertext made with the private
	/// key, so the file holds neither in plain text. The private key is drawn on first use and kept
	/// beside the data. A value that cannot be read back reads as the default.
	/// </summary>
	public class EncryptedPlayerPrefs : IStoreDataService
	{
		private const string PRIVATE_KEY = "PrivateKey";

		private string privateKey;

		public int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public int GetInt(string key, int defaultValue)
		{
			int value;
			return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public string GetString(string key)
		{
			return GetString(key, "");
		}

		public string GetString(string key, string defaultValue)
		{
			return Get(key) ?? defaultValue;
		}

		public void SetString(string key, string value)
		{
			Set(key, value);
		}

		public float GetFloat(string key)
		{
			return GetFloat(key, 0f);
		}

		public float GetFloat(string key, float defaultValue)
		{
			float value;
			return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}

		public void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public void Save()
		{
			PlayerPrefs.Save();
		}

		public void Quit()
		{
			PlayerPrefs.Save();
		}

		/// <summary>
		/// Draws a new private key; what was stored under the old one can no longer be read.
		/// </summary>
		public void ResetPrivateKey()
		{
			privateKey = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
			PlayerPrefs.SetString(PRIVATE_KEY, privateKey);
		}

		private string Key
		{
			get
			{
				if (privateKey == null)
				{
					privateKey = PlayerPrefs.GetString(PRIVATE_KEY, null);
					if (privateKey == null) ResetPrivateKey();
				}
				return privateKey;
			}
		}

		private string StoredKey(string key)
		{
			return Md5.Encrypt(key + Key);
		}

		private void Set(string key, string value)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Key));
				byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
				byte[] cipher = aes.EncryptCbc(plain, aes.IV);
				byte[] stored = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo(stored, 0);
				cipher.CopyTo(stored, aes.IV.Length);
				PlayerPrefs.SetString(StoredKey(key), Convert.ToBase64String(stored));
			}
		}

		private string Get(string key)
		{
			string stored = PlayerPrefs.GetString(StoredKey(key), null);
			if (stored == null) return null;
			try
			{
				byte[] bytes = Convert.FromBase64String(stored);
				using (Aes aes = Aes.Create())
				{
					aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Key));
					byte[] iv = new byte[16];
					Array.Copy(bytes, iv, 16);
					byte[] cipher = new byte[bytes.Length - 16];
					Array.Copy(bytes, 16, cipher, 0, cipher.Length);
					return Encoding.UTF8.GetString(aes.DecryptCbc(cipher, iv));
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
