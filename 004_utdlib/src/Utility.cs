/*
 * Static helpers for a downloader client and its web side. Per-user settings are read and written
 * through RegistryCurrentUserWrapper: the download parent folder, account name and id, flags and
 * proxy credentials. Passwords go through EncDec on the way in and out. Folder helpers build paths
 * below the stored parent folder, and GetDownloadTypename reverses that layout. URL helpers
 * resolve relative URLs against a fixed base, classify them by path keys from utdlibSettings and
 * reduce them to one query parameter; CheckQueryType depends on TrimQueryString. The rest covers
 * proxy setup, temporary account names, input checks with message boxes, sliding timeouts, text
 * shortening and artist URL rewriting.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web.Security;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Web;
using log4net;

namespace utdlib
{
    public class Utility
    {
        private static string MyYouTube = "My YouTube";
        private static string Temp = "temp";
        private static string Download = "Download";
        /// <summary>
        /// Subfolder names are the DownloadType member names, so renaming an enum member changes
        /// the folder used for downloads.
        /// </summary>
        private static string SingleVideos = DownloadType.SingleVideos.ToString();
        private static string User = DownloadType.User.ToString();
        private static string Group = DownloadType.Group.ToString();
        private static string Favorite = DownloadType.Favorite.ToString();
        private static string Playlist = DownloadType.Playlist.ToString();
        /// <summary>
        /// Marks temporary account usernames. CreateTempAccountUsername puts it first and
        /// IsTempAccountUsername tests for it at index 0, so changing it stops existing temporary
        /// names from being recognised.
        /// </summary>
        private const string GlobalGuid = "ab2e32d4af454d538a9913a2d8c21d1d";
        
        public static string GetSingleVideosDownloadSubFolder()
        {
            return SingleVideos;
        }

        public static string GetUserDownloadSubFolder()
        {
            return User;
        }

        public static string GetGroupDownloadSubFolder()
        {
            return Group;
        }

        public static string GetFavoriteDownloadSubFolder()
        {
            return Favorite;
        }

        public static string GetPlaylistDownloadSubFolder()
        {
            return Playlist;
        }

        public static string GetYouTubeBatchDownloaderSingleVideosFolder()
        {
            string parentFolder = GetMyYouTubeParentFolder();
            // With a stored parent of C:\Data this yields C:\Data\My
            // YouTube\Download\SingleVideos. The other folder getters follow the same pattern one
            // or two levels up.
            parentFolder = Path.Combine(parentFolder, Path.Combine(MyYouTube, Path.Combine(Download, GetSingleVideosDownloadSubFolder())));
            return parentFolder;
        }

        public static string GetYouTubeBatchDownloaderDownloadFolder()
        {
            string parentFolder = GetMyYouTubeParentFolder();
            parentFolder = Path.Combine(parentFolder, Path.Combine(MyYouTube, Download));
            return parentFolder;
        }

        public static string GetYouTubeBatchDownloaderTempFolder()
        {
            string parentFolder = GetMyYouTubeParentFolder();
            parentFolder = Path.Combine(parentFolder, Path.Combine(MyYouTube, Temp));
            return parentFolder;
        }

        /// <summary>
        /// Parent folder for download and temporary ( ts, eac3, mkv,wav, etc.. ) folder
        /// </summary>
        public static string GetMyYouTubeFolder()
        {
            string parentFolder = GetMyYouTubeParentFolder();
             parentFolder = Path.Combine(parentFolder, MyYouTube);
            return parentFolder;
        }
        
        /// <summary>
        /// Returns null when the host of the url contains the filter or the url is not absolute
        /// </summary>
        /// <param name="absoluteUrl"></param>
        /// <param name="filter"></param>
        public static string SiteUrlFilter(string absoluteUrl, string filter)
        {
            string fixedAbsoluteUrl = absoluteUrl;

            Uri origSearchUri = null;

            try
            {
                origSearchUri = new Uri(absoluteUrl);

                string searchQueryResult = origSearchUri.Host;

                if (searchQueryResult.ToLower().IndexOf(filter.ToLower()) >= 0)
                {
                    return null;
                }
                else
                {
                    return fixedAbsoluteUrl;
                }
            }
            catch (Exception theException)
            {
                return null;
            }
        }

        public static QueryKeyType CheckQueryType(string query)
        {
            // A URL that TrimQueryString rejects, or cannot reduce to one known key and value, is
            // classed as None before any key is checked.
            string trimmedQueryString = TrimQueryString(query);

            if (string.IsNullOrEmpty(trimmedQueryString))
            {
                return QueryKeyType.None;
            }
            
            // Keys are tested in a fixed order and the first match wins. IndexOf must be greater
            // than 0, so a key at the very start of the string does not count.
            if (query.IndexOf(Properties.utdlibSettings.Default.PathVideosKey) > 0)
            {
                return QueryKeyType.User;
            }
            else if (query.IndexOf(Properties.utdlibSettings.Default.PathPlayListKey) > 0)
            {
                return QueryKeyType.Playlist;
            }
            else if (query.IndexOf(Properties.utdlibSettings.Default.PathGroupKey) > 0)
            {
                return QueryKeyType.Group;
            }
            else if (query.IndexOf(Properties.utdlibSettings.Default.PathFavoriteKey) > 0)
            {
                return QueryKeyType.Favorite;
            }
            else if (query.IndexOf(Properties.utdlibSettings.Default.PathSingleVideoKey) > 0)
            {
                return QueryKeyType.SingleVideos;
            }

            return QueryKeyType.None;
        }

        /// <summary>
        /// http://www.youtube.com/artist/Muse
        /// http://www.youtube.com/results?search_query=Muse
        /// 
        /// Trimmable
        /// http://www.youtube.com/movies?p=opCpUwLN2Rk
        ///  
        /// </summary>
        /// <param name="url"></param>
        public static string TrimQueryString(string url)
        {
            string trimmedQueryCollection = string.Empty;
            Uri origSearchUri = null;

            if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
            {
                return null;
            }

            // Relative URLs are resolved against the fixed base, so Query, Scheme and Host are
            // available in both cases.
            if (Uri.IsWellFormedUriString(url, UriKind.Relative))
            {
                origSearchUri = new Uri(new Uri("http://www.youtube.com"), url);
            }
            else if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                origSearchUri = new Uri(url);
            }

            string queryCollection = string.Empty;
            queryCollection = origSearchUri.Query;

            if (!string.IsNullOrEmpty(queryCollection))
            {
                // "/artist/u2?next_url=default&awqJIstlKbM"

                if (queryCollection.ToLower().IndexOf("next_url=") >= 0)
                {
                    // /results?search_query=robert+tepper&next_url=%2Fvideo%3Fvid%3D57fa479d8323ab05
                    return null;
                }

                // Uri.Query starts with '?', which is dropped before parsing.
                queryCollection = queryCollection.Substring(1);

                //p=PZ_GG7JnypA&search_query=muse

                NameValueCollection queryCollectionNameValueCollection = HttpUtility.ParseQueryString(queryCollection);
                string queryResult ;

                // Path keys are searched in the whole url string, query included, in the same
                // order as CheckQueryType. Only the first matching branch runs.
                if (url.IndexOf(Properties.utdlibSettings.Default.PathVideosKey) > 0)
                {
                    queryResult = queryCollectionNameValueCollection[Properties.utdlibSettings.Default.QueryVideosKey];

                    if (!string.IsNullOrEmpty(queryResult))
                    {

                        // http://www.youtube.com/artist/u2?zzo8k_oTibQ
                        trimmedQueryCollection = string.Format("{0}://{1}/{2}?{3}={4}",
                                                origSearchUri.Scheme,
                                                origSearchUri.Host,
                                                Properties.utdlibSettings.Default.PathVideosKey,
                                                Properties.utdlibSettings.Default.QueryVideosKey,
                                                queryResult);
                    }
                }
                else if (url.IndexOf(Properties.utdlibSettings.Default.PathPlayListKey) > 0)
                {
                    queryResult = queryCollectionNameValueCollection[Properties.utdlibSettings.Default.QueryPlayListKey];

                    if (!string.IsNullOrEmpty(queryResult))
                    {
                        trimmedQueryCollection = string.Format("{0}://{1}/{2}?{3}={4}",
                                                origSearchUri.Scheme,
                                                origSearchUri.Host,
                                                Properties.utdlibSettings.Default.PathPlayListKey,
                                                Properties.utdlibSettings.Default.QueryPlayListKey,
                                                queryResult);
                    }
                }
                else if (url.IndexOf(Properties.utdlibSettings.Default.PathGroupKey) > 0)
                {
                    queryResult = queryCollectionNameValueCollection[Properties.utdlibSettings.Default.QueryGroupKey];

                    if (!string.IsNullOrEmpty(queryResult))
                    {
                        trimmedQueryCollection = string.Format("{0}://{1}/{2}?{3}={4}",
                                                origSearchUri.Scheme,
                                                origSearchUri.Host,
                                                Properties.utdlibSettings.Default.PathGroupKey,
                                                Properties.utdlibSettings.Default.QueryGroupKey,
                                                queryResult);
                    }
                }
                else if (url.IndexOf(Properties.utdlibSettings.Default.PathFavoriteKey) > 0)
                {
                    queryResult = queryCollectionNameValueCollection[Properties.utdlibSettings.Default.QueryFavoriteKey];


                    if (!string.IsNullOrEmpty(queryResult))
                    {
                        trimmedQueryCollection = string.Format("{0}://{1}/{2}?{3}={4}",
                                                origSearchUri.Scheme,
                                                origSearchUri.Host,
                                                Properties.utdlibSettings.Default.PathFavoriteKey,
                                                Properties.utdlibSettings.Default.QueryFavoriteKey,
                                                queryResult);
                    }
                }
                else if (url.IndexOf(Properties.utdlibSettings.Default.PathSingleVideoKey) > 0)
                {
                    queryResult = queryCollectionNameValueCollection[Properties.utdlibSettings.Default.QuerySingleVideoKey];

                    if (!string.IsNullOrEmpty(queryResult))
                    {
                        trimmedQueryCollection = string.Format("{0}://{1}/{2}?{3}={4}",
                                                origSearchUri.Scheme,
                                                origSearchUri.Host,
                                                Properties.utdlibSettings.Default.PathSingleVideoKey,
                                                Properties.utdlibSettings.Default.QuerySingleVideoKey,
                                                queryResult);
                    }
                }
            }

            return trimmedQueryCollection;
        }

        /// <summary>
        /// Parses like TrimQueryString but without its filtering. Returns the decoded query
        /// parameters, or null for a malformed URL or one without a query.
        /// </summary>
        public static NameValueCollection QueryString(string url)
        {
            string queryCollection = string.Empty;
            Uri origSearchUri = null;

            if (!Uri.IsWellFormedUriString(url, UriKind.RelativeOrAbsolute))
            {
                return null;
            }

            if (Uri.IsWellFormedUriString(url, UriKind.Relative))
            {
                origSearchUri = new Uri(new Uri("http://www.youtube.com"), url);
            }
            else if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                origSearchUri = new Uri(url);
            }

            queryCollection = origSearchUri.Query;

            if (!string.IsNullOrEmpty(queryCollection))
            {
                queryCollection = queryCollection.Substring(1);

                //p=PZ_GG7JnypA&search_query=muse

                NameValueCollection queryCollectionNameValueCollection = HttpUtility.ParseQueryString(queryCollection);

                return queryCollectionNameValueCollection;
            }

            return null;
        }

        /// <summary>
        /// Strips the download root and expects exactly three pieces: an empty one before the
        /// leading separator, the type folder and the name. With root C:\P\My YouTube\Download, the
        /// path C:\P\My YouTube\Download\User\abc splits into "", "User" and "abc" and returns
        /// "abc". A shallower or deeper path returns null. Replace is case-sensitive, so a root
        /// that differs only in case is not removed.
        /// </summary>
        public static string GetDownloadTypename(string downloadingFolderName)
        {
            string relativeZendaLiaDownload = downloadingFolderName.Replace(GetYouTubeBatchDownloaderDownloadFolder(), "");
            string[] piece = relativeZendaLiaDownload.Split(new char[] { Path.DirectorySeparatorChar });

            if (piece.Length == 3)
            {
                string folderDownloadType = piece[1];
                string downloadTypename = piece[2];

                return downloadTypename;
            }

            return null;
        }

        /// <summary>
        /// Each stored setting below goes through RegistryCurrentUserWrapper under its own value
        /// name, and its getter and setter must use the same name.
        /// </summary>
        public static string GetMyYouTubeParentFolder()
        {
            return RegistryCurrentUserWrapper.GetValue("MyYouTubeParentFolder");
        }

        public static void SetMyYouTubeParentFolder(string path)
        {
            RegistryCurrentUserWrapper.SetValue("MyYouTubeParentFolder", path);
        }

        public static string GetUsername()
        {
            return RegistryCurrentUserWrapper.GetValue("un");
        }

        public static void SetUsername(string username)
        {
            RegistryCurrentUserWrapper.SetValue("un", username);
        }

        public static string GetPassword()
        {
            string encryptedPassword = string.Empty;
            encryptedPassword = RegistryCurrentUserWrapper.GetValue("pw");

            // Decryption takes the current Windows user name as its second argument, as
            // SetPassword does, so the pair only round-trips under the same user name.
            return EncDec.Decrypt(encryptedPassword, Environment.UserName);
        }

        public static void SetPassword(string password)
        {
            string encryptedPassword = string.Empty;
            encryptedPassword = EncDec.Encrypt(password, Environment.UserName);

            RegistryCurrentUserWrapper.SetValue("pw", encryptedPassword);
        }

        public static string GetUserId()
        {
            return RegistryCurrentUserWrapper.GetValue("uid");
        }

        public static void SetUserId(string userId)
        {
            RegistryCurrentUserWrapper.SetValue("uid", userId);
        }

        public static bool GetIsAppendVideoId()
        {
            // Defaults to true when the value is missing or not a valid boolean, because
            // bool.Parse throws and the exception is swallowed.
            bool isAppendVideoId = true;

            try
            {
                isAppendVideoId = bool.Parse(RegistryCurrentUserWrapper.GetValue("IsAppendVideoId"));
            }
            catch (Exception theException)
            {
            }

            return isAppendVideoId;
        }

        public static void SetIsAppendVideoId(bool isAppendVideoId)
        {
            RegistryCurrentUserWrapper.SetValue("IsAppendVideoId", isAppendVideoId.ToString());
        }

        public static bool GetIsHighQualityVideo()
        {
            bool isHighQualityVideo = true;

            try
            {
                isHighQualityVideo = bool.Parse(RegistryCurrentUserWrapper.GetValue("IsHighQualityVideo"));
            }
            catch (Exception theException)
            {
            }

            return isHighQualityVideo;
        }

        public static void SetIsHighQualityVideo(bool isHighQualityVideo)
        {
            RegistryCurrentUserWrapper.SetValue("IsHighQualityVideo", isHighQualityVideo.ToString());
        }


        public static bool GetIsRegisterUserProvideOrTempUsername()
        {
            // Unlike the other flags, this one defaults to false.
            bool isReg = false;

            try
            {
                isReg = bool.Parse(RegistryCurrentUserWrapper.GetValue("IsReg"));
            }
            catch (Exception theException)
            {
            }

            return isReg;
        }

        public static void SetIsRegisterUserProvideOrTempUsername(bool isReg)
        {
            RegistryCurrentUserWrapper.SetValue("IsReg", isReg.ToString());
        }

        public static bool IsProxyEnabled()
        {
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\";
            string valueName = "ProxyEnable";

            Int32 intProxyEnabled = -1;
            // Reads the ProxyEnable value from the Windows Internet Settings key through the
            // two-argument overload, which returns an object. Only the value 1 counts as enabled.
            intProxyEnabled = ((int)RegistryCurrentUserWrapper.GetValue(keyName, valueName));

            // 1 in registry indicates that the proxy is enabled
            if (intProxyEnabled == 1)
            {
                return true;
            }

            return false;

        }

        public static string GetProxyServerAddress()
        {
            string keyName = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\";
            string valueName = "ProxyServer";

            return (string)RegistryCurrentUserWrapper.GetValue(keyName, valueName);
        }

        public static string GetProxyUsername()
        {
            return RegistryCurrentUserWrapper.GetValue("pun");
        }

        public static void SetProxyUsername(string username)
        {
            RegistryCurrentUserWrapper.SetValue("pun", username);
        }

        public static string GetProxyPassword()
        {
            string encryptedPassword = string.Empty;
            encryptedPassword = RegistryCurrentUserWrapper.GetValue("ppw");

            return EncDec.Decrypt(encryptedPassword, Environment.UserName);
        }

        public static void SetProxyPassword(string password)
        {
            string encryptedPassword = string.Empty;
            encryptedPassword = EncDec.Encrypt(password, Environment.UserName);

            RegistryCurrentUserWrapper.SetValue("ppw", encryptedPassword);
        }


        public static IWebProxy GetProxyWithCredential()
        {
            if (IsProxyEnabled())
            {
                WebProxy proxy = null;
                string proxyServerAddres = string.Empty;

                try
                {
                    proxyServerAddres = GetProxyServerAddress();
                    // The second argument turns on proxy bypass for local addresses. An invalid
                    // address is rethrown as a plain Exception that carries the address text.
                    proxy = new WebProxy(proxyServerAddres, true);
                }
                catch (Exception theException)
                {
                    throw new Exception(string.Format("GetProxyWithCredential Exception: {0} - {1}", theException.Message, proxyServerAddres));
                }

                // Stored proxy credentials come first; without a stored username, the current
                // Windows logon credentials are used.
                if (!string.IsNullOrEmpty(GetProxyUsername()))
                {
                    proxy.Credentials = new NetworkCredential(Utility.GetProxyUsername(), Utility.GetProxyPassword());
                }
                else
                {
                    proxy.Credentials = CredentialCache.DefaultCredentials;
                }

                return proxy;
            }

            // With no proxy enabled, the system default proxy is returned unchanged.
            return WebRequest.DefaultWebProxy;
        }

        public static string CreateTempAccountUsername()
        {
            // Both parts are 32 hex digits, so each name is 64 characters long and starts with
            // GlobalGuid.
            string randomComponent = string.Format("{0}{1}", GlobalGuid, Guid.NewGuid().ToString("N"));
            
            // e.g. ab2e32d4af454d538a9913a2d8c21d1dde21fdc62fd54e24ac63b6a1aaaec970
            return randomComponent;
        }

        public static bool IsTempAccountUsername(string username)
        {
            if (!string.IsNullOrEmpty(username))
            {
                // Surrounding spaces are trimmed before the prefix test. Null or empty input
                // throws ArgumentException instead of returning false.
                username = username.Trim();

                if (username.IndexOf(Utility.GlobalGuid) == 0)
                {
                    return true;
                }

                return false;
            }

            throw new ArgumentException("username is null or empty");
        }

        public static bool IsTempAccountUsername(Guid userProviderGuid)
        {
            // Looks the user up by provider key; an unknown key returns false rather than
            // throwing.
            MembershipUser user = Membership.GetUser(userProviderGuid);

            if (user == null)
            {
                return false;
            }

            if (Utility.IsTempAccountUsername(user.UserName))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Checks run in order and only the first failing rule shows a warning box, so the caller
        /// needs a UI context. Lengths from 7 to 20 inclusive pass, and spaces and commas are
        /// rejected. ValidateUsername applies the same rules.
        /// </summary>
        public static bool ValidatePassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                MessageBox.Show("The New Password can't be blank", "Password Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            if (password.Length < 7 || password.Length > 20)
            {
                MessageBox.Show("Invalid Password. Requires 7 -20 characters", "Invalid Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            if (password.IndexOfAny(new char[] { ',', ' ' }) != -1)
            {
                MessageBox.Show("Invalid Password. No Space or Comma allowed", "Invalid Password", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        public static bool ValidateUsername(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                MessageBox.Show("Username can't be blank", "Username Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            if (username.Length < 7 || username.Length > 20)
            {
                MessageBox.Show("Invalid Username. Requires 7 -20 characters", "Invalid Username", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            if (username.IndexOfAny(new char[] { ',', ' ' }) != -1)
            {
                MessageBox.Show("Invalid Username. No Space or Comma allowed", "Invalid Username", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
            
            return true;
        }

        public static int IncreaseTimeoutValue(int oldTimeout)
        {
            int newTimeout = 0;

            int INFINITE_TIMEOUT = -1;
            int MAX_TIME_OUT = 60000; // 60 seconds
            int SLIDE_TIME_OUT = 20000; // 20 seconds

            // Each call adds 20 seconds; past 60 seconds the result becomes -1, meaning infinite.
            // Starting from 0 the sequence is 20000, 40000, 60000, then -1. Passing -1 back in
            // gives 19999.
            newTimeout = oldTimeout + SLIDE_TIME_OUT;

            if (newTimeout > MAX_TIME_OUT)
            {
                newTimeout = INFINITE_TIMEOUT;
            }

            return newTimeout;
        }


        /// <summary>
        /// Starting value of the sequence that IncreaseTimeoutValue climbs from.
        /// </summary>
        public static int ResetSlidingTimeoutValue()
        {
            return 0;
        }


        public static string TrimToLength(string unTrimmed, int maxLength)
        {
            // Input must not be null. Over-long text is cut so that the result, including "...",
            // is exactly maxLength: "abcdefghij" with 8 gives "abcde...". A maxLength below 3
            // makes TrimToEnd throw.
            if (unTrimmed.Trim().Length <= maxLength)
            {
                return unTrimmed.Trim();
            }

            return TrimToEnd(unTrimmed.Trim(), maxLength, "...");
        }

        public static string TrimToLastWholeWord(string unTrimmed, int maxLength)
        {
            if (unTrimmed.Trim().Length <= maxLength)
            {
                return unTrimmed.Trim();
            }

            // The result can be up to maxLength plus three characters, because the ellipsis is
            // added after the cut.
            return TrimToLastWholeWord(unTrimmed.Trim(), ' ', maxLength, "...");
        }

        public static string TrimToLastWholeWord(string unTrimmed, char wordDelimiter, int maxLength, string ellipsis)
        {
            // A delimiter after index 0 anywhere in the full text turns on the word cut; otherwise
            // the text is cut hard at maxLength. Example: "the quick brown fox" with 12 cuts to
            // "the quick br", backs up to the space at index 9 and returns "the quick...".
            // maxLength must not exceed the text length.
            int indexOfFirstLookForwardDelimit = unTrimmed.LastIndexOf(wordDelimiter);

            string wordBreakTrimmed = unTrimmed.Substring(0, maxLength);

            if (indexOfFirstLookForwardDelimit > 0)
            {
                int indexOfLastWordBreak = wordBreakTrimmed.LastIndexOf(wordDelimiter);

                if (indexOfLastWordBreak > 0)
                {
                    wordBreakTrimmed = wordBreakTrimmed.Substring(0, indexOfLastWordBreak);
                }
            }
            
            return wordBreakTrimmed + ellipsis;
        }

        public static string TrimToEnd(string unTrimmed, int maxLength, string ellipsis)
        {
            // maxLength must be at least the ellipsis length and at most the text length, or
            // Substring throws.
            string littleBitTrimmed = unTrimmed.Substring(0, maxLength - ellipsis.Length);
            return littleBitTrimmed + ellipsis;
        }

        public static string TryKeepRewriteArtistUrl(string origRewriteUrl, string artistName)
        {
            if (string.IsNullOrEmpty(artistName))
            {
                return null;
            }
            
            // Names starting with these prefixes, in any case, are replaced by one fixed spelling,
            // so every variant yields the same URL.
            if (artistName.ToLower().IndexOf("beyonc") == 0)
            {
                artistName = "Beyonce";
            }
            else  if (artistName.ToLower().IndexOf("t.i.") == 0)
            {
                artistName = "T.I";
            }

            try
            {
                // If the encoded name begins with an escape, such as "%26" for a leading '&', the
                // name goes into a query string: base "/artist" gives
                // "/artist.aspx?artist=%26...". Otherwise it becomes a path segment: "Muse" gives
                // "/artist/Muse". Any exception, such as a base path that VirtualPathUtility
                // rejects, yields null.
                if (HttpUtility.UrlEncode(artistName).IndexOf("%") == 0)
                {
                    return (string.Format("{0}.aspx?artist={1}", VirtualPathUtility.RemoveTrailingSlash(origRewriteUrl.Trim()), HttpUtility.UrlEncode(artistName)));
                }
                else
                {
                    return (VirtualPathUtility.Combine(VirtualPathUtility.AppendTrailingSlash(origRewriteUrl.Trim()),
                                                                                               HttpUtility.UrlEncode(artistName)));
                }
 
            }
            catch (Exception theException)
            {
                return null;
            }
        }
    }
}
