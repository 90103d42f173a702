/*
 * Checks email address syntax with one of two regular expressions, and splits address lists on
 * commas and semicolons.
 */
using System;
using System.Text.RegularExpressions;

namespace utdlib
{
    public class Email
    {
        public static bool ValidateAddress(string emailAddress, bool strict)
        {
            if (strict)
            {
                // Strict mode anchors the whole string: a dotted or quoted local part, then either
                // a bracketed dotted IPv4 address or a domain ending in a label of at least two
                // letters.
                string expression = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";

                Regex reValidEmail = new Regex(expression);
                bool IsValidEmail = reValidEmail.IsMatch(emailAddress);
                return IsValidEmail;
            }
            else
            {
                string expression = @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
                Regex reValidEmail = new Regex(expression);
                bool IsValidEmail = reValidEmail.IsMatch(emailAddress);
                return IsValidEmail;
            }
        }

        public static string[] ParseMultipleAddress(string multipleAddresses)
        {
            if (!string.IsNullOrEmpty(multipleAddresses))
            {
                string[] addressList = null;
                try
                {
                    // At most 100 entries come back, the last holding any unsplit remainder. Empty
                    // pieces are dropped, but whitespace around addresses is kept.
                    addressList = multipleAddresses.Split(new char[]{',', ';'}, 100, StringSplitOptions.RemoveEmptyEntries);
                }
                catch (Exception)
                {

                }
                return addressList;
            }
            // Null or empty input returns null, not an empty array.
            return null;
        }
    }
}
