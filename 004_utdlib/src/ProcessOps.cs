/*
 * Launches a program or document through the shell, asks for a hidden window and can block until
 * the process exits. Failures are written to the trace output and are rethrown only when
 * throwException is true. Callers that pass false get no signal that the start failed.
 */
using System.Diagnostics;

namespace utdlib
{
    public class ProcessOps
    {
        public static void Start(string processName, string args, bool throwException, bool wait)
        {
            try
            {
                Process application = new Process();
                application.StartInfo.FileName = processName;
                application.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                application.StartInfo.Arguments = args;
                // Shell execution lets processName be a document or anything else the shell can
                // open, not only an executable.
                application.StartInfo.UseShellExecute = true;
                application.Start();

                if (wait)
                {
                    application.WaitForExit();
                }
            }
            catch (System.Exception theException)
            {
                Trace.WriteLine(theException.Message);

                if (throwException)
                {
                    throw theException;
                }
            }
        }
    }
}
