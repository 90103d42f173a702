/*
 * Hosts an embedded browser in a Windows Forms form and answers the browser's COM requests for
 * credentials. The browser calls QueryService on this client site. When it asks for the
 * IAuthenticate service and interface, the form hands back a COM pointer to itself, and the
 * browser then calls Authenticate. If a proxy is enabled, Authenticate reads the stored proxy
 * credentials and opens a dialog when no proxy username is stored. If no proxy is enabled, it uses
 * whatever the Username and Password properties hold. The properties and Authenticate share the
 * username and password fields, and Authenticate overwrites them on the proxy path.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using utduilib;
using utdlib;
using System.Security.Principal;

namespace BrowserWrapperWinApp
{
    /// <summary>
    /// Provides support for obtaining proxy credentials from users in IE.
    /// This class provides the IOleClientSite and IServiceProvider interfaces
    /// used by embedded WebBrowser controls.
    /// </summary>
    public class WebBrowserCredentialsForm : Form, IOleClientSite, IServiceProvider, IAuthenticate
    {
        /// <summary>
        /// QueryService compares both the service id and the interface id against this value, and
        /// answers only when both equal it.
        /// </summary>
        private static Guid IID_IAuthenticate = new Guid("79eac9d0-baf9-11ce-8c82-00aa004ba90b");
        /// <summary>
        /// HRESULT returned with a null pointer for every other service or interface request.
        /// </summary>
        private const int INET_E_DEFAULT_ACTION = unchecked((int)0x800c0011);
        private const int S_OK = 0;

        /// <summary>
        /// Set through the properties or by Authenticate, which passes whatever is here to the
        /// browser, including a null or empty value.
        /// </summary>
        private string username;
        private string password;

        public string Username
        {
            set
            {
                username = value;
            }
            get
            {
                return username;
            }
        }

        public string Password
        {
            set
            {
                password = value;
            }
            get
            {
                return password;
            }
        }


        /// <summary>
        /// These IOleClientSite members have empty bodies and report nothing back to the browser.
        /// </summary>
        public void SaveObject()
        {
        }

        public void GetMoniker(UInt32 dwAssign,
                               UInt32 dwWhichMoniker,
                               object ppmk)
        {
        }

        public void GetContainer(object ppContainer)
        {
            ppContainer = this;
        }

        public void ShowObject()
        {
        }

        public void OnShowWindow(bool fShow)
        {
        }

        public void RequestNewObjectLayout()
        {
        }

        public int QueryService(
            ref Guid guidService,
            ref Guid riid,
            out IntPtr ppvObject)
        {
            // Guid.CompareTo returns 0 only on equality, so each check is an exact match.
            int cmp = guidService.CompareTo(IID_IAuthenticate);

            if (cmp == 0)
            {
                cmp = riid.CompareTo(IID_IAuthenticate);

                if (cmp == 0)
                {
                    // Returns a pointer to this form's IAuthenticate COM interface, so the
                    // browser's later Authenticate calls land on this instance.
                    ppvObject = Marshal.GetComInterfaceForObject(
                        this,
                        typeof(IAuthenticate));
                    return S_OK;
                }
            }
            ppvObject = (IntPtr)0;
            return INET_E_DEFAULT_ACTION;
        }


        /// <summary>
        /// Supplies the proxy credentials to the browser, asking the user
        /// for them when a proxy is enabled and no username is stored.
        /// </summary>
        /// <param name="phwnd"></param>
        /// <param name="pszUsername"></param>
        /// <param name="pszPassword"></param>
        public int Authenticate(ref IntPtr phwnd, ref IntPtr pszUsername, ref IntPtr pszPassword)
        {
            // The proxy switch and stored credentials are read again on every call, so a change to
            // them takes effect on the next prompt.
            bool isProxyEnabled = utdlib.Utility.IsProxyEnabled();

            if (isProxyEnabled)
            {
                username = utdlib.Utility.GetProxyUsername();
                password = utdlib.Utility.GetProxyPassword();

                // Only a missing stored proxy username opens the dialog. If the user cancels, the
                // empty stored values stay and are still returned with S_OK.
                if (string.IsNullOrEmpty(username))
                {
                    FormProxyAuthentication formProxy = new FormProxyAuthentication();

                    DialogResult dialogResult = formProxy.ShowDialog();

                    if (dialogResult == DialogResult.OK)
                    {
                        this.username = formProxy.Username;
                        this.password = formProxy.Password;
                    }
                }
            }

            // Both strings are copied into COM task memory and the pointers are handed to the
            // browser, which takes ownership of the buffers; phwnd is left unchanged.
            IntPtr mem1 = Marshal.StringToCoTaskMemAuto(username);
            IntPtr mem2 = Marshal.StringToCoTaskMemAuto(password);

            pszUsername = mem1;
            pszPassword = mem2;

            return S_OK;
        }
    }
}
