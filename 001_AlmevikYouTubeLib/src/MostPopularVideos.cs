/*
 * Fetches the most-popular standard feed as Video lists through StandardFeedsVideos, with defaults
 * or with time, category, region and paging.
 */
using System;
using System.Collections.Generic;
using Google.GData.YouTube;
using Almevik.YouTube.Lib.StandardFeeds;

namespace Almevik.YouTube.Lib
{
    public class MostPopularVideos
    {
        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostPopularVideo);
        }

        public static List<Video> GetVideos(Time time, string category, string region, int startIndex, int numberToRetrieve)
        {
            // Region is set on the static RegionFeeds before its feed address is read.
            RegionFeeds.Region = region;
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostPopularVideo, Convert.ToUploadTime(time), category, startIndex, numberToRetrieve);
        }
    }
}
