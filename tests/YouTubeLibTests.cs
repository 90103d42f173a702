/*
 * Tests the YouTube library's search, charts, user feeds, playlists, single video lookup and HTML
 * and text formatting helpers. The expected results are fixed id lists and fields of the videos
 * the feeds return; Ids reduces each result to its video id so lists compare in order.
 */
using System.Collections.Generic;
using System.Linq;
using Almevik.YouTube.Lib;
using Almevik.YouTube.Lib.Exceptions;
using Almevik.YouTube.Lib.StandardFeeds;
using Almevik.YouTube.Lib.User;
using utdlib;
using Xunit;

namespace Tests
{
    public class YouTubeLibTests
    {
        public YouTubeLibTests()
        {
            RegistryCurrentUserWrapper.Init();
        }

        /// <summary>
        /// Drops the first three characters of the URL query, the "?v=" in "?v=kQ3bEbF1sW8",
        /// leaving the id; this holds only when v is the first parameter and the rest of the query
        /// is the id.
        /// </summary>
        static string[] Ids(IEnumerable<Video> videos)
        {
            return videos.Select(v => v.Url.Query.Substring(3)).ToArray();
        }

        /// <summary>
        /// Same reduction for VideoSmall results.
        /// </summary>
        static string[] Ids(IEnumerable<VideoSmall> videos)
        {
            return videos.Select(v => v.Url.Query.Substring(3)).ToArray();
        }

        [Fact]
        public void SearchFindsTheTermsCategoryKeywordsAndTime()
        {
            // Terms alone, then category with keywords; with all filters null Search returns null,
            // not an empty list.
            Assert.Equal(new[] { "kQ3bEbF1sW8", "pL7nXr2aQzE" }, Ids(YouTubeHelper.Search("rock", null, null, null, 10, 1)));
            Assert.Equal(new[] { "kQ3bEbF1sW8", "Zt5wM0cYh2k" }, Ids(YouTubeHelper.Search(null, "Music", "live", null, 10, 1)));
            // Time.Today narrows the rock search for this author to a single video.
            Assert.Equal(new[] { "kQ3bEbF1sW8" }, Ids(Search.SearchVideos(-1, -1, "rock", "rockfan2008", null, true, Time.Today, null, null, null)));
            Assert.Equal(new[] { "b8FqR4uLx1o", "Hc2vY9dWm6s" }, Ids(Search.SearchVideos("recipe", null, "rating", false, Time.UploadTimeUndefined, null, null, null)));
            Assert.Null(YouTubeHelper.Search(null, null, null, null, 10, 1));
        }

        [Fact]
        public void ChartsByRegionCategoryTimeAndPage()
        {
            // Three per page: page 2 continues the same ranking with the next three ids.
            Assert.Equal(new[] { "Wm8sD3kVb7u", "r2JxN5eTq0a", "b8FqR4uLx1o" }, Ids(YouTubeHelper.GetMostViewedVideos(Time.AllTime, null, "US", 3, 1)));
            Assert.Equal(new[] { "kQ3bEbF1sW8", "pL7nXr2aQzE", "Zt5wM0cYh2k" }, Ids(YouTubeHelper.GetMostViewedVideos(Time.AllTime, null, "US", 3, 2)));
            Assert.Equal(new[] { "b8FqR4uLx1o", "Hc2vY9dWm6s" }, Ids(YouTubeHelper.GetTopRatedVideos(Time.AllTime, "Howto", null, 10, 1)));
            Assert.Equal(new[] { "Wm8sD3kVb7u", "r2JxN5eTq0a" }, Ids(MostLinkedVideos.GetVideos(Time.AllTime, null, null, 1, 2)));
            Assert.Equal(new[] { "kQ3bEbF1sW8" }, Ids(MobilePhonesVideos.GetVideos()));
        }

        [Fact]
        public void UserFeedsListUploadsFavoritesPlaylistsAndSubscriptions()
        {
            Assert.Equal(new[] { "kQ3bEbF1sW8", "pL7nXr2aQzE", "Zt5wM0cYh2k" }, Ids(YouTubeHelper.UserVideos("rockfan2008", 10, 1)));
            Assert.Equal(new[] { "Wm8sD3kVb7u", "kQ3bEbF1sW8", "pL7nXr2aQzE" }, Ids(YouTubeHelper.UserFavorites("skaterboy77", 10, 1)));
            // An unknown user gives an empty list rather than null.
            Assert.Empty(YouTubeHelper.UserVideos("nobodyhere", 10, 1));

            Playlist playlist = YouTubeHelper.UserPlaylists("rockfan2008", 10, 1).Single();
            Assert.Equal("3F2A6B0C9D1E4F57", playlist.Id);
            Assert.Equal("Best Rock Videos", playlist.Title);
            Assert.Equal("rockfan2008", playlist.Author);
            Assert.Equal("http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57", playlist.YouTubePage.ToString());

            List<Subscription> subscriptions = Subscriptions.GetSubscriptionlists("rockfan2008");
            // Subscriptions keep feed order; the channel entry links to the user's profile videos
            // page.
            Assert.Equal(new[] { "channel", "favorites" }, subscriptions.Select(s => s.Type).ToArray());
            Assert.Equal("http://www.youtube.com/profile_videos?user=skaterboy77", subscriptions[0].Url.ToString());
            Assert.Equal("a1b2c3d4e5f60718", subscriptions[0].Id);
        }

        [Fact]
        public void PlaylistInfoVideosAndThumbnails()
        {
            string title;
            // Returns the thumbnail URL and gives the title through the out parameter; an unknown
            // id gives empty strings for both.
            Assert.Equal("http://i.ytimg.com/vi/kQ3bEbF1sW8/default.jpg", YouTubeHelper.GetPlaylistThumbnailAndTitle("3F2A6B0C9D1E4F57", out title));
            Assert.Equal("Best Rock Videos", title);
            Assert.Equal(string.Empty, YouTubeHelper.GetPlaylistThumbnailAndTitle("0000000000000000", out title));
            Assert.Equal(string.Empty, title);

            Assert.Equal(new[] { "Hc2vY9dWm6s", "b8FqR4uLx1o" }, Ids(YouTubeHelper.UserPlaylist("http://gdata.youtube.com/feeds/api/playlists/8C7D5E3A1B9F2460", 10, 1)));
            // User and Favorite give a "/1.jpg" thumbnail of a video from that feed; Playlist with
            // a user name gives an empty string.
            Assert.Equal("http://i.ytimg.com/vi/kQ3bEbF1sW8/1.jpg", YouTubeHelper.GetThumbnailUrl(QueryKeyType.User, "rockfan2008"));
            Assert.Equal("http://i.ytimg.com/vi/Wm8sD3kVb7u/1.jpg", YouTubeHelper.GetThumbnailUrl(QueryKeyType.Favorite, "skaterboy77"));
            Assert.Equal(string.Empty, YouTubeHelper.GetThumbnailUrl(QueryKeyType.Playlist, "rockfan2008"));
        }

        [Fact]
        public void OneVideoWithItsRelatedVideos()
        {
            // All fields are filled from the one video, including the related videos list.
            VideoSmall video = YouTubeHelper.GetVideo("b8FqR4uLx1o");

            Assert.Equal("Perfect Pancakes in Ten Minutes", video.Title);
            Assert.Equal("cookingmama", video.Author);
            Assert.Equal("Howto", video.Category);
            Assert.Equal(420, video.Duration);
            Assert.Equal(310000, video.ViewCount);
            Assert.Equal(5200, video.FavoriteCount);
            Assert.Equal(880, video.CommentCount);
            Assert.Equal(4.9, video.Ratings);
            Assert.Equal(2400, video.RaterCount);
            Assert.Equal("cooking, pancakes, breakfast, recipe", video.Keywords);
            Assert.Equal(new[] { "Hc2vY9dWm6s" }, Ids(video.RelatedVideos));
        }

        [Fact]
        public void UnknownVideoIsNotFound()
        {
            // Video.GetVideo throws for an unknown id, while the YouTubeHelper calls return null.
            Assert.Throws<VideoNotFoundException>(() => Video.GetVideo("doesNotExist"));
            Assert.Null(YouTubeHelper.GetVideo("doesNotExist"));
            Assert.Null(YouTubeHelper.GetRelatedVideos("doesNotExist"));
        }

        [Fact]
        public void PopupBalloonShowsTheVideo()
        {
            VideoSmall video = YouTubeHelper.GetVideo("kQ3bEbF1sW8");
            // 300 characters of description; the balloon is expected to keep 250.
            video.Description = new string('d', 300);

            string balloon = YouTubeHelper.FormatVideoPopupBalloon(video);

            Assert.StartsWith("<span id='kQ3bEbF1sW8' style='display:none;'>", balloon);
            Assert.Contains("<div class='Title'>Live at the Garage - Opening Song</div>", balloon);
            Assert.Contains("<span>Duration:</span>&nbsp;03:35", balloon);
            // Counts use thousands separators, and the tags are joined by spaces.
            Assert.Contains("<span>Views:</span>&nbsp;152,300", balloon);
            Assert.Contains("<span>Tags:</span>&nbsp;rock live concert garage", balloon);
            Assert.Contains("&nbsp;" + new string('d', 250) + "</div>", balloon);
        }

        [Fact]
        public void FormattingHelpers()
        {
            // 3.6 gives four full stars and one gray, five images in all; each count is the number
            // of pieces a split gives minus one.
            string stars = YouTubeHelper.BuildRateImages(3.6);
            Assert.Equal(4, stars.Split(new[] { "/images/star.png" }, System.StringSplitOptions.None).Length - 1);
            Assert.Equal(1, stars.Split(new[] { "/images/gray_star.png" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("alt='3.6 out of 5 stars'", stars);

            // Values of 1000 or more are rounded into K or M (1500 to "2K", 3210000 to "3M"), 999
            // stays as it is, and text that is not a number gives an empty string.
            Assert.Equal("2K", YouTubeHelper.ShortenNumber("1500"));
            Assert.Equal("3M", YouTubeHelper.ShortenNumber("3210000"));
            Assert.Equal("999", YouTubeHelper.ShortenNumber("999"));
            Assert.Equal(string.Empty, YouTubeHelper.ShortenNumber("many"));

            // 75 seconds is "01:15"; 3725 seconds, one hour two minutes five, adds an hour part,
            // "01:02:05"; a non-numeric string gives an empty string.
            Assert.Equal("01:15", YouTubeHelper.DurationToMinSec(75));
            Assert.Equal("01:02:05", YouTubeHelper.DurationToMinSec("3725"));
            Assert.Equal(string.Empty, YouTubeHelper.DurationToMinSec("soon"));

            // '|' inside a keyword becomes '-', commas with their spaces split keywords, and the
            // result is joined with '|'; null gives an empty string.
            Assert.Equal("a-b|c|d", YouTubeHelper.FormatYouTubeKeywords("a|b, c,d"));
            Assert.Equal(string.Empty, YouTubeHelper.FormatYouTubeKeywords(null));
        }
    }
}
