// Stand-in for Docuverse.Identicon (not served by NuGet): only the member that utdlib calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Docuverse.Identicon
{
    public static class IdenticonUtil
    {
        /// <summary>
        /// The identicon code of a text: the first four bytes of its SHA-1 hash, so the same text
        /// always gives the same icon.
        /// </summary>
        public static int Code(string text)
        {
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(text));
            return BitConverter.ToInt32(hash, 0);
        }
    }
}
