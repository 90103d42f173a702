/*
 * Holds a flat, serializable copy of a video's display fields. YouTubeHelper fills it from Video
 * objects and nests one level of related videos in it.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Almevik.YouTube.Lib
{
    [Serializable]
    public class VideoSmall
    {
        #region  Constructors

        /// <summary>
        /// Strings start empty so that formatting code can call string methods on them. Url starts
        /// null, numeric fields stay zero, and RelatedVideos, CommentCountXml, RatingsXml and
        /// RaterCountXml stay null.
        /// </summary>
        public VideoSmall()
        {
            this.Keywords = string.Empty;
            this.Category = string.Empty;
            this.Author = string.Empty;
            this.Published = string.Empty;
            this.Description = string.Empty;
            this.Title = string.Empty;
            this.Url = null;
        }

        #endregion

        #region Public Properties

        public string Title { get; set; }

        public string Description { get; set; }

        public string Published { get; set; }

        public string Author { get; set; }

        public int Duration { get; set; }

        public string Category { get; set; }

        public string Keywords { get; set; }

        public int ViewCount { get; set; }

        public int FavoriteCount { get; set; }

        public int CommentCount { get; set; }

        public string CommentCountXml { get; set; }

        public double Ratings { get; set; }

        public string RatingsXml { get; set; }

        public int RaterCount { get; set; }
        public string RaterCountXml { get; set; }

        /// <summary>
        /// The popup formatter reads the video id from this URL's query string, under the key "v".
        /// </summary>
        public Uri Url { get; set; }

        public List<VideoSmall> RelatedVideos { get; set; }

        #endregion
    }
}
