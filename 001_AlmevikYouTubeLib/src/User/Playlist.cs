/*
 * Wraps a playlist YouTubeEntry for display and provides two static lookups that query a playlist
 * feed address directly. GetPlaylistInfo reads only the feed-level id and title plus the first
 * entry's page link. GetVideos pages through the feed's entries and wraps each as a Video. Both
 * build their own service, route through the proxy when Utility reports one and request racy
 * content. Request failures are caught, giving null from GetPlaylistInfo and an empty list from
 * GetVideos.
 */
using System;
using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using System.Net;
using utdlib;

namespace Almevik.YouTube.Lib.User
{
    public class Playlist
    {
        YouTubeEntry ytEntry;

        public Playlist()
        {
        }

        public Playlist(YouTubeEntry entry)
        {
            ytEntry = entry;
        }

        public string Id
        {
            get
            {
                // Takes the last '/'-separated segment of the entry's Id URI as the playlist id.
                string url = this.ytEntry.Id.AbsoluteUri;
                string[] split = url.Split('/');                
                return split[split.Length - 1];
            }
        }

        public string Title
        {
            get { return this.ytEntry.Title.Text; }
        }

        public string Published
        {
            get
            {
                return ytEntry.Published.ToShortDateString();
            }
        }

        public string Author
        {
            get
            {
                // Indexes the first author directly, so the entry must carry at least one.
                return ytEntry.Authors[0].Name;
            }
        }

        public Uri YouTubePage
        {
            get { return new Uri(ytEntry.AlternateUri.ToString()); }
        }

        public static PlaylistInfo GetPlaylistInfo(string playlistUri)
        {
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

                YouTubeQuery query = new YouTubeQuery(playlistUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                query.Racy = "include";
                YouTubeFeed feed = service.Query(query);

                // The id comes from the feed's own Id, not from playlistUri, by taking its last
                // path segment.
                string url = feed.Id.AbsoluteUri;
                string[] split = url.Split('/');
                string playlistId = split[split.Length - 1];

                // An empty playlist gives null, because the first video's link is needed to build
                // the PlaylistInfo.
                if (feed.Entries.Count > 0)
                {
                    return new PlaylistInfo(playlistId, feed.Title.Text, feed.Entries[0].AlternateUri.ToString());
                }
                else
                    return null;
            }
            catch (GDataRequestException ex)
            {
                HttpWebResponse response = (HttpWebResponse)ex.Response;

                return null;
            }
        }

        public static List<Video> GetVideos(string playlistUri, int startIndex, int numberToRetrieve)
        {
            List<Video> lstVideos = new List<Video>();
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

                YouTubeQuery query = new YouTubeQuery(playlistUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                // Negative values leave paging to the service; no format filter is added here,
                // unlike the standard and search feeds.
                if (startIndex >= 0)
                    query.StartIndex = startIndex;

                if (numberToRetrieve >= 0)
                    query.NumberToRetrieve = numberToRetrieve;

                query.Racy = "include";
                YouTubeFeed feed = service.Query(query);

                foreach (YouTubeEntry entry in feed.Entries)
                {
                    lstVideos.Add(new Video(entry));
                }
                
            }
            catch (GDataRequestException) { }

            return lstVideos;
        }
    }
}
