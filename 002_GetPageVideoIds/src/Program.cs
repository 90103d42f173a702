using System;
using System.Windows.Forms;

namespace GetPageVideoIds
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Both calls must come before any window is created.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // run the main() to get the video Ids from the HTML
      Application.Run(new MainForm());
    }
  }
}
