/*
 * Returns a user's uploaded videos by passing the feed name "uploads", the username and the paging
 * values to UserFeedsVideos.
 */
using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using utdlib;


namespace Almevik.YouTube.Lib.User
{
    public class Videos
    {
        public static List<Video> GetVideos(string username, int startIndex, int numberToRetrieve)
        {
            return UserFeedsVideos.GetVideos("uploads", username, startIndex, numberToRetrieve);
        }

    }

}
