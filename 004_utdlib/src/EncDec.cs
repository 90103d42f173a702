/*
 * Encrypts text into Base64 with Rijndael and decrypts it back. Both directions share Transform,
 * which derives the key and IV from the given password and a fixed salt. Encrypt and Decrypt only
 * convert between text, UTF-8 bytes and Base64 around that call. Decrypt turns any failure into an
 * empty string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace utdlib
{
    /// <summary>
    /// Encrypts the stored passwords with a key derived from a text, such as the Windows user
    /// name. An empty value, or one that doesn't decrypt with the key, gives an empty value.
    /// </summary>
    public class EncDec
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Almevik.com");

        public static string Encrypt(string clearText, string password)
        {
            if (string.IsNullOrEmpty(clearText))
            {
                return string.Empty;
            }

            byte[] clearBytes = Encoding.UTF8.GetBytes(clearText);
            return Convert.ToBase64String(Transform(clearBytes, password, true));
        }

        public static string Decrypt(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            try
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(Transform(cipherBytes, password, false));
            }
            catch (Exception)
            {
                // Bad Base64 and a key that fails on the padding both end here, so a caller can't
                // tell a wrong password from a corrupt value.
                return string.Empty;
            }
        }

        private static byte[] Transform(byte[] data, string password, bool encrypt)
        {
            // PBKDF2 with 1000 rounds over the fixed salt: one password always yields the same key
            // and IV, so a stored value decrypts only with the password it was made with.
            Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password ?? string.Empty, Salt, 1000);
            using (Rijndael alg = Rijndael.Create())
            {
                // The key is bytes 0–31 of the derived stream and the IV is bytes 32–47; swapping
                // these two lines would make every stored value undecryptable.
                alg.Key = pdb.GetBytes(32);
                alg.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    ICryptoTransform transform = encrypt ? alg.CreateEncryptor() : alg.CreateDecryptor();
                    using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    {
                        // Disposing the CryptoStream writes the final padded block, so ToArray
                        // must come after it; for example "abc" is 3 bytes, padded to 16, which
                        // gives 24 Base64 characters.
                        cs.Write(data, 0, data.Length);
                    }
                    return ms.ToArray();
                }
            }
        }
    }
}
