/*
 * Joins several files into one: it takes a folder, a comma-separated list of source names and a
 * destination name from the command line, strips double quotes from the names, and passes them to
 * MpgBuilder.Build. It then prints a result line in the style of "copy /B". The working directory
 * is switched to the folder first, and its full path is what Build combines with each name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using log4net;

namespace JoinVideos
{
    class Program
    {
        static readonly ILog log 
            = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        static void Main(string[] args)
        {
            // Exactly three arguments are required; otherwise usage is printed and no file is
            // touched.
            if (args.Length != 3)
            {
                if (log.IsDebugEnabled)
                    log.Debug("args length != 3 ");

                Console.WriteLine("\nYoutube Batch Downloader Beta 1\n");
                Console.WriteLine("Get the latest version from http://www.downloads.example" + Environment.NewLine);
                Console.WriteLine();
                Console.WriteLine("Error: Wrong Command line Arguments\n");
                Console.WriteLine("Usage: joinvideos.exe foldername comma-delimited-source-filenames destination-filename\n");
                return;
            }

            if (log.IsDebugEnabled)
                log.Debug("JoinVideos.exe " + String.Join(",", args));

            var folder = args[0];
            var filespec = args[1];
            // "a.mpg,b.mpg" gives two sources, joined in that order; empty entries are kept.
            var filenames = filespec.Split(new[] { ',' });

            Directory.SetCurrentDirectory(folder);

            var sources = new string[filenames.Length];
            // Quotes are removed anywhere in a name, so "\"a.mpg\"" becomes a.mpg.
            for (var i = 0; i < filenames.Length; i++)
                sources[i] = filenames[i].Replace("\"", "");

            var destination = args[2].Replace("\"", "");
            {
                if (log.IsDebugEnabled)
                    log.Debug("copy /B " + String.Join("+", sources) + " " + destination);

                string commandLineOutput;
                try
                {
                    MpgBuilder.Build(Directory.GetCurrentDirectory(), sources, destination);
                    // Reports one file because all sources end up in a single destination.
                    commandLineOutput = "        1 file(s) copied.";
                }
                catch (IOException ex)
                {
                    // Only I/O and access errors are caught here, and the message is printed
                    // before the zero count; any other exception propagates.
                    commandLineOutput = ex.Message + Environment.NewLine + "        0 file(s) copied.";
                }
                catch (UnauthorizedAccessException ex)
                {
                    commandLineOutput = ex.Message + Environment.NewLine + "        0 file(s) copied.";
                }

                Console.WriteLine(commandLineOutput);

                if (log.IsDebugEnabled)
                    log.Debug("CommandLine Output: " + commandLineOutput);
            }
        }
    }
}
