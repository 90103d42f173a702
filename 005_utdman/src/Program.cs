/*
 * Starts the desktop manager as a single instance per session and reports failures to an
 * error-reporting web service. Main sets up Windows Forms and the global UI exception handler,
 * creates the settings keys, then runs the main form only if the named mutex can be taken. Errors
 * that escape startup go through the catch in Main, and UI-thread exceptions go through
 * Application_ThreadException. Both send the user name and the message to the service.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using wswlib;
using utdlib;

namespace utdman
{
    static class Program
    {
        /// <summary>
        /// Shared by Main's catch block only; the UI exception handler creates its own wrapper.
        /// </summary>
        private static AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                // Must run before any window is created, which is why it precedes the instance
                // check that opens the form.
                Application.SetCompatibleTextRenderingDefault(false);

                // Attached before Application.Run so exceptions on the UI thread reach this
                // handler instead of the default Windows Forms error dialog.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // Creates the settings keys (user name, password, download folder) that the
                // workers read.
                RegistryCurrentUserWrapper.Init();

                onlyOneAppInstance();
            }
            catch (Exception ex)
            {
                // Reporting is wrapped separately so a failure to reach the service or read the
                // user name is swallowed and the process simply ends.
                try
                {
                    string username = utdlib.Utility.GetUsername();
                    string error = String.Format("utdman.exe un: {0} error: {1}", username, ex.Message);
                    almevikWS.ReportError(error);
                }
                catch (Exception)
                {
                }
            }
        }

        private static void onlyOneAppInstance()
        {
            Mutex mutex = new Mutex(false, "utdman");
            // A zero timeout makes the check non-blocking: if another process already holds the
            // "utdman" mutex, this instance exits without showing a form.
            if (mutex.WaitOne(0, false))
            {
                Application.Run(new UTDManForm());
            }
            // Runs after the form closes (or immediately for a second instance), closing this
            // process's handle to the mutex.
            mutex.Close();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Errors while reporting or showing the dialog are swallowed so the handler itself
            // never throws back into the message loop.
            AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
            try
            {
                string username = utdlib.Utility.GetUsername();
                string error = String.Format("un: {0} error: {1}", username, e.Exception.Message);
                almevikWS.ReportError(error);
                MessageBox.Show("utdman There is an internal error! You may need to restart your application, if it still doesn't work you may need to reboot your machine. :< Sorry for the inconvenience and we will try to fix it in the next release.",
                               "Internal Error",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
            }
            catch (Exception)
            {
            }
        }

    }
}
