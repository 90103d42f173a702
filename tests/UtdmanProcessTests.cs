/*
 * Runs utdman.exe end to end with a registered account and checks the downloads it performs.
 * RunningUtdman is an xUnit class fixture. Its constructor prepares the registry settings, creates
 * the account, plants a stale temp file, starts utdman, and polls RemotingClient.exe until utdman
 * answers. Dispose kills utdman once the class's tests are done. Each test queues a request with
 * the fixture's user and password, wakes utdman, and waits on the state served at localhost:55555
 * before checking files under the download folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using utdlib;
using wswlib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// utdman.exe started the way the README starts it, with a registered user.
    /// </summary>
    public class RunningUtdman : IDisposable
    {
        /// <summary>
        /// A random name per fixture keeps the rows of earlier runs out of the state queries, which
        /// filter by user.
        /// </summary>
        public readonly string Username = StandIn.NewUsername("utdman");
        public readonly string StaleTempFile;
        public string RemotingOutput;
        readonly Process utdman;

        public RunningUtdman()
        {
            RegistryCurrentUserWrapper.Init();
            // The root is reset because other tests change it, and the Downloaded paths assume
            // this root.
            Options.SetMyDownloadRootFolder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Utility.SetUsername(Username);
            Utility.SetIsRegisterUserProvideOrTempUsername(true);
            string error;
            // The error text from account creation is not checked.
            new AlmevikWSWrapper().CreateUser(Username, Utility.GetPassword(), "utdman@example.com", out error);
            // The temp folder is created and seeded with a file so that utdman's start-up cleanup
            // can be observed.
            Directory.CreateDirectory(Utility.GetYouTubeBatchDownloaderTempFolder());
            StaleTempFile = Path.Combine(Utility.GetYouTubeBatchDownloaderTempFolder(), "stale.flv");
            File.WriteAllText(StaleTempFile, "left over");
            // Mono writes registry changes to its files about three seconds later; utdman reads
            // those files, so it starts once they are written.
            System.Threading.Thread.Sleep(4000);

            utdman = Programs.Start("utdman.exe", "");
            // The first answer containing True is kept as RemotingOutput. WaitFor's result is not
            // checked, so a timeout after 30 seconds surfaces only in the tests.
            StandIn.WaitFor(() => (RemotingOutput = Wake()).Contains("True"), 30);
        }

        /// <summary>
        /// The other program's part: wakes utdman through remoting.
        /// </summary>
        public string Wake()
        {
            return Programs.Run("RemotingClient.exe", "");
        }

        public void Dispose()
        {
            // WaitForExit makes Dispose return only after the process has ended.
            utdman.Kill();
            utdman.WaitForExit();
        }
    }

    public class UtdmanProcessTests : IClassFixture<RunningUtdman>
    {
        readonly RunningUtdman utdman;
        readonly AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();

        public UtdmanProcessTests(RunningUtdman utdman)
        {
            this.utdman = utdman;
        }

        /// <summary>
        /// Queues a download request as the web page does, wakes utdman and waits until the
        /// request and its videos are complete.
        /// </summary>
        XElement[] Download(string url, ActionType action, string outputType)
        {
            // The returned id ties the request to its DownloadVideo rows in the server state.
            int id = almevikWS.EnqueueDownloadUrlRequest3(Environment.MachineName, utdman.Username, Utility.GetPassword(), url, action, outputType, DateTime.Now);
            Assert.Contains("True", utdman.Wake());
            // Rows must match both the request id and this fixture's user.
            Func<XElement[]> videos = () => StandIn.State().Elements("DownloadVideo").Where(v => (int)v.Attribute("requestId") == id && (string)v.Attribute("user") == utdman.Username).ToArray();
            // The request must reach status C, and no video row may still be W, D or E. Up to 120
            // seconds are allowed, and a failure message dumps the whole state.
            Assert.True(StandIn.WaitFor(() => StandIn.State().Elements("DownloadUrlRequest").Any(r => (int)r.Attribute("id") == id && (string)r.Attribute("status") == "C")
                && videos().All(v => (string)v.Attribute("status") != "W" && (string)v.Attribute("status") != "D" && (string)v.Attribute("status") != "E"), 120),
                "request " + id + " not complete: " + StandIn.State());
            return videos();
        }

        static string Downloaded(params string[] path)
        {
            return Path.Combine(Utility.GetYouTubeBatchDownloaderDownloadFolder(), Path.Combine(path));
        }

        /// <summary>
        /// A media file's length in seconds, as ffprobe reads it.
        /// </summary>
        static double Duration(string file)
        {
            // Asks ffprobe for only the container duration as a bare number, which is parsed with
            // the invariant culture so the decimal point reads the same in any locale.
            ProcessStartInfo start = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + file + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return double.Parse(output, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        [Fact]
        public void StartsCleansTheTempFolderAndAnswersRemoting()
        {
            // Both checks rely on what happened when the fixture started: the remoting answer, and
            // the removal of the planted stale file.
            Assert.Contains("dequeues the download requests: True", utdman.RemotingOutput);
            Assert.False(File.Exists(utdman.StaleTempFile));
        }

        [Fact]
        public void PlaylistIsDownloadedJoinedAndConverted()
        {
            XElement[] videos = Download("http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57", ActionType.Join, "mp4");

            // Videos come back in playlist order, and each ends with status C.
            Assert.Equal(new[] { "kQ3bEbF1sW8", "pL7nXr2aQzE", "Zt5wM0cYh2k" }, videos.Select(v => (string)v.Attribute("downloadId")).ToArray());
            Assert.All(videos, v => Assert.Equal("C", (string)v.Attribute("status")));
            // The stand-in server keeps the parts it sent in its temp folder; ffprobe reads an MPEG
            // part a little shorter than the second it plays.
            double parts = videos.Sum(v => Duration(Path.Combine(Path.GetTempPath(), "standin-videos", (string)v.Attribute("downloadId") + ".mpg")));
            // The joined and converted file must last as long as the parts together, within half a
            // second either way. The intermediate mpg parts are gone afterwards, and the index
            // sits in an Index subfolder.
            Assert.InRange(Duration(Downloaded("Playlist", "Best Rock Videos", "Best Rock Videos.mp4")), parts - 0.5, parts + 0.5);
            Assert.False(File.Exists(Downloaded("Playlist", "Best Rock Videos", "kQ3bEbF1sW8.mpg")));
            XmlDocument index = new XmlDocument();
            index.Load(Downloaded("Playlist", "Best Rock Videos", "Index", "index.xml"));
            Assert.Equal("3F2A6B0C9D1E4F57", ((XmlElement)index.SelectSingleNode("Media/Videos")).GetAttribute("id"));
            // This user's newest bookmark is named after the playlist title and carries the first
            // video's thumbnail address.
            XElement bookmark = StandIn.State().Elements("Bookmark").Last(b => (string)b.Attribute("user") == utdman.Username);
            Assert.Equal("Best Rock Videos", (string)bookmark.Attribute("name"));
            Assert.Equal("http://i.ytimg.com/vi/kQ3bEbF1sW8/default.jpg", (string)bookmark.Attribute("thumbnail"));
        }

        [Fact]
        public void UserUploadsAreDownloaded()
        {
            // A Regular action with flv keeps each upload as its own id.flv file, beside an
            // Index/index.xml that lists both.
            Download("http://www.youtube.com/profile_videos?user=cookingmama", ActionType.Regular, "flv");

            Assert.True(File.Exists(Downloaded("User", "cookingmama", "b8FqR4uLx1o.flv")));
            Assert.True(File.Exists(Downloaded("User", "cookingmama", "Hc2vY9dWm6s.flv")));
            XmlDocument index = new XmlDocument();
            index.Load(Downloaded("User", "cookingmama", "Index", "index.xml"));
            Assert.Equal(2, index.SelectNodes("Media/Videos/Video").Count);
        }

        [Fact]
        public void PublishedVideosAreNotDownloaded()
        {
            // PublishPrivate sets each video to Private instead of downloading it, so no file
            // appears.
            XElement[] videos = Download("http://www.youtube.com/profile_videos?user=skaterboy77", ActionType.PublishPrivate, "flv");

            Assert.Equal(new[] { "Private", "Private" }, videos.Select(v => (string)v.Attribute("status")).ToArray());
            Assert.False(File.Exists(Downloaded("User", "skaterboy77", "r2JxN5eTq0a.flv")));
        }
    }
}
