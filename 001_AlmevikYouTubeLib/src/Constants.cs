/*
 * Holds the compile-time settings shared by the feed classes: the application name and credentials
 * passed to each YouTubeService, the base feed URIs, and the feed names appended after a username.
 */
namespace Almevik.YouTube.Lib
{
    public class Constants
    {
        #region Constants

        public const string AppName = "Testing123";
        public const string ClientId = "YOUR_CLIENT_ID";
        public const string DeveloperKey = "YOUR_DEVELOPER_KEY";
        
        /// <summary>
        /// User feeds are addressed as UserUri/username/feedname, with the feed name taken from the
        /// four names below.
        /// </summary>
        public const string UserUri = "http://gdata.youtube.com/feeds/api/users";
        public const string PlaylistUri = "http://gdata.youtube.com/feeds/api/playlists";

        public const string UserPlaylists = "playlists";
        public const string UserFavorites = "favorites";
        public const string UserVideos = "uploads";
        public const string UserSubscriptions = "subscriptions";

        #endregion
    }
}
