/*
 * Supplies a web front end with ready-to-use YouTube data: paged wrappers over the search, user
 * and standard-feed classes, conversions from Video to VideoSmall, and string formatters for
 * counts, durations, keywords, ratings and tooltip HTML. The paging helpers turn a 1-based page
 * number and a page size into the feed's 1-based start index. The standard-feed helpers copy each
 * Video field by field into a VideoSmall, parsing Duration as an int. GetVideo and
 * GetRelatedVideos return null on any exception, while the feed helpers let exceptions reach the
 * caller.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Web;
using Almevik.YouTube.Lib.User;
using utdlib;
using Playlist = Almevik.YouTube.Lib.User.Playlist;

#endregion

namespace Almevik.YouTube.Lib
{
    public class YouTubeHelper
    {
        #region Public Methods

        /// <summary>
        /// Looks the playlist up at PlaylistUri/playlistId and returns the thumbnail of its first
        /// video, setting title through the out parameter. When no info comes back, both the title
        /// and the returned URL are empty.
        /// </summary>
        public static string GetPlaylistThumbnailAndTitle(string playlistId, out string title)
        {
            title = string.Empty;
            string thumbnailStringUrl = string.Empty;
            PlaylistInfo playlistInfo = Playlist.GetPlaylistInfo(string.Format("{0}/{1}", Constants.PlaylistUri, playlistId));
            if (playlistInfo != null)
            {
                title = playlistInfo.Title;
                thumbnailStringUrl = GetThumbnailUrlFromVideoUrl(playlistInfo.FirstVideoUrl);
            }
            return thumbnailStringUrl;
        }

        /// <summary>
        /// Builds the default thumbnail URL from the video id found in the video URL's query
        /// string, under the key named by utdlibSettings.QuerySingleVideoKey. When the query string
        /// cannot be read or lacks that key, the id is empty and the result is the prefix followed
        /// by "/default.jpg".
        /// </summary>
        private static string GetThumbnailUrlFromVideoUrl(string videoUrl)
        {
            string thumbnailStringUrl = "http://i.ytimg.com/vi/";
            NameValueCollection query = utdlib.Utility.QueryString(videoUrl);
            string videoId = string.Empty;
            if (query != null)
            {
                videoId = query[utdlib.Properties.utdlibSettings.Default.QuerySingleVideoKey];
            }

            // An id of abc gives the prefix plus "abc/default.jpg".
            thumbnailStringUrl += string.Format("{0}/default.jpg", videoId);
            return thumbnailStringUrl;
        }

        /// <summary>
        /// Takes the thumbnail from the first item of a one-item fetch. Start index 1 is passed
        /// here, as the paging helpers below do for page 1. Any query key type other
        /// than User or Favorite yields an empty string.
        /// </summary>
        public static string GetThumbnailUrl(utdlib.QueryKeyType queryKeyType, string username)
        {
            string thumbnailUrl = string.Empty;
            List<Video> vids = null;
            switch (queryKeyType)
            {
                case QueryKeyType.User:
                    {
                        vids = Almevik.YouTube.Lib.User.Videos.GetVideos(username, 1, 1);
                        if (vids != null && vids.Count > 0)
                        {
                            // The first returned video's ThumbnailUrl1 is used; a null or empty
                            // list leaves the empty string.
                            thumbnailUrl = vids[0].ThumbnailUrl1;
                        }
                    }
                    break;
                case QueryKeyType.Favorite:
                    {
                        vids = Almevik.YouTube.Lib.User.Favorites.GetVideos(username, 1, 1);
                        if (vids != null && vids.Count > 0)
                        {
                            thumbnailUrl = vids[0].ThumbnailUrl1;
                        }
                    }
                    break;
            }
            return thumbnailUrl;
        }

        /// <summary>
        /// Loads one video, copies its fields into a VideoSmall and attaches the related videos.
        /// Any exception, including a Duration that int.Parse rejects, makes the method return null
        /// instead of a partly filled object.
        /// </summary>
        public static VideoSmall GetVideo(string videoId)
        {
            try
            {
                Video v = Almevik.YouTube.Lib.Video.GetVideo(videoId);
                VideoSmall vs = new VideoSmall
                                    {
                                        Author = v.Author,
                                        Category = v.Category,
                                        CommentCount = v.CommentCount,
                                        Description = v.Description,
                                        Duration = int.Parse(v.Duration),
                                        FavoriteCount = v.FavoriteCount,
                                        Keywords = v.Keywords,
                                        Published = v.Published,
                                        RaterCount = v.RaterCount,
                                        Ratings = v.Ratings,
                                        Title = v.Title,
                                        ViewCount = v.ViewCount,
                                        Url = v.Url
                                    };

                // GetRelatedVideos catches its own failures, so a failed related lookup leaves
                // RelatedVideos null while the main video is still returned.
                vs.RelatedVideos =
                    GetRelatedVideos(videoId);
                return vs;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts each related Video into a VideoSmall, in feed order. The conversion is all or
        /// nothing: one unparsable Duration, or any other exception, returns null rather than the
        /// items converted so far.
        /// </summary>
        public static List<VideoSmall> GetRelatedVideos(string videoId)
        {
            try
            {
                List<Video> relatedVideos = Almevik.YouTube.Lib.Video.GetRelatedVideos(
                    videoId);

                // Capacity is preset to the source count because exactly one VideoSmall is added
                // per Video.
                List<VideoSmall> ress = new List<VideoSmall>(relatedVideos.Count);
                foreach (var v in relatedVideos)
                {
                    VideoSmall vs = new VideoSmall
                    {
                        Author = v.Author,
                        Category = v.Category,
                        CommentCount = v.CommentCount,
                        Description = v.Description,
                        Duration = int.Parse(v.Duration),
                        FavoriteCount = v.FavoriteCount,
                        Keywords = v.Keywords,
                        Published = v.Published,
                        RaterCount = v.RaterCount,
                        Ratings = v.Ratings,
                        Title = v.Title,
                        ViewCount = v.ViewCount,
                        Url = v.Url
                    };

                    ress.Add(vs);
                }

                return ress;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns comma-separated keywords into a pipe-separated list. Existing pipes become hyphens
        /// first so they are not confused with the new separators; then ", " is collapsed to ","
        /// and every comma becomes a pipe. For example, "a|b, c,d" becomes "a-b, c,d", then
        /// "a-b,c,d", then "a-b|c|d". A null input throws inside the try and yields an empty
        /// string.
        /// </summary>
        public static string FormatYouTubeKeywords(string original)
        {
            try
            {
                string result = original.Replace("|", "-");
                result = result.Replace(", ", ",");
                result = result.Replace(",", "|");
                return result;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Abbreviates counts in [1,000, 1,000,000) as thousands with a K, and counts in
        /// [1,000,000, 1,000,000,000) as millions with an M. Other parsable values come back
        /// unchanged, and unparsable ones come back as an empty string.
        /// </summary>
        public static string ShortenNumber(string numString)
        {
            decimal num;
            if (decimal.TryParse(numString, out num))
            {
                if (num >= 1000 && num < 1000000)
                {
                    // Division keeps the fraction: 12,345 / 1000 = 12.345, which rounds to 12 and
                    // prints "12K".
                    decimal temp = num / 1000;
                    // decimal.Round rounds halves to even. So 1500 gives 1.5, then 2, then "2K",
                    // while 2500 gives 2.5, then 2, then "2K"; 999,999 rounds to 1000 and prints
                    // "1000K".
                    temp = decimal.Round(temp);
                    return string.Format("{0}K", temp);
                }
                
                if (num >= 1000000 && num < 1000000000)
                {
                    // For example, 2,600,000 / 1,000,000 = 2.6, which rounds to 3 and prints "3M".
                    decimal temp = num / 1000000;
                    temp = decimal.Round(temp);
                    return string.Format("{0}M", temp);
                }
                
                // Values below 1000, including negatives, and values from one billion up are
                // returned exactly as given.
                return numString;
            }

            return string.Empty;
        }

        /// <summary>
        /// Accepts a seconds count as text; anything int.TryParse rejects returns an empty string
        /// instead of a duration.
        /// </summary>
        public static string DurationToMinSec(string secsString)
        {
            int seconds = 0;
            if (int.TryParse(secsString, out seconds))
            {
                return DurationToMinSec(seconds);
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats seconds as mm:ss, or as hh:mm:ss once there is at least an hour, with each part
        /// padded to two digits. For example, 125 gives "02:05" and 3725 gives "01:02:05". Hours is
        /// only the hours component of the TimeSpan, so durations of a day or more omit the days.
        /// </summary>
        public static string DurationToMinSec(int seconds)
        {
            // The TimeSpan constructor normalises the seconds, so 90 seconds become 1 minute and
            // 30 seconds.
            TimeSpan samp = new TimeSpan(0, 0, seconds);
            
            if (samp.Hours > 0)
            {
                return string.Format("{0}:{1}:{2}", samp.Hours.ToString("00"), samp.Minutes.ToString("00"), samp.Seconds.ToString("00"));
            }
            
            return string.Format("{0}:{1}", samp.Minutes.ToString("00"), samp.Seconds.ToString("00"));
        }

        /// <summary>
        /// Renders the hidden tooltip span for a full Video. The span id is the "v" parameter of
        /// the video URL's query string, so Url must be non-null; Keywords and Description must be
        /// non-null too. Text fields are HTML-encoded and counts use the current culture's N0
        /// grouping. The published date is shortened when it parses, tags lose their commas, and
        /// the description is cut to its first 250 characters before encoding.
        /// </summary>
        public static string FormatVideoPopupBalloon(Video v)
        {
            NameValueCollection pairs = HttpUtility.ParseQueryString(v.Url.Query);
            string videoId = pairs["v"];

            // Placeholders: {0} id, {1} title, {2} views, {3} favorites, {4} rater count, {5} star
            // images, {6} comments, {7} duration, {8} published date, {9} category, {10} tags,
            // {11} description, {12} author. The argument order below must match.
            string myResult =
                "<span id='{0}' style='display:none;'><div class='VideoToolTip'><div class='TitleContainer'><div class='Title'>{1}</div></div><div class='DetailContainer'><div style='float:right;'><span>Added:</span>&nbsp;{8}</div><span>Duration:</span>&nbsp;{7}<br/><span>From:</span>&nbsp;{12}<br/><span>Views:</span>&nbsp;{2}<br/><span>Rate:</span>&nbsp;{5}&nbsp;&nbsp;{4} ratings<br/><span>Favorite:</span>&nbsp;{3}<br/><span>Comments:</span>&nbsp;{6}<br/><span>Category:</span>&nbsp;{9}<br/><span>Tags:</span>&nbsp;{10}<br/><span>Description:</span>&nbsp;{11}</div></div></span>";

            string tPublished = v.Published;
            DateTime tempPub;
            // An unparsable date is shown as the raw string rather than dropped.
            if (DateTime.TryParse(tPublished, out tempPub))
            {
                tPublished = tempPub.ToShortDateString();
            }

            myResult = string.Format(myResult,
                HttpUtility.HtmlEncode(videoId),
                HttpUtility.HtmlEncode(v.Title).Replace("'", "'"),
                v.ViewCount.ToString("N0"),
                v.FavoriteCount.ToString("N0"),
                v.RaterCount.ToString("N0"),
                BuildRateImages(v.Ratings).Replace("'", "'"),
                v.CommentCount.ToString("N0"),
                DurationToMinSec(v.Duration),
                HttpUtility.HtmlEncode(tPublished),
                HttpUtility.HtmlEncode(v.Category),
                HttpUtility.HtmlEncode(v.Keywords.Replace(",", "")),
                HttpUtility.HtmlEncode(v.Description.Substring(0, v.Description.Length > 250 ? 250 : v.Description.Length)).Replace("'", "'"),
                HttpUtility.HtmlEncode(v.Author));

            return myResult;
        }

        /// <summary>
        /// Uses the same markup and placeholder order as the Video overload, but for a VideoSmall.
        /// Duration is already an int here, so the integer DurationToMinSec overload is used. The
        /// constructor's empty strings satisfy the Keywords and Description reads, but Url starts
        /// null and must be set before this call.
        /// </summary>
        public static string FormatVideoPopupBalloon(VideoSmall v)
        {
            NameValueCollection pairs = HttpUtility.ParseQueryString(v.Url.Query);
            string videoId = pairs["v"];

            string myResult =
                "<span id='{0}' style='display:none;'><div class='VideoToolTip'><div class='TitleContainer'><div class='Title'>{1}</div></div><div class='DetailContainer'><div style='float:right;'><span>Added:</span>&nbsp;{8}</div><span>Duration:</span>&nbsp;{7}<br/><span>From:</span>&nbsp;{12}<br/><span>Views:</span>&nbsp;{2}<br/><span>Rate:</span>&nbsp;{5}&nbsp;&nbsp;{4} ratings<br/><span>Favorite:</span>&nbsp;{3}<br/><span>Comments:</span>&nbsp;{6}<br/><span>Category:</span>&nbsp;{9}<br/><span>Tags:</span>&nbsp;{10}<br/><span>Description:</span>&nbsp;{11}</div></div></span>";

            string tPublished = v.Published;
            DateTime tempPub;
            if (DateTime.TryParse(tPublished, out tempPub))
            {
                tPublished = tempPub.ToShortDateString();
            }

            myResult = string.Format(myResult,
                HttpUtility.HtmlEncode(videoId),
                HttpUtility.HtmlEncode(v.Title).Replace("'", "'"),
                v.ViewCount.ToString("N0"),
                v.FavoriteCount.ToString("N0"),
                v.RaterCount.ToString("N0"),
                BuildRateImages(v.Ratings).Replace("'", "'"),
                v.CommentCount.ToString("N0"),
                DurationToMinSec(v.Duration),
                HttpUtility.HtmlEncode(tPublished),
                HttpUtility.HtmlEncode(v.Category),
                HttpUtility.HtmlEncode(v.Keywords.Replace(",", "")),
                HttpUtility.HtmlEncode(v.Description.Substring(0, v.Description.Length > 250 ? 250 : v.Description.Length)).Replace("'", "'"),
                HttpUtility.HtmlEncode(v.Author));

            return myResult;
        }

        /// <summary>
        /// Emits exactly five star images: the rating is rounded to a whole number of filled stars,
        /// and the remaining stars are gray. Math.Round rounds halves to even, so 3.6 gives four
        /// filled and one gray, and 2.5 gives two filled and three gray. Values above 5 fill all
        /// five stars and values of 0.5 or less fill none. Every image's alt text shows the rating
        /// with one decimal.
        /// </summary>
        public static string BuildRateImages(double ratings)
        {
            int r = (int)Math.Round(ratings, 0);
            StringBuilder bob = new StringBuilder();
            for (int i = 0; i < 5; i++)
            {
                if (i < r)
                {
                    bob.AppendFormat("<img src='/images/star.png' alt='{0:0.0} out of 5 stars' />", ratings);
                    continue;
                }
                
                bob.AppendFormat("<img src='/images/gray_star.png' alt='{0:0.0} out of 5 stars' />", ratings);
            }

            return bob.ToString();
        }

        /// <summary>
        /// Page is 1-based, and so is the feed's start index. Page 1 maps to start index 1, and page 3
        /// with 10 per page maps to start index 21. The same (page - 1) * size + 1 mapping is used by
        /// the helpers that follow.
        /// </summary>
        public static List<Video> Search(string videoQueryTerms, string category, string keywords, string orderby, int videosPerPage, int page)
        {
            // Passes Time.UploadTimeUndefined rather than a caller-chosen time, so this helper
            // offers no upload-time filtering.
            return Almevik.YouTube.Lib.Search.SearchVideos((page - 1) * videosPerPage + 1, videosPerPage, videoQueryTerms, null, orderby, true, Time.UploadTimeUndefined, category, keywords, null);
        }

        /// <summary>
        /// Page 2 with 25 per page fetches the user's uploads starting at index 26.
        /// </summary>
        public static List<Video> UserVideos(string username, int videosPerPage, int page)
        {
            return Almevik.YouTube.Lib.User.Videos.GetVideos(username, (page - 1) * videosPerPage + 1, videosPerPage);
        }

        /// <summary>
        /// Uses the same paging for the user's favorites feed.
        /// </summary>
        public static List<Video> UserFavorites(string username, int videosPerPage, int page)
        {
            return Almevik.YouTube.Lib.User.Favorites.GetVideos(username, (page - 1) * videosPerPage + 1, videosPerPage);
        }

        /// <summary>
        /// Takes a playlist URI rather than a username and pages through that playlist's videos.
        /// </summary>
        public static List<Video> UserPlaylist(string playlistUri, int videosPerPage, int page)
        {
            return Almevik.YouTube.Lib.User.Playlist.GetVideos(playlistUri, (page - 1) * videosPerPage + 1, videosPerPage);
        }

        /// <summary>
        /// videosPerPage is used as the number of playlists per page. Page 0 with 10 per page gives
        /// start index -9, which GetPlaylists ignores because it applies only non-negative values.
        /// </summary>
        public static List<Almevik.YouTube.Lib.User.Playlist> UserPlaylists(string username, int videosPerPage, int page)
        {
            return Almevik.YouTube.Lib.User.Playlists.GetPlaylists(username, (page - 1) * videosPerPage + 1, videosPerPage);
        }

        /// <summary>
        /// Fetches a page of the most-viewed feed for the given time, category and region and
        /// converts it to VideoSmall. Unlike GetVideo, this method catches nothing, so an exception
        /// from the fetch or from int.Parse on Duration reaches the caller.
        /// </summary>
        public static List<VideoSmall> GetMostViewedVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            // The feed class stores region on the shared static RegionFeeds.Region before building
            // its request.
            List<Video> vids = StandardFeeds.MostViewedVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
                foreach (var v in vids)
                {
                    VideoSmall vs = new VideoSmall
                    {
                        Author = v.Author,
                        Category = v.Category,
                        CommentCount = v.CommentCount,
                        Description = v.Description,
                        Duration = int.Parse(v.Duration),
                        FavoriteCount = v.FavoriteCount,
                        Keywords = v.Keywords,
                        Published = v.Published,
                        RaterCount = v.RaterCount,
                        Ratings = v.Ratings,
                        Title = v.Title,
                        ViewCount = v.ViewCount,
                        Url = v.Url
                    };

                    ress.Add(vs);
                }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion as GetMostViewedVideos, over the most-discussed feed.
        /// </summary>
        public static List<VideoSmall> GetMostDiscussedVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.MostDiscussedVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion, over the most-linked feed.
        /// </summary>
        public static List<VideoSmall> GetMostLinkedVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.MostLinkedVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// The most-recent feed takes no Time argument, so only category, region and paging apply.
        /// </summary>
        public static List<VideoSmall> GetMostRecentVideos(string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.MostRecentVideos.GetVideos(
                category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion, over the most-responded feed.
        /// </summary>
        public static List<VideoSmall> GetMostRespondedVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.MostRespondedVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion, over the top-favorites feed.
        /// </summary>
        public static List<VideoSmall> GetTopFavoritesVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.TopFavoritesVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion, over the top-rated feed; TopRatedVideos sets
        /// RegionFeeds.Region from region before fetching.
        /// </summary>
        public static List<VideoSmall> GetTopRatedVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.TopRatedVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// The featured feed, like the most-recent one, is queried without a Time filter.
        /// </summary>
        public static List<VideoSmall> GetFeaturedVideos(string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = StandardFeeds.FeaturedVideos.GetVideos(
                category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        /// <summary>
        /// Applies the same conversion, over MostPopularVideos; an empty page yields an empty list.
        /// </summary>
        public static List<VideoSmall> GetMostPopularVideos(Time time, string category, string region, int videosPerPage, int page)
        {
            List<Video> vids = MostPopularVideos.GetVideos(
                time, category, region, (page - 1) * videosPerPage + 1, videosPerPage);

            List<VideoSmall> ress = new List<VideoSmall>(vids.Count);
            foreach (var v in vids)
            {
                VideoSmall vs = new VideoSmall
                {
                    Author = v.Author,
                    Category = v.Category,
                    CommentCount = v.CommentCount,
                    Description = v.Description,
                    Duration = int.Parse(v.Duration),
                    FavoriteCount = v.FavoriteCount,
                    Keywords = v.Keywords,
                    Published = v.Published,
                    RaterCount = v.RaterCount,
                    Ratings = v.Ratings,
                    Title = v.Title,
                    ViewCount = v.ViewCount,
                    Url = v.Url
                };

                ress.Add(vs);
            }

            return ress;
        }

        #endregion
    }
}
