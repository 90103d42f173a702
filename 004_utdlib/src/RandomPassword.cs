using System.Security.Cryptography;
using System.Text;

namespace utdlib
{
    /// <summary>
    /// Generates passwords of letters and digits only, so they pass Utility.ValidatePassword (no
    /// space or comma).
    /// </summary>
    public class RandomPassword
    {
        private const string PasswordChars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        public static string Generate(int length)
        {
            byte[] randomBytes = new byte[length];
            new RNGCryptoServiceProvider().GetBytes(randomBytes);

            StringBuilder password = new StringBuilder(length);
            foreach (byte b in randomBytes)
            {
                password.Append(PasswordChars[b % PasswordChars.Length]);
            }
            return password.ToString();
        }
    }
}
