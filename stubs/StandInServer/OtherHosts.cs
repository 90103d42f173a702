// Stand-in server: the download-request flag service, Google's AJAX language API and YouTube's
// video files (made with ffmpeg from a test pattern, one per catalogue video and format).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace StandInServer
{
    class OtherHosts
    {
        readonly Catalogue catalogue;
        readonly BackEndService backEnd;
        readonly string videoFolder = Path.Combine(Path.GetTempPath(), "standin-videos");
        readonly object videoSync = new object();

        public OtherHosts(Catalogue catalogue, BackEndService backEnd)
        {
            this.catalogue = catalogue;
            this.backEnd = backEnd;
        }

        /// <summary>
        /// "?uid=user" answers whether the user has download requests waiting; "f=1" raises the
        /// flag. The values come in the query or in a posted form.
        /// </summary>
        public void HandleFlag(HttpListenerContext context)
        {
            NameValueCollection values = HttpUtility.ParseQueryString(context.Request.Url.Query);
            if (context.Request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                {
                    values.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                }
            }
            if (string.IsNullOrEmpty(values["uid"]))
            {
                Program.Reply(context, 200, "text/plain", "error: uid missing");
                return;
            }
            bool flag = backEnd.DownloadRequestFlag(values["uid"], values["f"] == "1");
            Program.Reply(context, 200, "text/plain", flag ? "true" : "false");
        }

        public void HandleLanguage(HttpListenerContext context)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            string[] words = Catalogue.Words((query["q"] ?? string.Empty).ToLowerInvariant());
            string json;
            if (context.Request.Url.AbsolutePath.EndsWith("/detect"))
            {
                int matches;
                string language = Detect(words, out matches);
                // Confidence is only the share of query words found in the chosen language's
                // catalogue word list. For example, three hits among four words give 0.75, so
                // isReliable is true.
                double confidence = words.Length == 0 ? 0 : (double)matches / words.Length;
                json = string.Format(CultureInfo.InvariantCulture,
                    "{{\"responseData\": {{\"language\":\"{0}\",\"isReliable\":{1},\"confidence\":{2}}}, \"responseDetails\": null, \"responseStatus\": 200}}",
                    language, confidence >= 0.5 ? "true" : "false", confidence);
            }
            else if (context.Request.Url.AbsolutePath.EndsWith("/translate"))
            {
                string[] pair = (query["langpair"] ?? "|").Split('|');
                int matches;
                string source = pair[0].Length > 0 ? pair[0] : Detect(words, out matches);
                // Unlike the real translation service, only translation into English changes
                // anything, and then word by word through the catalogue table. Words also drops
                // punctuation, and the result is joined with single spaces.
                string translated = string.Join(" ", Catalogue.Words(query["q"]).Select(w => Translate(w, source, pair[1])).ToArray());
                json = string.Format("{{\"responseData\": {{\"translatedText\":\"{0}\",\"detectedSourceLanguage\":\"{1}\"}}, \"responseDetails\": null, \"responseStatus\": 200}}",
                    HttpUtility.JavaScriptStringEncode(translated), source);
            }
            else
            {
                json = "{\"responseData\": null, \"responseDetails\": \"invalid method\", \"responseStatus\": 400}";
            }
            Program.Reply(context, 200, "text/javascript; charset=utf-8", json);
        }

        /// <summary>
        /// The language whose common words the text holds most; "und" when it holds none.
        /// </summary>
        string Detect(string[] words, out int matches)
        {
            string best = "und";
            matches = 0;
            foreach (KeyValuePair<string, string[]> language in catalogue.LanguageWords)
            {
                int count = words.Count(w => language.Value.Contains(w));
                if (count > matches)
                {
                    best = language.Key;
                    matches = count;
                }
            }
            return best;
        }

        string Translate(string word, string source, string destination)
        {
            string translation;
            if (destination == "en" && source != "en" && catalogue.Translations.TryGetValue(word.ToLowerInvariant(), out translation))
            {
                return translation;
            }
            return word;
        }

        /// <summary>
        /// GET /get_video?video_id=id&amp;fmt=format: a one-second test video in that format.
        /// </summary>
        public void HandleVideoFile(HttpListenerContext context)
        {
            NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
            string id = query["video_id"];
            string format = (query["fmt"] ?? "flv").ToLowerInvariant();
            if (id == null || catalogue.Video(id) == null || format.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                Program.Reply(context, 404, "text/plain", "Video not found");
                return;
            }
            string file = Path.Combine(videoFolder, id + "." + format);
            lock (videoSync)
            {
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(videoFolder);
                    string source = format == "mp3" ? "sine=duration=1" : "testsrc=duration=1:size=160x120:rate=25";
                    // Formats that ffmpeg doesn't know by their extension are made as flv.
                    if (Ffmpeg(string.Format("-f lavfi -i {0} \"{1}\"", source, file)) != 0
                        && Ffmpeg(string.Format("-f lavfi -i {0} -f flv \"{1}\"", source, file)) != 0)
                    {
                        Program.Reply(context, 500, "text/plain", "ffmpeg failed");
                        return;
                    }
                }
            }
            // Whatever the format, the reply is labelled video/x-flv and holds a generated test
            // pattern, or a tone for mp3, not the video itself.
            Program.Reply(context, 200, "video/x-flv", File.ReadAllBytes(file));
        }

        static int Ffmpeg(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("ffmpeg", "-y -loglevel error " + arguments);
            start.UseShellExecute = false;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
