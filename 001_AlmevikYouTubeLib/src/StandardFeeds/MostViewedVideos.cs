/*
 * Fetches the most-viewed standard feed through StandardFeedsVideos, either unfiltered or filtered
 * by upload time, category and paging. The filtered overload first stores the region on the shared
 * static RegionFeeds.Region, then reads RegionFeeds.MostViewedVideo for the request.
 */
#region

using System;
using System.Collections.Generic;
using Google.GData.YouTube;

#endregion

namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class MostViewedVideos
    {
        #region Public Methods

        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostViewedVideo);
        }

        public static List<Video> GetVideos(Time time, string category, string region, int startIndex, int numberToRetrieve)
        {
            RegionFeeds.Region = region;
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostViewedVideo, Convert.ToUploadTime(time), category, startIndex, numberToRetrieve);
        }

        #endregion
    }
}
