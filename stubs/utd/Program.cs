// Stand-in for the downloader utd.exe that utdman starts: "utd -s folder id format 0|1" fetches
// the video from YouTube's video host (the stand-in server, through the default proxy) and saves
// it as folder/id.format. The last argument says the file is an intermediate one for a join.
using System;
using System.IO;
using System.Net;

namespace utd
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 5 || args[0] != "-s")
            {
                Console.WriteLine("Usage: utd.exe -s folder video-id format 0|1");
                return 1;
            }
            string folder = args[1];
            string id = args[2];
            string format = args[3];
            try
            {
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, id + "." + format);
                string address = string.Format("http://www.youtube.com/get_video?video_id={0}&fmt={1}", Uri.EscapeDataString(id), Uri.EscapeDataString(format));
                new WebClient().DownloadFile(address, file);
                Console.WriteLine("Downloaded {0}", file);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("Download of {0} failed: {1}", id, e.Message);
                return 1;
            }
        }
    }
}
