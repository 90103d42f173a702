using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;

// joins .flv files together with FLVAppend
namespace utdlib
{
    public class JoinVideos
    {
        /// <summary>
        /// Runs the external join tool and blocks until it exits. Its arguments are the first
        /// file's folder, a comma list of bare file names and the bare destination name. The
        /// destination's directory part is dropped, and every input must sit in that one folder.
        /// </summary>
        public static void Join(List<string> videoIds, string destFilePath)
        {
            if (videoIds.Count == 0) 
            { 
                // nothing to join
                return; 
            }
        
            // all videos in videoIds must in the same folder, FLVAppend doesn't allow directory.

            string folderPath = Path.GetDirectoryName(videoIds[0]);
            destFilePath = Path.GetFileName(destFilePath);
            StringBuilder sb = new StringBuilder();

            // strip out the directory info in videoIds
            foreach (string videoId in videoIds)
            {
                // Each name gets a trailing comma and the last one is cut below, giving e.g.
                // "a.flv,b.flv,c.flv". Names are not quoted, so a space or comma in a name splits
                // the list.
                sb.AppendFormat("{0},", Path.GetFileName(videoId));
            }

            using (Process proc = new Process())
            {
                proc.StartInfo.FileName = utdlib.Properties.utdlibSettings.Default.JoinVideosAppPath;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                proc.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
                // Dir first files destFilePath
                // FLVAppend.exe c:/temp a.flv,b.flv,c.flv d.flv
                proc.StartInfo.Arguments = string.Format("\"{0}\" {1} \"{2}\"", folderPath, sb.ToString(0, sb.Length - 1),
                                                         destFilePath);
                // With UseShellExecute true, the Hidden window style takes effect.
                proc.StartInfo.UseShellExecute = true;

                proc.Start();
                proc.WaitForExit();
            }
        }
    }
}
