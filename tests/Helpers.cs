using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The tests share the registry, the stand-in server's users and the forms' thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the programs of bin/ the way run.sh does (test.sh sets the environment).
    /// </summary>
    static class Programs
    {
        public static readonly string BinFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));

        public static Process Start(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments);
            start.WorkingDirectory = BinFolder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            return Process.Start(start);
        }

        public static string Run(string program, string arguments)
        {
            using (Process process = Start(program, arguments))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Addresses and folders that the browser and file-manager stand-ins were asked to open.
        /// </summary>
        public static string[] Opened()
        {
            string log = Environment.GetEnvironmentVariable("STANDIN_OPEN_LOG") ?? "/tmp/stand-in-open.log";
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }
    }

    static class StandIn
    {
        public static XElement State()
        {
            WebClient client = new WebClient();
            client.Proxy = null;
            return XElement.Parse(client.DownloadString("http://localhost:55555/state"));
        }

        public static string NewUsername(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Waits until the condition holds, up to the given seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition())
                {
                    return true;
                }
                System.Threading.Thread.Sleep(500);
            }
            return condition();
        }
    }

    /// <summary>
    /// Drives the forms through their controls.
    /// </summary>
    static class Forms
    {
        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Type(Form form, string textBox, string text)
        {
            Control<TextBox>(form, textBox).Text = text;
        }

        public static void Click(Form form, string button)
        {
            Control<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Drives the next modal dialog that opens on this thread, such as one opened by a menu
        /// item; a dialog left open is cancelled.
        /// </summary>
        public static void WhenDialogOpens(Action<Form> drive)
        {
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                drive(dialog);
                if (dialog.Visible && dialog.DialogResult == DialogResult.None)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }
    }
}
