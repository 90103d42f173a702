/*
 * Exposes the most-responded standard feed as Video lists through StandardFeedsVideos, either with
 * defaults or with an upload-time window, category, region and paging.
 */
using System;
using System.Collections.Generic;
using Google.GData.YouTube;


namespace Almevik.YouTube.Lib.StandardFeeds
{
    public class MostRespondedVideos
    {
        public static List<Video> GetVideos()
        {
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostRespondedVideo);
        }

        public static List<Video> GetVideos(Time time, string category, string region, int startIndex, int numberToRetrieve)
        {
            // Region is assigned on the static RegionFeeds before its feed address is read.
            RegionFeeds.Region = region;
            return StandardFeedsVideos.GetVideos(RegionFeeds.MostRespondedVideo, Convert.ToUploadTime(time), category, startIndex, numberToRetrieve);
        }
    }
}
