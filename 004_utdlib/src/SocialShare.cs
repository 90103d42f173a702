/*
 * Opens share or bookmark pages of public services by building a query-string URL and passing it
 * to Process.Start. Facebook, Google Bookmarks and Delicious encode each argument with
 * HttpUtility.UrlPathEncode. MySpace builds a video embed snippet from the id that ParseUrl pulls
 * out of the URL and encodes its parts with the local helpers, while Digg maps the YouTube
 * category to a Digg topic and trims title and text before formatting them into the link. The
 * internal helpers adjust HttpUtility output so that question marks and spaces come out
 * percent-encoded.
 */
using System;
using System.Diagnostics;
using System.Web;

namespace utdlib
{
    public static class SocialShare
    {
        // http://faq.developer.facebook.com/sharer/

        public static void Facebook(string subject, string url)
        {
            // http://www.facebook.com/sharer.php?u=http%3A%2F%2Fwww.example.com%2F&t=Share+on+Facebook
            string sharelink = string.Format("http://www.facebook.com/sharer.php?u={0}&t={1}",
                   System.Web.HttpUtility.UrlPathEncode(url),
                   System.Web.HttpUtility.UrlPathEncode(subject));
            // Process.Start given a URL string relies on the shell opening it in the default
            // browser.
            Process.Start(sharelink);

        }

        public static void MySpace(string subject, string url)
        {
            // ParseUrl returns null for a URL without the /watch?v= marker, and string.Format then
            // inserts an empty string in both embed addresses.
            string youTubeVideoId = SocialShare.ParseUrl(url);

            string content = string.Format("<object width=\"425\" height=\"355\"><param name=\"movie\" value=\"http://www.youtube.com/v/{0}&hl=en&rel=0\"></param><param name=\"wmode\" value=\"transparent\"></param><embed src=\"http://www.youtube.com/v/{0}&hl=en&rel=0\" type=\"application/x-shockwave-flash\" wmode=\"transparent\" width=\"425\" height=\"355\"></embed></object>", youTubeVideoId);
            // Subject and page URL are path-encoded, which keeps characters such as & and = as
            // they are, while the embed markup goes through full UrlEncode so its quotes, angle
            // brackets and ampersands can sit inside the c parameter.
            subject = SocialShare.UrlPathEncode(subject);
            content = SocialShare.UrlEncode(content);
            url = SocialShare.UrlPathEncode(url);

            // http://www.myspace.com/Modules/PostTo/Pages/?t=&c=&u=
            string sharelink = string.Format("http://www.myspace.com/Modules/PostTo/Pages/?t={0}&c={1}&u={2}&l=1", subject, content, url);

            Process.Start(sharelink);
        }

        // http://about.digg.com/downloads/button/submit_advanced_topic.js
        // Share This Story!
        // http://digg.com/submit?phase=2&url={encoded_permalink_URL_including_http}&title={encoded_story_title}&bodytext={encoded_body_text}&topic={encoded_single_category}
        public static void Digg(string subject, string url, string desc, string youtubeCategory)
        {

            string diggCategory = string.Empty;

            // ToLower runs on every comparison, so matching ignores case ("Music" gives
            // videos_music) and a null category throws NullReferenceException.
            if (youtubeCategory.ToLower() == "autos")
            {
                diggCategory = "videos_educational";

            }
            else if (youtubeCategory.ToLower() == "comedy")
            {
                diggCategory = "videos_comedy";

            }
            else if (youtubeCategory.ToLower() == "education")
            {
                diggCategory = "videos_educational";

            }
            else if (youtubeCategory.ToLower() == "entertainment")
            {
                diggCategory = "videos_comedy";

            }
            else if (youtubeCategory.ToLower() == "film")
            {
                diggCategory = "videos_animation";

            }
            else if (youtubeCategory.ToLower() == "howto")
            {
                diggCategory = "videos_educational";

            }
            else if (youtubeCategory.ToLower() == "music")
            {
                diggCategory = "videos_music";

            }
            else if (youtubeCategory.ToLower() == "news")
            {
                diggCategory = "videos_educational";

            }
            else if (youtubeCategory.ToLower() == "nonprofit")
            {
                diggCategory = "videos_educational";


            }
            else if (youtubeCategory.ToLower() == "people")
            {
                diggCategory = "videos_people";

            }
            else if (youtubeCategory.ToLower() == "animals")
            {
                diggCategory = "videos_comedy";

            }
            else if (youtubeCategory.ToLower() == "tech")
            {
                diggCategory = "videos_educational";


            }
            else if (youtubeCategory.ToLower() == "sports")
            {
                diggCategory = "videos_sports";

            }
            else if (youtubeCategory.ToLower() == "travel")
            {
                diggCategory = "videos_people";

            }
            else
            {
                // Any category not listed, including an empty string, falls back to
                // videos_educational.
                diggCategory = "videos_educational";

            }

            // title < 80 characters
            //  bodytext < 400

            subject = Utility.TrimToLastWholeWord(subject, 57);
            // TrimToLastWholeWord gets 57 for the title and 347 for the body text, below the 80
            // and 400 noted above.
            desc = Utility.TrimToLastWholeWord(desc, 347);

            string shareLink = "http://digg.com/submit?phase=2&url={0}&title={1}&bodytext={2}&topic={3}";

            string url2 = string.Format(shareLink, url, subject, desc, diggCategory);
            Process.Start(url2);

        }

        // http://www.google.com/bookmarks/mark?op=add&bkmk=http%3a%2f%2fwww.example.com%2f&title=Example%20site&annotation=Example%20of%20a%20web%20page
        public static void GoogleBookmark(string subject, string url, string desc)
        {
            string shareLink = string.Format("http://www.google.com/bookmarks/mark?op=add&output=popup&bkmk={0}&title={1}&annotation={2}",
                                   System.Web.HttpUtility.UrlPathEncode(url),
                                   System.Web.HttpUtility.UrlPathEncode(subject),
                                   System.Web.HttpUtility.UrlPathEncode(desc));
            Process.Start(shareLink);
        }

        // http://delicious.com/post?url=http%3A%2F%2Fgoogle.com%2F&notes=Example%20site
        public static void Delicious(string subject, string url, string desc)
        {
            string shareLink = string.Format("http://delicious.com/post?url={0}&title={1}&notes={2}",
                                   System.Web.HttpUtility.UrlPathEncode(url),
                                   System.Web.HttpUtility.UrlPathEncode(subject),
                                   System.Web.HttpUtility.UrlPathEncode(desc));
            Process.Start(shareLink);
        }

        internal static string UrlPathEncode(string str)
        {
            // HttpUtility.UrlPathEncode encodes only the part before the first '?', so replacing
            // every '?' first lets the whole string be encoded; "why? now" becomes "why%3F%20now".
            str = str.Replace("?", "%3F");
            return System.Web.HttpUtility.UrlPathEncode(str);
        }

        internal static string UrlEncode(string str)
        {
            // HttpUtility.UrlEncode turns spaces into '+', so the result is passed on to turn them
            // into %20.
            str = System.Web.HttpUtility.UrlEncode(str);
            return UrlEncodeSpaces(str);
        }

        internal static string UrlEncodeSpaces(string str)
        {
            //  An ASP.NET encoding method converts spaces to a '+' character, not to a percent-20. So you must modify the encoded values returned by UrlEncode:
            if (str != null && str.IndexOf('+') >= 0)
            {
                str = str.Replace("+", "%20");
            }
            return str;
        }

        internal static string ParseUrl(string url)
        {
            // The constructor throws UriFormatException for a string that is not an absolute URI,
            // and ArgumentNullException for null, before the marker search runs.
            Uri uri = new Uri(url);

            string id = "/watch?v=";
            int indx = url.IndexOf(id);
            if (indx >= 0)
            {
                // Keeps the text after the marker up to the first '&': a URL ending in
                // /watch?v=abc123&feature=x gives abc123, and one with no '&' after the marker
                // gives the whole remainder.
                string str = url.Substring(indx + id.Length);

                string[] tmp = str.Split('&');
                return tmp[0];
            }

            // Reached only when the URL has no /watch?v= marker.
            return null;
        }
    }
}
