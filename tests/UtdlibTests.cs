/*
 * Unit tests of utdlib, grouped by area: link parsing, registry-backed settings, accounts, media
 * conversion, web calls, avatars, and text and time helpers. Settings tests call
 * RegistryCurrentUserWrapper.Init first because the getters read the current user's values that
 * Init creates. Several media tests point the current directory at the bin folder so ffmpeg and
 * JoinVideos.exe are found relative to it, and restore it in finally. Web and media downloads use
 * WebClient with its default proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using utdlib;
using Xunit;

namespace Tests
{
    public class LinkHandlingTests
    {
        /// <summary>
        /// Each row pairs a link shape with the query key its path and parameter imply, and with
        /// the download type KeyTypeConvert maps that key to; a watch link without v gives None for
        /// both.
        /// </summary>
        [Theory]
        [InlineData("http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57", QueryKeyType.Playlist, DownloadType.Playlist)]
        [InlineData("http://www.youtube.com/profile_videos?user=rockfan2008", QueryKeyType.User, DownloadType.User)]
        [InlineData("http://www.youtube.com/profile_favorites?user=rockfan2008", QueryKeyType.Favorite, DownloadType.Favorite)]
        [InlineData("http://www.youtube.com/group_videos?name=skaters", QueryKeyType.Group, DownloadType.Group)]
        [InlineData("http://www.youtube.com/watch?v=kQ3bEbF1sW8", QueryKeyType.SingleVideos, DownloadType.SingleVideos)]
        [InlineData("http://www.youtube.com/watch?feature=related", QueryKeyType.None, DownloadType.None)]
        public void CheckQueryTypeAndDownloadType(string link, QueryKeyType queryKeyType, DownloadType downloadType)
        {
            Assert.Equal(queryKeyType, Utility.CheckQueryType(link));
            Assert.Equal(downloadType, KeyTypeConvert.Convert(Utility.CheckQueryType(link)));
        }

        [Fact]
        public void TrimQueryStringKeepsOnlyTheKey()
        {
            Assert.Equal("http://www.youtube.com/view_play_list?p=ABC",
                Utility.TrimQueryString("http://www.youtube.com/view_play_list?p=ABC&search_query=muse&page=2"));
            // A results page carrying search_query and next_url has no supported key, so the
            // result is null rather than a trimmed link; text that is no link at all is also null.
            Assert.Null(Utility.TrimQueryString("http://www.youtube.com/results?search_query=a&next_url=%2Fvideo"));
            Assert.Null(Utility.TrimQueryString("not a link at all"));
        }

        [Fact]
        public void QueryStringReadsTheValues()
        {
            Assert.Equal("rockfan2008", Utility.QueryString("http://www.youtube.com/profile_videos?user=rockfan2008&page=2")["user"]);
            // A link with no query string gives null, not an empty collection.
            Assert.Null(Utility.QueryString("http://www.youtube.com/watch"));
        }

        [Fact]
        public void CreateSupportedUrlTrimsOrRejects()
        {
            Assert.Equal("http://www.youtube.com/watch?v=kQ3bEbF1sW8",
                UriHelper.CreateSupportedUrl("http://www.youtube.com/watch?v=kQ3bEbF1sW8&feature=related").ToString());
            // An unsupported link throws a plain Exception, not ArgumentException, and its message
            // carries the marker #uri 3b that the test matches.
            Exception e = Assert.Throws<Exception>(() => UriHelper.CreateSupportedUrl("http://www.youtube.com/results?search_query=rock"));
            Assert.Contains("#uri 3b", e.Message);
        }

        [Fact]
        public void SiteUrlFilterDropsTheFilteredHost()
        {
            // The host is matched against the filter word without regard to case, and a relative
            // path, having no host, is dropped as well.
            Assert.Null(Utility.SiteUrlFilter("http://www.YouTube.com/watch?v=x", "youtube"));
            Assert.Equal("http://www.example.com/a", Utility.SiteUrlFilter("http://www.example.com/a", "youtube"));
            Assert.Null(Utility.SiteUrlFilter("relative/path", "youtube"));
        }

        [Fact]
        public void TryKeepRewriteArtistUrlBuildsThePathOrTheQuery()
        {
            // Muse and Beyoncé Knowles take the path form, the latter becoming Beyonce with the
            // accent and the second word gone, and a trailing slash on the base is not doubled.
            // Édith takes the aspx query form with its UTF-8 bytes percent-encoded. An empty name
            // gives null.
            Assert.Equal("/artist/Muse", Utility.TryKeepRewriteArtistUrl("/artist", "Muse"));
            Assert.Equal("/artist/Beyonce", Utility.TryKeepRewriteArtistUrl("/artist/", "Beyoncé Knowles"));
            Assert.Equal("/artist.aspx?artist=%c3%89dith", Utility.TryKeepRewriteArtistUrl("/artist/", "Édith"));
            Assert.Null(Utility.TryKeepRewriteArtistUrl("/artist", ""));
        }

        [Fact]
        public void GetDownloadTypenameTakesTheNameBelowTheTypeFolder()
        {
            // Init must run before the download folder can be read from the settings.
            RegistryCurrentUserWrapper.Init();
            string download = Utility.GetYouTubeBatchDownloaderDownloadFolder();

            // With User as the type folder, the name one level below it is returned; the type
            // folder alone has nothing below it and gives null.
            Assert.Equal("rockfan2008", Utility.GetDownloadTypename(Path.Combine(download, Path.Combine("User", "rockfan2008"))));
            Assert.Null(Utility.GetDownloadTypename(Path.Combine(download, "User")));
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void InitCreatesTheDefaultsAndKeepsStoredValues()
        {
            // Init, set a flag, Delete, then Init again: the second Init finds no stored values
            // and writes the defaults, so the flag set before Delete reads false afterwards.
            RegistryCurrentUserWrapper.Init();
            Utility.SetIsRegisterUserProvideOrTempUsername(true);
            RegistryCurrentUserWrapper.Delete();
            RegistryCurrentUserWrapper.Init();

            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Utility.GetMyYouTubeParentFolder());
            Assert.True(Utility.GetIsAppendVideoId());
            Assert.False(Utility.GetIsRegisterUserProvideOrTempUsername());
            Assert.Equal(string.Empty, Utility.GetUsername());
            string password = Utility.GetPassword();
            // The default password is generated by Init with seven characters; its value is
            // random, so only the length is checked, and the value is kept for the later
            // comparison.
            Assert.Equal(7, password.Length);

            Utility.SetUsername("keptuser");
            Options.SetIsAppendVideoId(false);
            // A repeat Init keeps the stored username, flag and generated password instead of
            // writing the defaults over them.
            RegistryCurrentUserWrapper.Init();

            Assert.Equal("keptuser", Utility.GetUsername());
            Assert.False(Utility.GetIsAppendVideoId());
            Assert.Equal(password, Utility.GetPassword());
        }

        [Fact]
        public void SettingsAreReadFromSeveralThreadsAtOnce()
        {
            RegistryCurrentUserWrapper.Init();
            Utility.SetUsername("concurrent");
            // Counts the reads that saw a wrong username or an empty password; Interlocked keeps
            // the count exact across the three threads.
            int empty = 0;
            System.Threading.Thread[] workers = new System.Threading.Thread[3];
            for (int i = 0; i < workers.Length; i++)
            {
                workers[i] = new System.Threading.Thread(delegate()
                {
                    for (int j = 0; j < 500; j++)
                    {
                        if (Utility.GetUsername() != "concurrent" || Utility.GetPassword() == string.Empty)
                        {
                            System.Threading.Interlocked.Increment(ref empty);
                        }
                    }
                });
                workers[i].Start();
            }
            foreach (System.Threading.Thread worker in workers)
            {
                worker.Join();
            }

            Assert.Equal(0, empty);
        }

        [Fact]
        public void FoldersFollowTheRootFolder()
        {
            RegistryCurrentUserWrapper.Init();
            string folder = Programs.TempFolder();

            // The folder getters derive from this root: root/My YouTube, its temp subfolder, and
            // SingleVideos under the download folder.
            Options.SetMyDownloadRootFolder(folder);

            Assert.Equal(Path.Combine(folder, "My YouTube"), Utility.GetMyYouTubeFolder());
            Assert.Equal(Path.Combine(folder, Path.Combine("My YouTube", "temp")), Utility.GetYouTubeBatchDownloaderTempFolder());
            Assert.Equal(Path.Combine(Utility.GetYouTubeBatchDownloaderDownloadFolder(), "SingleVideos"), Utility.GetYouTubeBatchDownloaderSingleVideosFolder());

            // Puts the Personal folder back as root so later tests see the default layout.
            Options.SetMyDownloadRootFolder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        [Fact]
        public void PasswordsAreStoredEncrypted()
        {
            RegistryCurrentUserWrapper.Init();
            string password = Utility.GetPassword();

            Utility.SetProxyPassword("proxy secret");

            Assert.Equal("proxy secret", Utility.GetProxyPassword());
            // The raw ppw value differs from the plain text. Decrypting it with another user name
            // yields empty, so the name passed to Decrypt must match the one used to store it.
            // Empty input also decrypts to empty, and setting the proxy password leaves the
            // account password unchanged.
            Assert.NotEqual("proxy secret", RegistryCurrentUserWrapper.GetValue("ppw"));
            Assert.Equal(string.Empty, EncDec.Decrypt(RegistryCurrentUserWrapper.GetValue("ppw"), "another windows user"));
            Assert.Equal(string.Empty, EncDec.Decrypt(string.Empty, Environment.UserName));
            Assert.Equal(password, Utility.GetPassword());
        }

        [Fact]
        public void ProxyFollowsTheInternetSettings()
        {
            RegistryCurrentUserWrapper.Init();
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\";
            // With the proxy disabled, the very same WebRequest.DefaultWebProxy instance is
            // returned.
            Assert.False(Utility.IsProxyEnabled());
            Assert.Same(WebRequest.DefaultWebProxy, Utility.GetProxyWithCredential());

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName);
            try
            {
                // These are the current user's Internet Settings values; the asserts that follow
                // show that IsProxyEnabled and GetProxyWithCredential read them.
                key.SetValue("ProxyEnable", 1, Microsoft.Win32.RegistryValueKind.DWord);
                key.SetValue("ProxyServer", "http://127.0.0.1:55555");
                Utility.SetProxyUsername("proxyuser");
                Utility.SetProxyPassword("proxypass");

                // With the proxy enabled, a WebProxy is built from ProxyServer, carrying a
                // NetworkCredential from the stored proxy username and password.
                WebProxy proxy = (WebProxy)Utility.GetProxyWithCredential();

                Assert.True(Utility.IsProxyEnabled());
                Assert.Equal(new Uri("http://127.0.0.1:55555/"), proxy.Address);
                Assert.Equal("proxypass", ((NetworkCredential)proxy.Credentials).Password);
            }
            finally
            {
                // ProxyEnable is set back to 0 and the proxy username cleared, so later tests see
                // the proxy disabled again.
                key.SetValue("ProxyEnable", 0, Microsoft.Win32.RegistryValueKind.DWord);
                Utility.SetProxyUsername(string.Empty);
                key.Close();
            }
        }
    }

    public class AccountsTests
    {
        [Fact]
        public void TempAccountNamesAreRecognised()
        {
            string temp = Utility.CreateTempAccountUsername();

            // A temp name is 64 characters long. Recognition trims surrounding spaces and rejects
            // an empty name with ArgumentException, and two calls give different names.
            Assert.Equal(64, temp.Length);
            Assert.True(Utility.IsTempAccountUsername(" " + temp + " "));
            Assert.False(Utility.IsTempAccountUsername("rockfan2008"));
            Assert.Throws<ArgumentException>(() => Utility.IsTempAccountUsername(""));
            Assert.NotEqual(temp, Utility.CreateTempAccountUsername());
        }

        [Fact]
        public void ValidNamesAndPasswordsPass()
        {
            Assert.True(Utility.ValidateUsername("rockfan2008"));
            Assert.True(Utility.ValidatePassword(RandomPassword.Generate(7)));
        }

        [Fact]
        public void EmailAddressesAreChecked()
        {
            // With true, the whole string must be one address with a dotted domain; with false, an
            // address anywhere in the text is enough. ParseMultipleAddress splits on both ; and ,
            // and drops the empty piece between them, but keeps the leading space of the next
            // address; empty input gives null.
            Assert.True(Email.ValidateAddress("someone@example.com", true));
            Assert.False(Email.ValidateAddress("someone@example", true));
            Assert.True(Email.ValidateAddress("write to someone@example.com today", false));
            Assert.Equal(new[] { "a@example.com", " b@example.com" }, Email.ParseMultipleAddress("a@example.com;, b@example.com"));
            Assert.Null(Email.ParseMultipleAddress(""));
        }
    }

    public class MediaTests
    {
        /// <summary>
        /// Fetches a sample flv with the default proxy into the given folder under the given name.
        /// </summary>
        static string TestVideo(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            WebClient client = new WebClient();
            client.DownloadFile("http://www.youtube.com/get_video?video_id=kQ3bEbF1sW8&fmt=flv", file);
            return file;
        }

        [Fact]
        public void ConvertVideoMakesTheOutputFormatBesideTheSource()
        {
            string folder = Programs.TempFolder();
            string source = TestVideo(folder, "My clip.flv");
            // Intermediate files go to this folder, which must be empty again after the
            // conversion.
            VideoFormatConverter.TempFolder = Path.Combine(folder, "temp");
            string previous = Directory.GetCurrentDirectory();
            // ConvertVideo finds ffmpeg relative to the current directory, so the directory must
            // be bin here; the previous one is restored in finally.
            Directory.SetCurrentDirectory(Programs.BinFolder);
            try
            {
                string converted = VideoFormatConverter.ConvertVideo(source, "MP4");

                // The output keeps the source's folder and base name, with the format lower-cased
                // as its extension, and the source is deleted.
                Assert.Equal(Path.Combine(folder, "My clip.mp4"), converted);
                Assert.True(new FileInfo(converted).Length > 0);
                Assert.False(File.Exists(source));
                Assert.Empty(Directory.GetFiles(VideoFormatConverter.TempFolder));
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
        }

        [Fact]
        public void ConvertVideoWithoutFfmpegTouchesNoFile()
        {
            string folder = Programs.TempFolder();
            string source = Path.Combine(folder, "clip.flv");
            File.WriteAllText(source, "video");
            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                // With no ffmpeg in the current directory, the result keeps the source's folder
                // and .flv extension, and the source file stays.
                string result = VideoFormatConverter.ConvertVideo(source, "avi");

                Assert.Equal(folder, Path.GetDirectoryName(result));
                Assert.Equal(".flv", Path.GetExtension(result));
                Assert.True(File.Exists(source));
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
        }

        /// <summary>
        /// Each output type picks an extension and extra ffmpeg options; flv needs none, so its
        /// options are empty.
        /// </summary>
        [Theory]
        [InlineData(OutputType.ipod, "mp4", "-s 320x240")]
        [InlineData(OutputType.zune, "wmv", "-vcodec msmpeg4v2")]
        [InlineData(OutputType.nokia800, "mpg", "-s 400x240")]
        [InlineData(OutputType.flv, "flv", "")]
        public void OutputTypesMapToExtensionAndOptions(OutputType type, string extension, string options)
        {
            Assert.Equal(extension, VideoFormatConverter.GetOutfileExtension(type));
            Assert.Equal(options, VideoFormatConverter.GetFfmpegOutfileOptions(type));
        }

        [Fact]
        public void JoinStartsJoinVideosOnTheParts()
        {
            string folder = Programs.TempFolder();
            File.WriteAllText(Path.Combine(folder, "a.flv"), "AAA");
            File.WriteAllText(Path.Combine(folder, "b.flv"), "BBB");
            string previous = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Programs.BinFolder);
            try
            {
                // Parts given as b then a, with the target in another folder: the joined file
                // lands in the parts' folder under the target's file name, with the contents in
                // list order.
                JoinVideos.Join(new List<string> { Path.Combine(folder, "b.flv"), Path.Combine(folder, "a.flv") }, "/elsewhere/joined.flv");
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }

            Assert.Equal("BBBAAA", File.ReadAllText(Path.Combine(folder, "joined.flv")));
        }

        [Fact]
        public void ProcessOpsStartsAndWaitsOrThrowsWhenAsked()
        {
            string folder = Programs.TempFolder();
            string script = Path.Combine(folder, "touch.sh");
            File.WriteAllText(script, "#!/bin/sh\necho done > \"$1\"\n");
            // The script must be executable for ProcessOps to start it directly.
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();

            // With these flags the call returns only after the script has written its file. For a
            // missing program, the third flag decides whether the failure throws.
            ProcessOps.Start(script, Path.Combine(folder, "out.txt"), true, true);

            Assert.Equal("done\n", File.ReadAllText(Path.Combine(folder, "out.txt")));
            ProcessOps.Start(Path.Combine(folder, "missing"), "", false, true);
            Assert.ThrowsAny<Exception>(() => ProcessOps.Start(Path.Combine(folder, "missing"), "", true, true));
        }
    }

    public class WebTests
    {
        [Fact]
        public void DownloadRequestFlagIsQueriedAndSet()
        {
            string user = StandIn.NewUsername("flag");

            // A fresh random user has no flag yet, so the query answers the string false; SetFlag
            // answers true, and the next query sees it.
            Assert.Equal("false", DownloadRequestFlag.Query(user));
            Assert.Equal("true", DownloadRequestFlag.SetFlag(user, false));
            Assert.Equal("true", DownloadRequestFlag.Query(user));
        }

        [Fact]
        public void PostWebRequestSendsTheForm()
        {
            string user = StandIn.NewUsername("post");

            // A raw form post with uid and f=1 sets the same flag Query reads back. A failing post
            // is wrapped in an Exception whose message starts with Posting WebRequest Failed!
            Assert.Equal("true", Web.PostWebRequest("http://flag-service.example/", "uid=" + user + "&f=1"));
            Assert.Equal("true", DownloadRequestFlag.Query(user));
            Exception e = Assert.Throws<Exception>(() => Web.PostWebRequest("http://gdata.youtube.com/feeds/api/nothing", null));
            Assert.StartsWith("Posting WebRequest Failed!", e.Message);
        }

        [Fact]
        public void LanguageIsDetectedAndTranslated()
        {
            // DetectEnglish returns the detected language code for the text, not a yes-or-no
            // answer.
            Assert.Equal("fr", GoogleLanguageAPI.DetectEnglish("bonjour et merci pour la musique"));
            Assert.Equal("hello thank you", GoogleLanguageAPI.DetectAndTranslateToEnglish("bonjour merci"));
        }
    }

    public class AvatarTests
    {
        [Fact]
        public void DefaultGravatarCodeFollowsTheAddress()
        {
            // The code depends only on the trimmed address: padded and bare forms give the same
            // URL, and a different address changes it.
            string first = Avatar.PrepareDefaultGravatar(" 10.1.2.3 ");

            Assert.StartsWith("~/images/IdenticonHandler.ashx?size=30&code=", first);
            Assert.Equal(first, Avatar.PrepareDefaultGravatar("10.1.2.3"));
            Assert.NotEqual(first, Avatar.PrepareDefaultGravatar("10.1.2.4"));
        }

        [Fact]
        public void GravatarUrlHashesTheEmail()
        {
            System.Web.HttpRequest request = new System.Web.HttpRequest("default.aspx", "http://www.example.com:8080/default.aspx", "");

            // The app-relative default image is resolved against the request's host and port, then
            // URL-encoded into default; the email is hashed into gravatar_id, and a null email
            // throws ArgumentNullException.
            string url = Avatar.BuildGravatarUrl("someone@example.com", "~/images/a.png", request);

            Assert.Equal("http://www.gravatar.com/avatar.php?gravatar_id=16d113840f999444259f73bac9ab8b10&size=30&default=http%3a%2f%2fwww.example.com%3a8080%2fimages%2fa.png", url);
            Assert.Throws<ArgumentNullException>(() => Avatar.BuildGravatarUrl(null, "~/a.png", request));
        }
    }

    public class TextAndTimeTests
    {
        /// <summary>
        /// Each time is placed ten seconds past the whole minute. Zero minutes reads as now
        /// broadcasting, and times under an hour fall into the 5, 30 or hour band. 90 minutes gives
        /// 1h ago, and 26 hours 5 minutes gives 1d, 2h ago.
        /// </summary>
        [Theory]
        [InlineData(0, "now broadcasting")]
        [InlineData(4, "last 5 mins")]
        [InlineData(25, "last 30 mins")]
        [InlineData(45, "last hour")]
        [InlineData(90, "1h ago")]
        [InlineData(26 * 60 + 5, "1d, 2h ago")]
        public void AgoSaysHowLongAgo(int minutes, string expected)
        {
            Assert.Equal(expected, DateTimeOps.Ago(DateTime.UtcNow.AddMinutes(-minutes).AddSeconds(-10)));
        }

        [Fact]
        public void TrimmingKeepsTheLimit()
        {
            // TrimToLength trims spaces first. A longer text keeps limit minus three characters
            // and gets ..., so 7 letters plus ... make exactly 10. TrimToLastWholeWord cuts at the
            // limit and then back to the last space before adding ... beyond it: one two t becomes
            // one two.... With no space in the first 10 characters, onetwothre is kept whole.
            Assert.Equal("short", Utility.TrimToLength("  short  ", 10));
            Assert.Equal("abcdefg...", Utility.TrimToLength("abcdefghijklmnop", 10));
            Assert.Equal("one two...", Utility.TrimToLastWholeWord("one two three", 9));
            Assert.Equal("onetwothre...", Utility.TrimToLastWholeWord("onetwothree four", 10));
        }

        [Fact]
        public void TimeoutSlidesUpToInfinite()
        {
            // After a reset, each increase adds 20000 ms up to 60000, and the step after that
            // gives -1, which .NET timeouts read as infinite.
            int timeout = Utility.ResetSlidingTimeoutValue();
            List<int> steps = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                timeout = Utility.IncreaseTimeoutValue(timeout);
                steps.Add(timeout);
            }

            Assert.Equal(new[] { 20000, 40000, 60000, -1 }, steps);
        }

        [Fact]
        public void FileNamesLoseTheForbiddenCharacters()
        {
            // Each forbidden character has a fixed replacement: backslash, slash and pipe become
            // %, colon becomes -, star becomes @, question mark becomes ^, a double quote becomes
            // ', and angle brackets become braces. Null comes back as null.
            Assert.Equal("a%b%c-d@e^f'g{h}i%j", FileUtil.ReplaceInvalidCharactersInFileAndFoldername("a\\b/c:d*e?f\"g<h>i|j"));
            Assert.Null(FileUtil.ReplaceInvalidCharactersInFileAndFoldername(null));
        }
    }
}

namespace Tests
{
    public class SocialShareTests
    {
        [Fact]
        public void ShareLinksAreEncodedAndCarryTheVideoId()
        {
            // ParseUrl returns the v parameter of a watch link and null for a playlist link. The
            // two encoders differ: UrlPathEncode gives upper-case hex, while UrlEncode gives
            // lower-case hex and also writes a space as %20.
            Assert.Equal("kQ3bEbF1sW8", utdlib.SocialShare.ParseUrl("http://www.youtube.com/watch?v=kQ3bEbF1sW8&feature=related"));
            Assert.Null(utdlib.SocialShare.ParseUrl("http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57"));
            Assert.Equal("what%3F%20now", utdlib.SocialShare.UrlPathEncode("what? now"));
            Assert.Equal("a%20b%26c%3d%22d%22", utdlib.SocialShare.UrlEncode("a b&c=\"d\""));
        }
    }
}
