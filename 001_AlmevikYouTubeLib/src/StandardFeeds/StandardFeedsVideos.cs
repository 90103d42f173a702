/*
 * Fetches a standard feed by address and converts its entries into Video objects for the public
 * feed classes in this namespace. The one-argument overload defaults the upload window to Today.
 * The fuller overload also narrows the feed by category, restricts formats to RTSPMobile and
 * applies paging. Each request builds a fresh service, applies the proxy when Utility reports one
 * and requests racy content. Any GDataRequestException is caught, so a failed request returns an
 * empty list, never null.
 */
using System.Collections.Generic;
using Google.GData.YouTube;
using Google.GData.Client;
using System.Net;
using utdlib;

namespace Almevik.YouTube.Lib.StandardFeeds
{
    class StandardFeedsVideos
    {
        public static List<Video> GetVideos(string queryUri)
        {
            return GetVideos(queryUri, YouTubeQuery.UploadTime.Today);
        }

        public static List<Video> GetVideos(string queryUri, YouTubeQuery.UploadTime time)
        {
            List<Video> lstVideos = new List<Video>();
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

                YouTubeQuery query = new YouTubeQuery(queryUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                query.Time = time;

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

        public static List<Video> GetVideos(string queryUri, YouTubeQuery.UploadTime time, string category, int startIndex, int numberToRetrieve)
        {
            List<Video> lstVideos = new List<Video>();
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

                // A category is appended to the feed address with an underscore, e.g. address A
                // with category "Music" becomes "A_Music".
                if (!string.IsNullOrEmpty(category))
                    queryUri = string.Format("{0}_{1}", queryUri, category);

                YouTubeQuery query = new YouTubeQuery(queryUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                query.Formats.Add(YouTubeQuery.VideoFormat.RTSPMobile);

                // A negative start index or count means not set, so the service's defaults apply.
                if (startIndex >= 0)
                    query.StartIndex = startIndex;

                if (numberToRetrieve >= 0)
                    query.NumberToRetrieve = numberToRetrieve;

                // Unlike Search, the time is applied unconditionally, so this overload cannot
                // leave the upload-time filter off.
                query.Time = time;

                query.Racy = "include";
                YouTubeFeed feed = service.Query(query);

                foreach (YouTubeEntry entry in feed.Entries)
                {
                    lstVideos.Add(new Video(entry));
                }

            }
            catch (GDataRequestException ex) {
                HttpWebResponse response = (HttpWebResponse)ex.Response;
            }

            return lstVideos;
        }
    }
}
