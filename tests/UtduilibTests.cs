/*
 * Tests the shared dialogs: the proxy credentials prompt that
 * WebBrowserCredentialsForm.Authenticate raises when the registry says a proxy is on, and
 * FormLogin's login and cancel paths against accounts made through the web service wrapper.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrowserWrapperWinApp;
using utdlib;
using utduilib;
using wswlib;
using Xunit;

namespace Tests
{
    public class UtduilibTests
    {
        readonly AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();

        public UtduilibTests()
        {
            RegistryCurrentUserWrapper.Init();
        }

        [Fact]
        public void ProxyAuthenticationDialogSuppliesTheBrowserCredentials()
        {
            // ProxyEnable set to 1 in the current user's Internet Settings key makes a proxy
            // appear active; finally sets it back to 0.
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);
            key.SetValue("ProxyEnable", 1, Microsoft.Win32.RegistryValueKind.DWord);
            // No stored proxy username, so Authenticate has to ask through
            // FormProxyAuthentication.
            Utility.SetProxyUsername(string.Empty);
            try
            {
                WebBrowserCredentialsForm browserForm = new WebBrowserCredentialsForm();
                Forms.WhenDialogOpens(dialog =>
                {
                    Assert.IsType<FormProxyAuthentication>(dialog);
                    Forms.Type(dialog, "textBoxUsername", "proxyuser");
                    Forms.Type(dialog, "textBoxPassword", "proxypass");
                    Forms.Click(dialog, "buttonOK");
                });
                // All three pointers go in as zero; Authenticate returns 0 and sets username and
                // password to native strings read by PtrToStringAuto.
                IntPtr window = IntPtr.Zero, username = IntPtr.Zero, password = IntPtr.Zero;

                Assert.Equal(0, browserForm.Authenticate(ref window, ref username, ref password));

                Assert.Equal("proxyuser", Marshal.PtrToStringAuto(username));
                Assert.Equal("proxypass", Marshal.PtrToStringAuto(password));
            }
            finally
            {
                key.SetValue("ProxyEnable", 0, Microsoft.Win32.RegistryValueKind.DWord);
                key.Close();
            }
        }

        [Fact]
        public void LoginDialogStoresTheCheckedPassword()
        {
            string user = StandIn.NewUsername("login");
            string error;
            // The account has to exist on the service with "changed12" for the login check to
            // succeed.
            almevikWS.CreateUser(user, "changed12", "login@example.com", out error);
            Utility.SetUsername(user);
            FormLogin form = new FormLogin();
            form.Show();

            // FormLogin fills the username box from the stored username.
            Assert.Equal(user, Forms.Control<TextBox>(form, "textBoxUsername").Text);
            Forms.Type(form, "textBoxPassword", "changed12");
            Forms.Click(form, "buttonLogin");

            // A successful login sets DialogResult to OK and stores the password that was checked.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("changed12", Utility.GetPassword());
        }

        [Fact]
        public void LoginDialogCancelGivesCancel()
        {
            Forms.WhenDialogOpens(dialog => Forms.Click(dialog, "buttonCancel"));

            // ShowDialog returns Cancel once the handler clicks buttonCancel.
            Assert.Equal(DialogResult.Cancel, new FormLogin().ShowDialog());
        }
    }
}
