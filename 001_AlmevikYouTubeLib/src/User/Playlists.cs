/*
 * Lists a user's playlists. It builds the feed URI UserUri/username/playlists, applies an optional
 * proxy and paging, queries once and wraps each returned entry in a Playlist. A
 * GDataRequestException is absorbed and the list built so far is returned, which is empty if the
 * query itself failed; other exceptions propagate.
 */
#region

using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using utdlib;

#endregion

namespace Almevik.YouTube.Lib.User
{
    public class Playlists
    {
        #region Public Methods

        public static List<Playlist> GetPlaylists(string username, int startIndex, int numberToRetrieve)
        {
            List<Playlist> playlists = new List<Playlist>();
            try
            {
                // A new service is created on each call, using the shared application name and
                // credentials.
                YouTubeService service = new YouTubeService(Constants.AppName, Constants.ClientId, Constants.DeveloperKey);
                string playlistsUri = string.Format("{0}/{1}/{2}", Constants.UserUri, username, Constants.UserPlaylists);
                YouTubeQuery query = new YouTubeQuery(playlistsUri);
                // When the utdlib proxy setting is on, the service's request factory is routed
                // through its credentialed proxy before the query runs.
                if (utdlib.Utility.IsProxyEnabled())
                {
                    GDataRequestFactory requestFactory = (GDataRequestFactory)service.RequestFactory;
                    requestFactory.Proxy = utdlib.Utility.GetProxyWithCredential();
                }

                // A negative start index or count leaves that query setting untouched; zero and
                // above are passed on.
                if (startIndex >= 0)
                {
                    query.StartIndex = startIndex;
                }

                if (numberToRetrieve >= 0)
                {
                    query.NumberToRetrieve = numberToRetrieve;
                }

                // This is to return videos for Parental Advisory
                query.Racy = @"include";
                YouTubeFeed ytf = service.Query(query);
                foreach (YouTubeEntry entry in ytf.Entries)
                {
                    playlists.Add(new Playlist(entry));
                }

                int count = playlists.Count;
            }
            catch (GDataRequestException gdre)
            {
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)gdre.Response;
            }

            return playlists;
        }

        #endregion
    }
}
