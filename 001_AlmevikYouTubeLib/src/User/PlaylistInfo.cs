/*
 * Holds a playlist's id, title and first-video link as read-only values set once by the
 * constructor.
 */
using Google.GData.Client;
using Google.GData.YouTube;

namespace Almevik.YouTube.Lib.User
{
    public class PlaylistInfo
    {
        string firstVideoUrl;
        string id;
        string title;

        /// <summary>
        /// The third argument is stored as FirstVideoUrl; Playlist.GetPlaylistInfo passes the first
        /// entry's alternate page link.
        /// </summary>
        public PlaylistInfo(string id, string title, string firstVideoId)
        {
            this.id = id;
            this.title = title;
            this.firstVideoUrl = firstVideoId;
        }

        public string Id
        {
            get { return id; }
        }

        public string Title
        {
            get { return this.title; }
        }

        public string FirstVideoUrl
        {
            get { return this.firstVideoUrl; }
        }
    }
}
