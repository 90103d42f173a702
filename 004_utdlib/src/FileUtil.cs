/*
 * Makes a string usable as a file or folder name by replacing each Windows-reserved character with
 * a fixed substitute, and logs through log4net if replacement fails.
 */
using System;
using System.Reflection;
using log4net;

namespace utdlib
{
    public class FileUtil
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static string ReplaceInvalidCharactersInFileAndFoldername(string filename)
        {
            try
            {
                // Both slash kinds and the pipe map to "%", so "a/b|c" becomes "a%b%c".
                filename = filename.Replace("\\", "%");
                filename = filename.Replace("/", "%");
                filename = filename.Replace(":", "-");
                filename = filename.Replace("*", "@");
                filename = filename.Replace("?", "^");
                filename = filename.Replace("\"", "'");
                filename = filename.Replace("<", "{");
                filename = filename.Replace(">", "}");
                filename = filename.Replace("|", "%");
            }
            catch (Exception ex)
            {
                // On failure the input comes back as it was after logging, so null input returns
                // null.
                if (log.IsErrorEnabled) log.Error(string.Format("Failed to Remove Invalid Characters In Filename: {0}. Error: {1}", filename, ex.Message));
            }
            return filename;
        }
    }
}
