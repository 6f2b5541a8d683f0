/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the lowercase hex digest; despite the
 * name Encrypt, the result cannot be reversed.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Util
{
	public static class Md5
	{
		static private MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		static private UTF8Encoding ue = new UTF8Encoding();
		static StringBuilder builder = new StringBuilder(null, BytesBufferSize);
		const int BytesBufferSize = 1000000;

		private static byte[] ComputeHash(byte[] bytes)
		{
			return md5.ComputeHash(bytes);
		}

		public static string Encrypt(string strToEncrypt)
		{
			byte[] bytes = ue.GetBytes(strToEncrypt);
			byte[] hashBytes = ComputeHash(bytes);
			
			// The builder is shared across calls, so it is emptied before each digest.
			builder.Length = 0;	
			for (int i = 0; i < hashBytes.Length; i++)
			{
				// Base-16 conversion drops leading zeros, so byte 10 gives "a" and the pad makes
				// it "0a".
				builder.Append(Convert.ToString(hashBytes[i], 16).PadLeft(2, '0'));	
			}

			string hashString = builder.ToString();
			return hashString.PadLeft(32, '0');
		}
	}
}
