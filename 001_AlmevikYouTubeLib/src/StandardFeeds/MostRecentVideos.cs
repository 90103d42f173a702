/*
 * Exposes the most-recent standard feed as Video lists through StandardFeedsVideos. Unlike the
 * sibling feed classes, its paged overload takes no time argument and always uses Today.
 */
using System.Collections.Generic;
using Google.GData.YouTube;

namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class MostRecentVideos
    {
        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostRecentVideo);
        }

        public static List<Video> GetVideos(string category, string region, int startIndex, int numberToRetrieve)
        {
            // Region is assigned on the static RegionFeeds before the feed address is read.
            RegionFeeds.Region = region;
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostRecentVideo, YouTubeQuery.UploadTime.Today, category, startIndex, numberToRetrieve);
        }

    }
}
