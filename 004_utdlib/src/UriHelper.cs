/*
 * Validates a URL string and turns it into an absolute Uri whose query string is trimmed by
 * Utility.TrimQueryString. Relative URLs are resolved against the YouTube site root. Every failure
 * is reported as a plain Exception whose message starts with a tag such as "(#uri 2)" and includes
 * the inner error message.
 */
using System;

namespace utdlib
{
    public class UriHelper
    {
        public static Uri CreateSupportedUrl(string url)
        {
            Uri tmpUri = null;

            // Check if the url is a well formed relative or absolute URI
            if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
            {
                // Rejects strings that are well formed as neither a relative nor an absolute URI,
                // e.g. ones containing spaces.
                throw new Exception(string.Format("(#uri 1) CreateSupportedUrl IsWellFormedUriString UriKind.RelativeOrAbsolute returns false {0}", url));
            }

            // Check if it is a relative Uri
            if (Uri.IsWellFormedUriString(url, UriKind.Relative))
            {
                // A relative path such as "/watch" is resolved against the site root and keeps its
                // path.
                tmpUri = new Uri(new Uri(@"http://www.youtube.com"), url);
            }
            else
            {
                // Check if it is an absolute Uri
                try
                {
                    tmpUri = new Uri(url, UriKind.Absolute);
                }
                catch (System.Exception ex)
                {
                    throw new Exception(string.Format("(#uri 2) CreateSupportedUrl new Uri({0}, UriKind.Absolute) Exception: {1}", url, ex.Message));
                }
            }

            // We are done validating. Apply the url rules now  
            string newUrl = string.Empty;
            try
            {
                // Whatever TrimQueryString returns must parse as an absolute URI, otherwise the
                // "3b" exception is thrown. The "3a" exception raised inside this try is also
                // caught and rewrapped as "3b".
                newUrl = Utility.TrimQueryString(tmpUri.ToString());
                if (string.IsNullOrEmpty(newUrl))
                {
                    throw new Exception(string.Format("(#uri 3a) CreateSupportedUrl TrimQueryString return null: {0}", tmpUri));
                }
                tmpUri = new Uri(newUrl, UriKind.Absolute);
            }
            catch (System.Exception ex)
            {
                throw new Exception(string.Format("(#uri 3b) CreateSupportedUrl TrimQueryString Exception: {0} Exception: {1}", tmpUri, ex.Message));
            }

            if (tmpUri == null || string.IsNullOrEmpty(tmpUri.ToString()))
            {
                throw new Exception(string.Format("(#uri 3a) CreateSupportedUrl returns null: {0}", tmpUri));
            }

            return tmpUri;
        }
    }
}
