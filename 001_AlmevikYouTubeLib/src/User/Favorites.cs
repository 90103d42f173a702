/*
 * Returns a page of a user's favorite videos by asking UserFeedsVideos for the "favorites" feed,
 * with the given start index and count.
 */
#region

using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using utdlib;

#endregion

namespace Almevik.YouTube.Lib.User
{
    public class Favorites
    {
        #region Public Methods

        public static List<Video> GetVideos(string username, int startIndex, int numberToRetrieve)
        {
            return UserFeedsVideos.GetVideos("favorites", username, startIndex, numberToRetrieve);
        }

        #endregion
    }
}
