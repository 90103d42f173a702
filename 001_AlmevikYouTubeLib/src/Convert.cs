/*
 * Maps the library's Time values onto the GData YouTubeQuery.UploadTime filter used when querying
 * standard feeds. Today, ThisWeek, ThisMonth and AllTime map one to one; any other value, such as
 * Time.UploadTimeUndefined, becomes UploadTimeUndefined.
 */
#region

using System;
using  Google.GData.YouTube;

#endregion

namespace Almevik.YouTube.Lib
{
    public static class Convert
    {
        #region Public Methods

        public static YouTubeQuery.UploadTime ToUploadTime(Time time)
        {
            YouTubeQuery.UploadTime result;
            switch (time)
            {
                case Time.Today:
                    result = YouTubeQuery.UploadTime.Today;
                    break;
                case Time.ThisWeek:
                    result = YouTubeQuery.UploadTime.ThisWeek;
                    break;
                case Time.ThisMonth:
                    result = YouTubeQuery.UploadTime.ThisMonth;
                    break;
                case Time.AllTime:
                    result = YouTubeQuery.UploadTime.AllTime;
                    break;
                // Catches every unlisted Time value, so the method never throws for an
                // out-of-range enum.
                default:
                    result = YouTubeQuery.UploadTime.UploadTimeUndefined;
                    break;
            }

            return result;
        }

        #endregion
    }
}
