/*
 * Builds YouTube GData feed URIs and fetches video lists from them. RegionFeeds keeps one static
 * region string, and every standard-feed URI is read from it. TopFavoritesVideos and
 * FeaturedVideos set that region first and then hand the resulting URI to StandardFeedsVideos.
 * Because the region is shared, the last value set also applies to later calls that pass no
 * region. UserFeedsVideos builds a per-user feed query, applies the proxy, and wraps each returned
 * entry in a Video.
 */
using System.Collections.Generic;
using Google.GData.YouTube;

namespace Almevik.YouTube.Lib
{
    public static class RegionFeeds
    {
        /// <summary>
        /// Holds the region with a trailing slash, or an empty string, so it can sit directly
        /// between "standardfeeds/" and the feed name.
        /// </summary>
        private static string region = string.Empty;

        public static string Region
        {
            // Strips the stored slash, so callers get back the bare code they set.
            get { return region.Replace("/", ""); }
            set
            {
                // A null or empty value clears the region, giving ".../standardfeeds/top_rated".
                // Any other value gets a slash appended: "GB" becomes "GB/", giving
                // ".../standardfeeds/GB/top_rated".
                if (string.IsNullOrEmpty(value))
                    region = string.Empty;
                else
                    region = string.Format("{0}/", value);
            }
        }

        public static string DefaultVideoUri
        {
            get { return "http://gdata.youtube.com/feeds/api/videos" + region.Replace("/", ""); }
        }

        public static string TopRatedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "top_rated"; }
        }

        public static string FavoritesVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "top_favorites"; }
        }

        public static string MostViewedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_viewed"; }
        }

        public static string MostRecentVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_recent"; }
        }

        public static string MostDiscussedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_discussed"; }
        }

        public static string MostLinkedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_linked"; }
        }

        public static string MostRespondedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_responded"; }
        }

        public static string RecentlyFeaturedVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "recently_featured"; }
        }

        public static string MostPopularVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "most_popular"; }
        }

        public static string MobilePhonesVideo
        {
            get { return "http://gdata.youtube.com/feeds/api/standardfeeds/" + region + "watch_on_mobile"; }
        }
    }
}

namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class TopFavoritesVideos
    {
        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.FavoritesVideo);
        }

        public static List<Video> GetVideos(Almevik.YouTube.Lib.Time time, string category, string region, int startIndex, int numberToRetrieve)
        {
            // Setting the static region here leaves it in place after this call returns, so a
            // later parameterless GetVideos also uses this region.
            RegionFeeds.Region = region;

            return StandardFeedsVideos.GetVideos(RegionFeeds.FavoritesVideo, Convert.ToUploadTime(time), category, startIndex, numberToRetrieve);
        }
    }
}

namespace Almevik.YouTube.Lib.User
{
    public class Groups
    {
    }
}

namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class FeaturedVideos
    {
        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.RecentlyFeaturedVideo);
        }

        public static List<YouTube.Lib.Video> GetVideos(string category, string region, int startIndex, int numberToRetrieve)
        {
            RegionFeeds.Region = region;

            // This feed takes no time filter, so the upload time is always passed as undefined.
            return StandardFeedsVideos.GetVideos(RegionFeeds.RecentlyFeaturedVideo, YouTubeQuery.UploadTime.UploadTimeUndefined, category, startIndex, numberToRetrieve);
        }
    }
}

namespace Almevik.YouTube.Lib.User
{
    using Google.GData.YouTube;
    using Google.GData.Client;
    using utdlib;

    internal class UserFeedsVideos
    {
        public static List<Video> GetVideos(string listType, string username, int startIndex, int numberToRetrieve)
        {
            List<Video> retValue = new List<Video>();

            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");

                // Produces a URI of the form users/{username}/{listType} under the feeds/api base.
                string queryUri = string.Format("{0}/{1}/{2}",
                                                  "http://gdata.youtube.com/feeds/api/users", username, listType);

                YouTubeQuery query =
                    new YouTubeQuery(queryUri);

                // The proxy goes on the service's request factory before the query runs. The cast
                // expects RequestFactory to be a GDataRequestFactory.
                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory factory = (GDataRequestFactory)service.RequestFactory;
                    factory.Proxy = Utility.GetProxyWithCredential();
                }

                // A negative value leaves the query's own default in place, while zero is passed
                // through unchanged.
                if (startIndex >= 0)
                    query.StartIndex = startIndex;

                if (numberToRetrieve >= 0)
                    query.NumberToRetrieve = numberToRetrieve;

                query.Racy = "include"; // Include racy videos in the result

                // Returns a single page of results, bounded by the start index and count set
                // above.
                YouTubeFeed feed = service.Query(query);

                foreach (YouTubeEntry entry in feed.Entries)
                    retValue.Add(new Video(entry));
            }
            catch (GDataRequestException)
            {
            }

            // When a GDataRequestException is caught, the list is returned as built so far. It is
            // empty if the query itself failed. Other exception types still propagate to the
            // caller.
            return retValue;
        }
    }
}
