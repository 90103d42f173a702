using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using log4net;

namespace utdlib
{
    /// <summary>
    /// Clean-up done by utdman when it starts and when it closes.
    /// </summary>
    public class Cleanup
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The helper programs that utdman starts; they are ended when utdman closes.
        /// </summary>
        private static readonly string[] HelperProcessNames = new string[] {
            Constants.AppUtdFilename, Constants.AppJoinVideosFilename, Constants.AppGetPageVideoIds,
            Constants.AppFFmpeg, Constants.AppWebBrowser };

        /// <summary>
        /// Empties the folder: its files and sub-folders are deleted, the folder itself stays. A
        /// file in use is skipped.
        /// </summary>
        public static void CleanDir(string folder)
        {
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    if (log.IsErrorEnabled) log.Error(string.Format("CleanDir: failed to delete {0}. Error: {1}", file, ex.Message));
                }
            }
            foreach (string dir in Directory.GetDirectories(folder))
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (Exception ex)
                {
                    if (log.IsErrorEnabled) log.Error(string.Format("CleanDir: failed to delete {0}. Error: {1}", dir, ex.Message));
                }
            }
        }

        /// <summary>
        /// Ends the helper programs started by utdman that still run.
        /// </summary>
        public static void StopYouTubeAssistantAndMiscProcessesByUtdmand()
        {
            foreach (string processName in HelperProcessNames)
            {
                foreach (Process process in Process.GetProcessesByName(processName))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch (Exception ex)
                    {
                        if (log.IsErrorEnabled) log.Error(string.Format("Failed to stop {0}. Error: {1}", processName, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Removes the Index folders below a download folder.
        /// </summary>
        public static void IndexFileFolder(string downloadFolder)
        {
            if (!Directory.Exists(downloadFolder))
            {
                return;
            }
            foreach (string indexFolder in Directory.GetDirectories(downloadFolder, Properties.utdlibSettings.Default.IndexFolder, SearchOption.AllDirectories))
            {
                if (Directory.Exists(indexFolder))
                {
                    Directory.Delete(indexFolder, true);
                }
            }
        }
    }
}
