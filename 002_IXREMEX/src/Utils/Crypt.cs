/*
 * Holds two separate decoders. Decrypt takes a Base64 payload and a Base64 RSA signature joined by
 * DELIM and verifies the signature over the payload with the embedded public key and SHA1. Only
 * then does it decrypt the payload with Rijndael in CBC mode under a key derived from constant
 * settings; a failed verification yields an empty string. Tools.SimpleCrypt is a symmetric
 * byte-wise XOR chain, which the password code calls with type 1 and the upper-cased user ID as
 * key. UnMangle produces the built-in key for the two-argument overload.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Utils
{
	public static class Crypt
	{
		private const string DELIM = "~/||";

		private const string RSA_PUBLIC_KEY = "<RSAKeyValue><Modulus>vcH8AVUQGom6YzF33zUcJP3HiOrUrazgOZ+OPoojhpxjrZCsUEiEFs8CbgKaeMxvwFE0Y2wlDThp/pMTpgrRss9qH7dKPzLllxt7jx0v+1cOy29OBm349bgJWvv0tckfv9is7I+LsvEzgIk5ppwZILQW96TXP57iiLC1bSyYbf0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

		private const string passPhrase = "<PASSPHRASE>";
		private const string saltValue = "<SALT>";
		private const string hashAlgorithm = "SHA1";
		private const int passwordIterations = 2;
		private const string initVector = "T3ch-4nyW4r3W1n$";
		private const int keySize = 256;

		public static string Decrypt(string sCipherText)
		{
			string sResult = "";
			// DELIM is 4 characters long, hence the +4. Without DELIM, LastIndexOf gives -1 and
			// the payload Substring(0, -1) throws ArgumentOutOfRangeException.
			byte[] bCipherText = Convert.FromBase64String(sCipherText.Substring(sCipherText.LastIndexOf(DELIM) + 4));
			byte[] bPayload = Convert.FromBase64String(sCipherText.Substring(0, sCipherText.LastIndexOf(DELIM)));

			CspParameters csp   = new CspParameters() { Flags = CspProviderFlags.UseMachineKeyStore };
			var rsa             = new RSACryptoServiceProvider(csp);
			rsa.FromXmlString(RSA_PUBLIC_KEY);
			bool verified = rsa.VerifyData(bPayload, new SHA1CryptoServiceProvider(), bCipherText);

			if (verified)
			{
				byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
				byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);

				// The 256-bit key is derived with SHA1 over 2 iterations; the IV bytes must be 16
				// long to fit Rijndael's default 128-bit block.
				var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

				var symAlg = new RijndaelManaged() { Mode = CipherMode.CBC,  };

				var keyBytes = password.GetBytes(keySize / 8);
				var decryptor = symAlg.CreateDecryptor(keyBytes, initVectorBytes);

				var memStream = new MemoryStream(bPayload);
				var cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);
				// CBC padding keeps the plaintext no longer than the payload, so this buffer can
				// hold it; only the bytes read are decoded as ASCII.
				byte[] rawText = new byte[bPayload.Length];
				int plainTextLength = cryptoStream.Read(rawText, 0, rawText.Length);
				memStream.Close();
				cryptoStream.Close();
				sResult = Encoding.ASCII.GetString(rawText, 0, plainTextLength);
			}

			return sResult;
		}

		public class Tools
		{
			private const string EXECPWDKY = "executivepwd",
								 RDPWDKY = "readonlypwd",
								 COEXECUSER = "coexecutive";

			private const string TOOL = "ÅäòÞòt\u00A0ÆáÜ§è\u00A0ÞðÊî@ôÐå@óàåÆéÌéÊä@æÒìÊ.";

			/// <summary>
			/// Type written to the EncType column; nonzero types exchange text as Base64.
			/// </summary>
			public const int CurrentEncType = 1;

			/// <summary>
			/// Undoes a two-way packing: '.' (46) is kept, characters at even indexes keep their
			/// low 7 bits, and those at odd indexes are first shifted right one bit. For example,
			/// value 200 gives 72 at index 0 and 100 at index 1.
			/// </summary>
			public static string UnMangle(string sMangled)
			{
				int N = sMangled.Length;
				char[] cMangled = sMangled.ToCharArray();
				char[] cResult = new char[N];
				
				for (int i = 0; i < N; i++)
				{
					if (cMangled[i] != 46)
					{
						if ((i + 1) % 2 == 1)
							cResult[i] = (char)(cMangled[i] & 127);
						else
							cResult[i] = (char)((cMangled[i] >> 1) & 127);
					}
					else
						cResult[i] = cMangled[i];
				}

				return new string(cResult);
			}

			public static string SimpleCrypt(string sTextValue, bool bEncrypting)
			{
				return Tools.SimpleCrypt(Tools.CurrentEncType, sTextValue, UnMangle(TOOL), bEncrypting);
			}

			// internal version of the above function that permits specification 
			// of "EncType"... internal use only!
			public static string SimpleCrypt(int iEncType, string sTextValue, string sKeyValue, bool bEncrypting)
			{
				// Output byte i is input ^ key[i mod key length] ^ chain ^ round((i+1)/3) mod 255.
				// The chain starts at 42 and then holds the previous plaintext byte in both
				// directions, so the same call with bEncrypting flipped reverses it. For i = 0 the
				// last term is round(1/3) = 0; for i = 4 it is round(5/3) = 2. An empty key throws
				// IndexOutOfRangeException on the first byte.
				int i;
				short b1, b3, b4, b6, n1, n7;
				float n5;
				byte[] bKey = Encoding.ASCII.GetBytes(sKeyValue);
				byte[] bText = null;
				// Sized to the input string. When decrypting Base64 the decoded text is shorter,
				// e.g. 8 characters decode to 6 bytes, and the two spare zero bytes are removed
				// with the other NULs at the end.
				byte[] bResult = new byte[sTextValue.Length];

				if (iEncType != 0 && !bEncrypting)
				{
					// old encrypt types will pass the text as clear text...
					// new encrypt types will store their info as a base64 string...
					bText = Convert.FromBase64String(sTextValue);
				}
				else
				{
					// Type 0 text, and any text being encrypted, is read as ASCII, so characters
					// above 127 become '?'.
					bText = Encoding.ASCII.GetBytes(sTextValue);
				}

				b1 = 42;
				n7 = 0;
				b6 = (short)sKeyValue.Length;

				for (i = 0; i < bText.Length; i++)
				{
					b3 = bText[i];
					b4 = bKey[n7];
					n5 = i + 1;
					n1 = (short)(b3 ^ b4 ^ b1 ^ (short)(Math.Round(n5 / 3f) % 255d));
					bResult[i] = (byte)(n1);

					if (bEncrypting)
						b1 = b3;
					else
						b1 = n1;

					n7++;
					if (n7 == b6)
						n7 = 0;
				}

				// Type 0 returns raw characters; other types return Base64.
				if (iEncType != 0 & bEncrypting)
				{
					// old encrypt types will pass back the text as clear text...
					// new encrypt types will store their info as a base64 string...
					return Convert.ToBase64String(bResult);
				}
				else
				{
					string stmp = Encoding.ASCII.GetString(bResult);
					return stmp.Replace("\0", "");
				}
			}
		}
	}
}
