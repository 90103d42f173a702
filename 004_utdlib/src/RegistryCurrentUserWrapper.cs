/*
 * Stores the application's settings as string values in the Settings subkey of the vendor key
 * under HKCU SOFTWARE. Init must run first: it creates the keys, fills defaults for missing values
 * and, when the vendor key was just created, copies two values from RegistryWrapper.
 * GetValue(name) and SetValue only open existing keys, so before Init they fail silently,
 * returning an empty string or writing nothing. Delete removes the Settings subkey tree, after
 * which Init recreates it with defaults.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace utdlib
{
    /// <summary>
    /// Reads and writes string settings in the Settings subkey of the vendor key under
    /// HKCU\SOFTWARE. Every method here swallows registry errors. The methods run one at a time,
    /// since utdman's workers read the settings at once and Mono's registry is not thread-safe.
    /// </summary>
    public class RegistryCurrentUserWrapper
    {
        /// <summary>
        /// Synchronized on a static method locks on the type, so all five methods exclude one
        /// another, not only calls to the same method.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Init()
        {
            RegistryKey regSubkey = null;
            RegistryKey regSubkey1 = null;
            RegistryKey regSoftwareKey1 = null;

            // Any exception stops Init where it is; writes already made stay, and the exception is
            // swallowed.
            try
            {
                // Records whether the vendor key was missing; only then is old data migrated at
                // the end.
                bool newCreated = false;
                // Subkeys CurrentUser\Software
                regSoftwareKey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                // Opened writable so that Settings can be created beneath it.
                regSubkey1 = regSoftwareKey1.OpenSubKey("Almevik.com", true);
                if (regSubkey1 == null)
                {
                    // this is first time create HKEY_CURRENT_USER/Software/Almevik.com
                    newCreated = true;
                    regSubkey1 = regSoftwareKey1.CreateSubKey("Almevik.com");
                }
                regSubkey = regSubkey1.OpenSubKey("Settings", true);
                if (regSubkey == null)
                {
                    regSubkey = regSubkey1.CreateSubKey("Settings");
                }

                // if MyYouTubeParentFolder is null or empty, use default one
                string folderPath = (string)regSubkey.GetValue("MyYouTubeParentFolder");
                // A missing or empty folder defaults to the user's Personal (Documents) folder.
                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    regSubkey.SetValue("MyYouTubeParentFolder", folderPath, RegistryValueKind.String);
                }

                // now save the info to our registry
                string appendVideoIdStr = (string)regSubkey.GetValue("IsAppendVideoId");
                // Flags are stored as the strings from Boolean.TrueString and FalseString, so
                // readers must parse text rather than a DWORD.
                if (string.IsNullOrEmpty(appendVideoIdStr))
                {
                    regSubkey.SetValue("IsAppendVideoId", Boolean.TrueString, RegistryValueKind.String);
                }
                string isHighQualityVideo = (string)regSubkey.GetValue("IsHighQualityVideo");
                if (string.IsNullOrEmpty(isHighQualityVideo))
                {
                    regSubkey.SetValue("IsHighQualityVideo", Boolean.TrueString, RegistryValueKind.String);
                }
                // pw is reused as a scratch holder for each value read below, not only the
                // password.
                string pw = (string)regSubkey.GetValue("IsReg");
                if (string.IsNullOrEmpty(pw))
                {
                    regSubkey.SetValue("IsReg", Boolean.FalseString, RegistryValueKind.String);
                }
                pw = (string)regSubkey.GetValue("IsPendingConfirm");
                if (string.IsNullOrEmpty(pw))
                {
                    regSubkey.SetValue("IsPendingConfirm", Boolean.FalseString, RegistryValueKind.String);
                }

                pw = (string)regSubkey.GetValue("un");
                if (string.IsNullOrEmpty(pw))
                {
                    // An empty value is rewritten as empty and a missing one is created, so later
                    // reads find the name present.
                    regSubkey.SetValue("un", "", RegistryValueKind.String);
                }

                pw = (string)regSubkey.GetValue("pw");
                if (string.IsNullOrEmpty(pw))
                {
                   // generate a password for this user, it will be our password always even if she changes hir user name
                    pw = RandomPassword.Generate(7);
                    string pwEnc = string.Empty;
                    // Only the encrypted form of the generated 7-character password is stored,
                    // encrypted with EncDec using the current Windows user name as the key
                    // argument.
                    pwEnc = EncDec.Encrypt(pw, Environment.UserName);
                    regSubkey.SetValue("pw", pwEnc, RegistryValueKind.String);
                }

                pw = (string)regSubkey.GetValue("uid");
                if (string.IsNullOrEmpty(pw))
                {
                    regSubkey.SetValue("uid", "", RegistryValueKind.String);
                }

                pw = (string)regSubkey.GetValue("pun");
                if (string.IsNullOrEmpty(pw))
                {
                    regSubkey.SetValue("pun", "", RegistryValueKind.String);
                }

                pw = (string)regSubkey.GetValue("ppw");
                if (string.IsNullOrEmpty(pw))
                {
                    regSubkey.SetValue("ppw", "", RegistryValueKind.String);
                }

                

                // Migration runs after the defaults are written, so migrated values overwrite
                // them.
                if (newCreated)
                {
                    // migrate the old registry
                    string folderPathStr = string.Empty;
                    folderPathStr = RegistryWrapper.GetValue("MyYouTubeParentFolder");
                    if (!string.IsNullOrEmpty(folderPathStr))
                    {
                        // SetValue is also Synchronized, but the monitor is reentrant on the same
                        // thread, so this nested call doesn't deadlock.
                        RegistryCurrentUserWrapper.SetValue("MyYouTubeParentFolder", folderPathStr);
                    }
                    // now save the info to our registry
                    appendVideoIdStr = string.Empty;
                    appendVideoIdStr = RegistryWrapper.GetValue("IsAppendVideoId");
                    if (!string.IsNullOrEmpty(appendVideoIdStr))
                    {
                        RegistryCurrentUserWrapper.SetValue("IsAppendVideoId", appendVideoIdStr);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Keys are closed innermost first.
                if (regSubkey != null)
                {
                    regSubkey.Close();
                }
                if (regSubkey1 != null)
                {
                    regSubkey1.Close();
                }
                if (regSoftwareKey1 != null)
                {
                    regSoftwareKey1.Close();
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void Delete()
        {
            RegistryKey regSubkey = null;
            RegistryKey regSubkey1 = null;

            try
            {
                regSubkey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                regSubkey = regSubkey1.OpenSubKey("Almevik.com", true);
                // The name check confirms the opened key is the vendor key before its Settings
                // tree is deleted. A missing Settings subkey makes DeleteSubKeyTree throw, and
                // that exception is swallowed.
                if ((regSubkey != null) && regSubkey.Name.IndexOf("Almevik.com", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    regSubkey.DeleteSubKeyTree("Settings");
                }
                
            }
            catch(System.Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string GetValue(string name)
        {
            string result = string.Empty;
            RegistryKey regSubkey = null;
            RegistryKey regSubkey1 = null;
            RegistryKey regSoftwareKey1 = null;

            try
            {
                // Opened read-only. A missing key along the path yields null and a
                // NullReferenceException that the catch swallows, leaving the result empty.
                regSoftwareKey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE");
                regSubkey1 = regSoftwareKey1.OpenSubKey("Almevik.com");
                regSubkey = regSubkey1.OpenSubKey("Settings");

                result = (string)regSubkey.GetValue(name);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (regSubkey != null)
                {
                    regSubkey.Close();
                }
                if (regSubkey1 != null)
                {
                    regSubkey1.Close();
                }
                if (regSoftwareKey1 != null)
                {
                    regSoftwareKey1.Close();
                }
            }
            // Missing values and failures come back as an empty string, and found values are
            // trimmed, e.g. " C:\Videos " becomes "C:\Videos".
            return result == null ? string.Empty : result.Trim();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static object GetValue(string key, string name)
        {
            RegistryKey regSubkey = null;
            try
            {
                // Unlike the other methods, key is any path relative to HKCU, and the raw value
                // object is returned. It returns null when the key or value is missing or reading
                // fails.
                regSubkey = Registry.CurrentUser.OpenSubKey(key);
                if (regSubkey != null)
                {
                    return regSubkey.GetValue(name);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (regSubkey != null)
                {
                    regSubkey.Close();
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void SetValue(string name, string value)
        {
            RegistryKey regSubkey = null;
            RegistryKey regSubkey1 = null;
            RegistryKey regSoftwareKey1 = null;

            try
            {
                regSoftwareKey1 = Registry.CurrentUser.OpenSubKey("SOFTWARE");
                regSubkey1 = regSoftwareKey1.OpenSubKey("Almevik.com");
                // Only Settings is opened writable. SetValue creates or replaces the value but
                // never creates the keys themselves.
                regSubkey = regSubkey1.OpenSubKey("Settings", true);
                regSubkey.SetValue(name, value, RegistryValueKind.String);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (regSubkey != null)
                {
                    regSubkey.Close();
                }
                if (regSubkey1 != null)
                {
                    regSubkey1.Close();
                }
                if (regSoftwareKey1 != null)
                {
                    regSoftwareKey1.Close();
                }
            }
        }
    }
}
