/*
 * Runs video searches against the GData videos feed or RegionFeeds.TopRatedVideo and turns each
 * returned entry into a Video. The public overloads all lead into the fullest SearchBase, with -1
 * passed for start index and count when the caller gives no paging. That method refuses a search
 * with no query text, category or keywords by returning null. Otherwise it builds a YouTubeQuery
 * from whichever optional filters are non-empty, routes the request through a proxy when Utility
 * reports one, and returns the collected videos. A failed request yields an empty list rather than
 * null, so callers can tell a rejected search from a failed one.
 */
using System;
using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using System.Net;
using System.Web;
using utdlib;

namespace Almevik.YouTube.Lib
{
    public class Search
    {
        public static List<Video> SearchVideos(int startIndex, int numberToRetrieve, string videoQueryTerms, string author, string orderby, bool racy, Time time, 
                      string category, string keywords, string lr)
        {
            return SearchBase("http://gdata.youtube.com/feeds/api/videos", startIndex, numberToRetrieve, videoQueryTerms, author, orderby, racy, time, category, keywords, lr);
        }

        public static List<Video> SearchVideos(string videoQueryTerms, string author, string orderby, bool racy, Time time, string category, 
                                                string keywords, string lr)
        {
            return SearchBase("http://gdata.youtube.com/feeds/api/videos", videoQueryTerms, author, orderby, racy, time, category, keywords, lr);
        }

        public static List<Video> SearchTopRatedVideos(string videoQueryTerms, string author, string orderby, bool racy, Time time, string category,
                                                string keywords, string lr)
        {
            return SearchBase(RegionFeeds.TopRatedVideo, videoQueryTerms, author, orderby, racy, time, category, keywords, lr);
        }

        public static List<Video> SearchBase(string queryUri, string videoQueryTerms, string author, string orderby, bool racy, Time time,
                                  string category, string keywords, string lr)
        {
            // -1 means unset: the full overload applies start index and count only when they are
            // zero or more.
            return SearchBase(queryUri, -1, -1, videoQueryTerms, author, orderby, racy, time, category, keywords, lr);
        }

        public static List<Video> SearchBase(string queryUri, int startIndex, int numberToRetrieve, string videoQueryTerms, string author, string orderby, bool racy, Time time,
                                  string category, string keywords, string lr)
        {
            //the search must at least one search criteria, to prevent against empty searches
            if (string.IsNullOrEmpty(videoQueryTerms) && string.IsNullOrEmpty(category) && string.IsNullOrEmpty(keywords))
                return null;

            YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

            YouTubeQuery query = new YouTubeQuery(queryUri);

            // When a proxy is enabled, it is installed on the service's request factory before the
            // query is sent; the cast assumes the factory is a GDataRequestFactory.
            if (Utility.IsProxyEnabled())
            {
                GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                grf.Proxy = Utility.GetProxyWithCredential();
            }

            //Optional Query Parameters
            query.Formats.Add(YouTubeQuery.VideoFormat.RTSPMobile);

            if (startIndex >= 0)
                query.StartIndex = startIndex;
            
            if (numberToRetrieve >= 0)
                query.NumberToRetrieve = numberToRetrieve;

            // Query text is URL-encoded before being stored, e.g. "funny cats" becomes
            // "funny+cats".
            if (!string.IsNullOrEmpty(videoQueryTerms))
                query.VQ = HttpUtility.UrlEncode(videoQueryTerms);

            if (!string.IsNullOrEmpty(author))
                query.Author = author;
            
            if (!string.IsNullOrEmpty(orderby))
                query.OrderBy = orderby;

            // Restricted content is requested only when racy is true; otherwise the query keeps
            // its default Racy value.
            if (racy)
                query.Racy = "include";
            
            // Time.UploadTimeUndefined leaves the upload-time filter off.
            if (time != Time.UploadTimeUndefined)
                query.Time = Convert.ToUploadTime(time);

            if (!string.IsNullOrEmpty(category))
            {
                QueryCategory queryCategory = new QueryCategory(new AtomCategory(category));
                query.Categories.Add(queryCategory);
            }

            // Each space-separated word becomes its own category in the keywords scheme, so "cats
            // dogs" adds two keyword categories alongside any plain category added above.
            if (!string.IsNullOrEmpty(keywords))
            {
                string[] split = keywords.Split(' ');
                foreach (string item in split)
                {
                    QueryCategory queryCategory =
                        new QueryCategory(
                        new AtomCategory(item, new AtomUri("http://gdata.youtube.com/schemas/2007/keywords.cat")));
                    query.Categories.Add(queryCategory);
                }
            }

            if (!string.IsNullOrEmpty(lr))
                query.LR = lr;

            List<Video> lstVideos = new List<Video>();
            {
                try
                {
                    // If this request throws GDataRequestException, the catch below leaves
                    // lstVideos empty; only entries from a successful response are added.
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
}
