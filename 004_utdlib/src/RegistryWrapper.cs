/*
 * Reads and writes string values under HKLM\SOFTWARE, then the subkey named by
 * RegistryApplicationRootKey, then Settings, opening the path one subkey at a time in both
 * methods. Any exception, including a key missing along the path, is caught and ignored, so
 * GetValue then returns string.Empty and SetValue changes nothing. Each key opened is closed in
 * finally, innermost first.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace utdlib
{
    internal class RegistryWrapper
    {
        internal static string GetValue(string name)
        {
            string rt = string.Empty;
            RegistryKey key = null;
            RegistryKey almevikKey = null;
            RegistryKey softwreKey = null;
            try
            {
                softwreKey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                almevikKey = softwreKey.OpenSubKey(Constants.RegistryApplicationRootKey);
                key = almevikKey.OpenSubKey("Settings");
                // Returns null when the value is absent; a non-string value makes the cast throw,
                // and rt stays string.Empty.
                rt = (string)key.GetValue(name);

            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                if (almevikKey != null)
                {
                    almevikKey.Close();
                }
                if (softwreKey != null)
                {
                    softwreKey.Close();
                }
            }
            return rt;

        }

        internal static void SetValue(string name, string value)
        {
            RegistryKey key = null;
            RegistryKey almevikKey = null;
            RegistryKey softwreKey = null;
            try
            {
                softwreKey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                almevikKey = softwreKey.OpenSubKey(Constants.RegistryApplicationRootKey);
                // Only the innermost key is opened writable; the parent handles are read-only and
                // serve just to reach it.
                key = almevikKey.OpenSubKey("Settings", true);
                key.SetValue(name, value, RegistryValueKind.String);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
                if (almevikKey != null)
                {
                    almevikKey.Close();
                }
                if (softwreKey != null)
                {
                    softwreKey.Close();
                }
            }
        }
    }
}
