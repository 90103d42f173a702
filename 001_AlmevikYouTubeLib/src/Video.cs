/*
 * Wraps a single YouTubeEntry as a Video and turns its optional parts into plain values, using "",
 * 0 or 0d when a part is missing. Two static methods fetch entries by video id from the GData
 * videos feed. GetVideo retries after a three-second pause when the first response is not exactly
 * one entry or the request fails. GetRelatedVideos follows the entry's related-videos link. Every
 * fetch builds a new service, applies the proxy when Utility reports one and asks for racy content
 * on the id lookup.
 */
using System;
using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using System.Diagnostics;
using Almevik.YouTube.Lib.Exceptions;
using utdlib;
using System.Threading;

namespace Almevik.YouTube.Lib
{
    public class Video
    {
        YouTubeEntry ytEntry;

        public Video() { }

        /// <summary>
        /// Every property reads the stored entry on each call; after the parameterless constructor
        /// it is null, so no property can be read.
        /// </summary>
        public Video(YouTubeEntry entry)
        {
            ytEntry = entry;
        }

        public string Title
        {
            get { return ytEntry.Title.Text; }
        }

        /// <summary>
        /// Thumbnails are picked by position: indexes 0 to 2 serve ThumbnailUrl1 to ThumbnailUrl3,
        /// and index 3 serves ThumbnailUrlBig; each returns "" when the entry has fewer.
        /// </summary>
        public string ThumbnailUrl1
        {
            get
            {
                if (ytEntry.Media.Thumbnails.Count > 0)
                    return ytEntry.Media.Thumbnails[0].Url;

                return "";
            }
        }

        public string ThumbnailUrl2
        {
            get
            {
                if (ytEntry.Media.Thumbnails.Count > 1)
                    return ytEntry.Media.Thumbnails[1].Url;

                return "";
            }
        }

        public string ThumbnailUrl3
        {
            get
            {
                if (ytEntry.Media.Thumbnails.Count > 2)
                    return ytEntry.Media.Thumbnails[2].Url;

                return "";
            }
        }

        public string ThumbnailUrlBig
        {
            get
            {
                if (ytEntry.Media.Thumbnails.Count > 3)
                    return ytEntry.Media.Thumbnails[3].Url;

                return "";
            }
        }

        /// <summary>
        /// Reads Media.Description directly, so the entry must have one.
        /// </summary>
        public string Description
        {
            get
            {
                return ytEntry.Media.Description.Value;
            }
        }

        /// <summary>
        /// ToShortDateString formats with the current culture, so the text varies between machines.
        /// </summary>
        public string Published
        {
            get
            {
                return ytEntry.Published.ToShortDateString();
            }
        }

        public string Author
        {
            get
            {
                if (ytEntry.Authors.Count > 0)
                    return ytEntry.Authors[0].Name;

                return "";
            }
        }

        /// <summary>
        /// Returns the seconds value as the feed gives it, e.g. "215", not a formatted time.
        /// </summary>
        public string Duration
        {
            get
            { 
              if (ytEntry.Duration != null)
                return ytEntry.Duration.Seconds;

              return "";
            }
        }

        public Uri Url
        {
            get { return new Uri(ytEntry.AlternateUri.ToString()); }
        }

        public string Category
        {
            get
            {
                if (ytEntry.Media.Categories.Count > 0)
                    return ytEntry.Media.Categories[0].Value;

                return "";
            }
        }

        public string Keywords
        {
            get
            {
                if (ytEntry.Media.Keywords != null)
                    return ytEntry.Media.Keywords.Value;

                return "";
            }
        }

        /// <summary>
        /// TryParse leaves 0 when the text is missing, non-numeric or outside int range, e.g. "12a"
        /// gives 0; the three counts below follow the same pattern.
        /// </summary>
        public int ViewCount
        {
            get
            {
                int vc = 0;
                if (ytEntry.Statistics != null)
                    int.TryParse(ytEntry.Statistics.ViewCount, out vc);
                return vc;
            }
        }

        public int FavoriteCount
        {
            get
            {
                int fc = 0;
                if (ytEntry.Statistics != null)
                    int.TryParse(ytEntry.Statistics.FavoriteCount, out fc);
                return fc;
            }
        }

        public int SubscriberCount
        {
            get
            {
                int sc = 0;
                if (ytEntry.Statistics != null)
                    int.TryParse(ytEntry.Statistics.SubscriberCount, out sc);
                return sc;
            }
        }

        public int WatchCount
        {
            get
            {
                int wc = 0;
                if (ytEntry.Statistics != null)
                    int.TryParse(ytEntry.Statistics.WatchCount, out wc);
                return wc;
            }
        }

        /// <summary>
        /// Uses the comment feed link's count hint, so 0 covers both no comments and no comment
        /// link.
        /// </summary>
        public int CommentCount
        {
            get
            {
                if (ytEntry.Comments != null
                    && ytEntry.Comments.FeedLink != null)
                    return ytEntry.Comments.FeedLink.CountHint;

                return 0;
            }
        }

        /// <summary>
        /// Average rating, or 0d when the entry has no rating; RaterCount below uses the same
        /// guard.
        /// </summary>
        public double Ratings
        {
            get
            {
                if (ytEntry.Rating != null)
                    return ytEntry.Rating.Average;

                return 0d;
            }
        }

        public int RaterCount
        {
            get
            {
                if (ytEntry.Rating != null)
                    return ytEntry.Rating.NumRaters;

                return 0;
            }
        }

        public string Restricted
        {
            get
            {
                if (ytEntry.Media.Rating != null)
                    return ytEntry.Media.Rating.Value;

                return "";
            }
        }

        /// <summary>
        /// Makes up to three requests for one id. A response with other than one entry triggers a
        /// single retry after 3000 ms, and a second mismatch returns null. A GDataRequestException
        /// from either of those requests lands in the outer catch, which waits 3000 ms and tries
        /// once more. There, a mismatch returns null. A failure whose response text contains "not
        /// found" in any case is traced and rethrown as VideoNotFoundException, while any other
        /// failure returns null.
        /// </summary>
        public static Video GetVideo(string videoId)
        {
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");
                string strUri = string.Format("{0}/{1}", "http://gdata.youtube.com/feeds/api/videos", videoId);
                YouTubeQuery query = new YouTubeQuery(strUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                query.Racy = "include";
                YouTubeFeed feed = service.Query(query);
                // Exactly one entry is needed; zero entries, for instance, leads to the delayed
                // second attempt, which builds a fresh service and query rather than reusing the
                // first.
                if (feed.Entries.Count != 1)
                {
                    Thread.Sleep(3000);
                    service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");
                    strUri = string.Format("{0}/{1}", "http://gdata.youtube.com/feeds/api/videos", videoId);
                    query = new YouTubeQuery(strUri);

                    if (Utility.IsProxyEnabled())
                    {
                        GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                        grf.Proxy = Utility.GetProxyWithCredential();
                    }

                    query.Racy = "include";
                    feed = service.Query(query);
                    if (feed.Entries.Count != 1)
                        return null;
                }

                return new Video((YouTubeEntry)feed.Entries[0]);
            }
            catch (GDataRequestException)
            {
                try
                {
                    Thread.Sleep(3000);
                    YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");
                    string strUri = string.Format("{0}/{1}", "http://gdata.youtube.com/feeds/api/videos", videoId);
                    YouTubeQuery query = new YouTubeQuery(strUri);

                    if (Utility.IsProxyEnabled())
                    {
                        GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                        grf.Proxy = Utility.GetProxyWithCredential();
                    }

                    query.Racy = "include";
                    YouTubeFeed feed = service.Query(query);
                    if (feed.Entries.Count != 1)
                        return null;

                    return new Video((YouTubeEntry)feed.Entries[0]);
                }
                catch (GDataRequestException ex)
                {
                    // ToLower makes the match case-insensitive, so "Video Not Found" also counts.
                    if (ex.ResponseString.ToLower().IndexOf("not found") != -1)
                    {
                        Trace.WriteLine(string.Format("{0} {1}", videoId, ex.Message));
                        throw new VideoNotFoundException(ex.Message);
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Looks the video up first, then queries its related-videos address with the same service
        /// and proxy settings. It returns null, not an empty list, when the lookup does not give
        /// exactly one entry, when the entry has no related-videos link, or when either request
        /// fails. The second query sets no Racy value.
        /// </summary>
        public static List<Video> GetRelatedVideos(string videoId)
        {
            List<Video> lstVideos = new List<Video>();
            try
            {
                YouTubeService service = new YouTubeService("Testing123", "YOUR_CLIENT_ID", "YOUR_DEVELOPER_KEY");
                string strUri = string.Format("{0}/{1}", "http://gdata.youtube.com/feeds/api/videos", videoId);
                YouTubeQuery query = new YouTubeQuery(strUri);

                if (Utility.IsProxyEnabled())
                {
                    GDataRequestFactory grf = (GDataRequestFactory)service.RequestFactory;
                    grf.Proxy = Utility.GetProxyWithCredential();
                }

                query.Racy = "include";
                YouTubeFeed feed = service.Query(query);
                if (feed.Entries.Count != 1)
                    return null;

                YouTubeEntry ytEntry = (YouTubeEntry)feed.Entries[0];
                if (ytEntry.RelatedVideosUri != null)
                {
                    query = new YouTubeQuery(ytEntry.RelatedVideosUri.Content);
                    feed = service.Query(query);
                    foreach (YouTubeEntry entry in feed.Entries)
                    {
                        lstVideos.Add(new Video(entry));
                    }

                    return lstVideos;
                }

                return null;
            }
            catch (GDataRequestException)
            {
                return null;
            }
        }
    }
}
