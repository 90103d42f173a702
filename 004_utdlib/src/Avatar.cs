/*
 * Builds avatar image URLs for a user. PrepareDefaultGravatar turns an IP string into an
 * app-relative identicon handler path. BuildGravatarUrl makes that path absolute against the
 * current request, URL-encodes it, and appends it as the fallback image of a Gravatar URL keyed by
 * the MD5 of the email. ExpandTildePath and Left exist only to support that expansion. The
 * instance properties are a plain bag of user, location and last-broadcast details with no
 * behavior of their own.
 */
#region using directives

using System;
using System.Web;
using System.Web.Security;
using Docuverse.Identicon;

#endregion

namespace utdlib
{
    // An user icon
    public class Avatar
    {
        /// <summary>
        /// Every string property starts as string.Empty and the GUID as Guid.Empty, so an unset
        /// Avatar returns null only if a caller assigns one.
        /// </summary>
        private string email = string.Empty;
        public string Email { get { return email; } set { email = value; } }

        private Guid userGuid = Guid.Empty;
        public Guid UserGuid { get { return userGuid; } set { userGuid = value; } }

        private string ip = string.Empty;
        public string Ip { get { return ip; } set { ip = value; } }

        private string countryShortName = string.Empty;
        public string CountryShortName { get { return countryShortName; } set { countryShortName = value; } }

        private string countryLongName = string.Empty;
        public string CountryLongName { get { return countryLongName; } set { countryLongName = value; } }

        private string lastVideoBroadcastedTitle = string.Empty;
        public string LastVideoBroadcastedTitle { get { return lastVideoBroadcastedTitle; } set { lastVideoBroadcastedTitle = value; } }

        private string lastVideoBroadcastedVideoId = string.Empty;
        public string LastVideoBroadcastedVideoId { get { return lastVideoBroadcastedVideoId; } set { lastVideoBroadcastedVideoId = value; } }

        public static string PrepareDefaultGravatar(string ip)
        {
            ip = ip.Trim();
            if (string.IsNullOrEmpty(ip))
            {
                // An IP that is empty after trimming gets a time-based seed of milliseconds then
                // seconds, e.g. "123 45", so anonymous users don't all get the same icon.
                ip = DateTime.Now.Millisecond + " " + DateTime.Now.Second;
            }
            // Size 30 matches the size passed to Gravatar in BuildGravatarUrl.
            return string.Format("~/images/IdenticonHandler.ashx?size={0}&code={1}", 30, IdenticonUtil.Code(ip));
        }

        public static string BuildGravatarUrl(string email, string defaultGravatar, HttpRequest request)
        {
            if (email == null)
            {
                throw new ArgumentNullException("email", "Email should not be null.");
            }

            if (defaultGravatar == null)
            {
                throw new ArgumentNullException("defaultGravatar", "Default gravatar should not be null.");
            }

            string em = string.Empty;


            // build default gravatar url
            if (request.Url.Port != 80)
            {
                // A port other than 80 is written out, e.g. port 8080 and application path "/app/"
                // give scheme, host, ":8080" and then "/app/images/IdenticonHandler.ashx?...".
                defaultGravatar = string.Format("{0}://{1}:{2}{3}", request.Url.Scheme, request.Url.Host, request.Url.Port,
                                                                    ExpandTildePath(defaultGravatar,
                                                                                    request.ApplicationPath));
            }
            else
            {
                // Only port 80 omits the port; the check ignores the scheme, so an https request
                // on 443 still gets ":443".
                defaultGravatar = string.Format("{0}://{1}{2}", request.Url.Scheme, request.Url.Host,
                                                                ExpandTildePath(defaultGravatar, request.ApplicationPath));
            }

            // Encoding is needed because the fallback URL carries its own size and code query,
            // which would otherwise merge into the Gravatar query string.
            defaultGravatar = HttpUtility.UrlEncode(defaultGravatar);

            // The email is hashed exactly as given, with no trimming or lowercasing; only the hex
            // digest is lowercased.
            em = FormsAuthentication.HashPasswordForStoringInConfigFile(email, "md5").ToLower();
            if (em.Length != 0)
            {
                return string.Format("http://www.gravatar.com/avatar.php?gravatar_id={0}&size={1}&default={2}", em, 30,
                                     defaultGravatar);
            }
            return string.Empty;
        }

        #region private methods
        /// <summary>
        /// Replaces a leading "~/" with the application path minus any trailing slash, e.g.
        /// "~/images/x" with "/app/" gives "/app/images/x", and with "/" gives "/images/x". Other
        /// paths come back unchanged. The path must have at least two characters for the Substring
        /// check.
        /// </summary>
        private static string ExpandTildePath(string path, string applicationPath)
        {
            string pathClone = path;
            if (pathClone.Substring(0, 2) == "~/")
            {
                string appPath = applicationPath ?? string.Empty;
                if (appPath.EndsWith("/"))
                {
                    appPath = Left(appPath, appPath.Length - 1);
                }
                return appPath + pathClone.Substring(1);
            }
            return path;
        }

        /// <summary>
        /// Returns the first length characters, or the whole string when length reaches or exceeds
        /// its length.
        /// </summary>
        private static string Left(string str, int length)
        {
            if (length >= str.Length)
            {
                return str;
            }
            return str.Substring(0, length);
        }
        #endregion
    }
}
