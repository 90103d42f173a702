// Example: a few jobs of each library, run against the stand-in server (start it first, see the
// README).
using System;
using System.Collections.Generic;
using System.Xml;
using Almevik.YouTube.Lib;
using utdlib;
using wswlib;

namespace LibrariesExample
{
    /// <summary>
    /// The steps run in a fixed order because later wswlib calls use earlier results. The created
    /// user is the one that logs in and queues requests, requestId links the bookmark and the
    /// queued video, and the dequeued video's Id feeds its status update.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            RegistryCurrentUserWrapper.Init();

            Console.WriteLine("== utdlib");
            string link = "http://www.youtube.com/view_play_list?p=3F1F03F34284C2B8";
            // CheckQueryType is called twice: once to print the detected kind of link and once to
            // turn it into a download type with KeyTypeConvert.
            Console.WriteLine("{0} is a {1} link, download type {2}", link, Utility.CheckQueryType(link), KeyTypeConvert.Convert(Utility.CheckQueryType(link)));
            Console.WriteLine("Language of 'bonjour merci': {0}", GoogleLanguageAPI.DetectEnglish("bonjour merci"));
            Console.WriteLine("'bonjour le musique' in English: {0}", GoogleLanguageAPI.DetectAndTranslateToEnglish("bonjour le musique"));
            // A moment 26 hours before now, in UTC, shows how DateTimeOps.Ago phrases a past time.
            Console.WriteLine("Published {0}", DateTimeOps.Ago(DateTime.UtcNow.AddHours(-26)));

            Console.WriteLine("== AlmevikYouTubeLib");
            foreach (Video video in YouTubeHelper.Search("rock", null, null, null, 10, 1))
            {
                // ViewCount is turned into a string first, since ShortenNumber is given text.
                Console.WriteLine("Found: {0} by {1}, {2} views", video.Title, video.Author, YouTubeHelper.ShortenNumber(video.ViewCount.ToString()));
            }
            foreach (VideoSmall video in YouTubeHelper.GetMostViewedVideos(Time.AllTime, null, "US", 3, 1))
            {
                Console.WriteLine("Most viewed in the US: {0} ({1})", video.Title, YouTubeHelper.DurationToMinSec(video.Duration));
            }

            Console.WriteLine("== wswlib");
            AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
            // Next's upper bound is exclusive, so the suffix runs from 1000 to 9999, making a
            // clash with a name left by an earlier run less likely.
            string username = "example" + new Random().Next(1000, 9999);
            string error;
            Console.WriteLine("CreateUser {0}: {1}", username, almevikWS.CreateUser(username, "secret12", "example@example.com", out error));
            // The second Login uses a password other than the one just registered, so both
            // outcomes are printed side by side.
            Console.WriteLine("Login: {0}, with a wrong password: {1}", almevikWS.Login(username, "secret12"), almevikWS.Login(username, "wrong123"));
            // Queues the playlist link under this machine's name and the new credentials; the
            // returned id is reused below for the bookmark, the queued video and the request's
            // status.
            int requestId = almevikWS.EnqueueDownloadUrlRequest3(Environment.MachineName, username, "secret12", link, ActionType.Regular, "mp4", DateTime.Now);
            Console.WriteLine("Queued download request {0}; dequeued: {1}", requestId, almevikWS.DequeueDownloadUrlRequest3(Environment.MachineName, username, "secret12"));
            int bookmark = almevikWS.BookmarkList2(requestId, username, "secret12", DownloadType.Playlist, "Best Rock Videos", "3F1F03F34284C2B8", "");
            // The video is queued under the same requestId and the bookmark returned just above,
            // with the same playlist title and id that were bookmarked.
            almevikWS.EnqueueDownloadVideos4(Environment.MachineName, requestId, username, "secret12", "kQ3bEbF1sW8|0", "Live at the Garage", "Music", "rock",
                DownloadType.Playlist, "Best Rock Videos", "3F1F03F34284C2B8", ActionType.Regular, "mp4", bookmark);
            XmlDocument queued = new XmlDocument();
            // The dequeued video arrives as an XML string; if either DownloadVideo/DownloadName or
            // DownloadVideo/Id were missing, SelectSingleNode would return null and the InnerText
            // reads below would throw.
            queued.LoadXml(almevikWS.DequeueDownloadVideo4(Environment.MachineName, username, "secret12"));
            Console.WriteLine("Queued video dequeued: {0}", queued.SelectSingleNode("DownloadVideo/DownloadName").InnerText);
            Console.WriteLine("Video complete: {0}", almevikWS.UpdateDownloadVideoStatus2(username, "secret12", int.Parse(queued.SelectSingleNode("DownloadVideo/Id").InnerText), "C"));
            Console.WriteLine("Request complete: {0}", almevikWS.UpdateDownloadUrlRequestStatus2(username, "secret12", requestId, "C"));
            // The password changes last, after every call that still sends "secret12".
            Console.WriteLine("Password changed: {0}", almevikWS.ChangePassword(username, "secret12", "secret34"));
        }
    }
}
