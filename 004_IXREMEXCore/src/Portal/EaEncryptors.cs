using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WebApp.Crypt.EaEncryptors
{
    /// <summary>
    /// Decrypts the note fields the database keeps encrypted: Base64 of Rijndael (256-bit key, CBC)
    /// ciphertext, the key derived from a pass phrase by PasswordDeriveBytes (SHA1, 2 iterations)
    /// as 002's Utils.Crypt derives its own. The pass phrases used below (the note type list's
    /// fixed one, a note detail's creator id) are this repository's: the original keys are not in
    /// it. Null or empty text decrypts to "".
    /// </summary>
    public class RijndaelEncryptor
    {
        private const string saltValue = "EaEncryptors";
        private const string initVector = "T3ch-4nyW4r3W1n$";
        private const int keySize = 256;

        private readonly string _passPhrase;

        protected RijndaelEncryptor(string passPhrase)
        {
            _passPhrase = passPhrase;
        }

        public string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return "";

            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            var password = new PasswordDeriveBytes(_passPhrase, Encoding.ASCII.GetBytes(saltValue), "SHA1", 2);
            using (var symAlg = new RijndaelManaged() { Mode = CipherMode.CBC })
            using (var decryptor = symAlg.CreateDecryptor(password.GetBytes(keySize / 8), Encoding.ASCII.GetBytes(initVector)))
            using (var cryptoStream = new CryptoStream(new MemoryStream(cipherBytes), decryptor, CryptoStreamMode.Read))
            using (var reader = new StreamReader(cryptoStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public class NoteTypeEncryptor : RijndaelEncryptor
    {
        public NoteTypeEncryptor() : base("NoteType.PermittedUsers")
        {
        }
    }

    public class NoteDetailEncryptor : RijndaelEncryptor
    {
        public NoteDetailEncryptor(string creatorID) : base(creatorID)
        {
        }
    }
}
