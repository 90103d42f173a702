/*
 * Fetches the top-rated standard feed through StandardFeedsVideos, either unfiltered or filtered
 * by upload time, category and paging. The filtered overload first stores the region on the shared
 * static RegionFeeds.Region, then reads RegionFeeds.TopRatedVideo for the request.
 */
#region

using System;
using System.Collections.Generic;
using Google.GData.YouTube;

#endregion

namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class TopRatedVideos
    {
        #region Public Methods

        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.TopRatedVideo);
        }

        public static List<Video> GetVideos(Time time, string category, string region, int startIndex, int numberToRetrieve)
        {
            RegionFeeds.Region = region;
            return StandardFeedsVideos.GetVideos(RegionFeeds.TopRatedVideo, Convert.ToUploadTime(time), category, startIndex, numberToRetrieve);
        }
        
        #endregion
    }
}
