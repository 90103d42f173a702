// Stand-in for Google's GData .NET client library (Google.GData.YouTube), which NuGet does not
// serve: only the members that AlmevikYouTubeLib calls.
using System;
using System.Collections.Generic;
using System.Xml;
using Google.GData.Client;

namespace Google.GData.YouTube
{
    /// <summary>
    /// The client id and developer key passed to the constructor are dropped in this stub, while
    /// the GData library's YouTubeService sends them with each request as the X-GData-Client and
    /// X-GData-Key headers.
    /// </summary>
    public class YouTubeService : Service
    {
        /// <summary>
        /// The client id and developer key are not needed for reading the public feeds.
        /// </summary>
        public YouTubeService(string applicationName, string clientId, string developerKey)
            : base(applicationName)
        {
        }

        public YouTubeFeed Query(YouTubeQuery query)
        {
            return new YouTubeFeed(QueryDocument(query));
        }
    }

    public class YouTubeQuery : FeedQuery
    {
        public enum VideoFormat
        {
            RTSPMobile = 6
        }

        public enum UploadTime
        {
            UploadTimeUndefined,
            Today,
            ThisWeek,
            ThisMonth,
            AllTime
        }

        private readonly List<VideoFormat> formats = new List<VideoFormat>();

        public YouTubeQuery(string baseUri)
            : base(baseUri)
        {
        }

        public List<VideoFormat> Formats
        {
            get { return formats; }
        }

        public string VQ { get; set; }

        public string OrderBy { get; set; }

        public string Racy { get; set; }

        public string LR { get; set; }

        public UploadTime Time { get; set; }

        protected override void AddParameters(List<string> parameters)
        {
            base.AddParameters(parameters);
            AddParameter(parameters, "vq", VQ);
            AddParameter(parameters, "orderby", OrderBy);
            AddParameter(parameters, "racy", Racy);
            AddParameter(parameters, "lr", LR);
            if (formats.Count > 0)
            {
                List<string> values = formats.ConvertAll(delegate(VideoFormat format) { return ((int)format).ToString(); });
                AddParameter(parameters, "format", string.Join(",", values.ToArray()));
            }
            switch (Time)
            {
                case UploadTime.Today:
                    AddParameter(parameters, "time", "today");
                    break;
                case UploadTime.ThisWeek:
                    AddParameter(parameters, "time", "this_week");
                    break;
                case UploadTime.ThisMonth:
                    AddParameter(parameters, "time", "this_month");
                    break;
                case UploadTime.AllTime:
                    AddParameter(parameters, "time", "all_time");
                    break;
            }
        }
    }

    public class YouTubeFeed : AtomFeed
    {
        public YouTubeFeed(XmlDocument doc)
            : base(doc, delegate(XmlElement entry, XmlNamespaceManager ns) { return new YouTubeEntry(entry, ns); })
        {
        }
    }

    public class SimpleElement
    {
        public string Value { get; set; }
    }

    public class MediaThumbnail
    {
        public string Url { get; set; }
    }

    public class MediaGroup
    {
        private readonly List<MediaThumbnail> thumbnails = new List<MediaThumbnail>();
        private readonly List<SimpleElement> categories = new List<SimpleElement>();

        public SimpleElement Description { get; set; }

        public SimpleElement Keywords { get; set; }

        public SimpleElement Rating { get; set; }

        public List<MediaThumbnail> Thumbnails
        {
            get { return thumbnails; }
        }

        public List<SimpleElement> Categories
        {
            get { return categories; }
        }
    }

    public class Duration
    {
        public string Seconds { get; set; }
    }

    public class Statistics
    {
        public string ViewCount { get; set; }

        public string FavoriteCount { get; set; }

        public string SubscriberCount { get; set; }

        public string WatchCount { get; set; }
    }

    public class FeedLink
    {
        public int CountHint { get; set; }
    }

    public class Comments
    {
        public FeedLink FeedLink { get; set; }
    }

    public class Rating
    {
        public double Average { get; set; }

        public int NumRaters { get; set; }
    }

    /// <summary>
    /// An entry with YouTube's elements; an element missing from the reply leaves its property
    /// null.
    /// </summary>
    public class YouTubeEntry : AtomEntry
    {
        public YouTubeEntry(XmlElement element, XmlNamespaceManager ns)
            : base(element, ns)
        {
            Media = new MediaGroup();
            XmlNode group = element.SelectSingleNode("media:group", ns);
            if (group != null)
            {
                Media.Description = Simple(group, "media:description", ns);
                Media.Keywords = Simple(group, "media:keywords", ns);
                Media.Rating = Simple(group, "media:rating", ns);
                foreach (XmlElement thumbnail in group.SelectNodes("media:thumbnail", ns))
                {
                    Media.Thumbnails.Add(new MediaThumbnail { Url = thumbnail.GetAttribute("url") });
                }
                foreach (XmlElement category in group.SelectNodes("media:category", ns))
                {
                    Media.Categories.Add(new SimpleElement { Value = category.InnerText });
                }
                string seconds = Attribute(group, "yt:duration", "seconds", ns);
                if (seconds != null)
                {
                    Duration = new Duration { Seconds = seconds };
                }
            }

            XmlNode statistics = element.SelectSingleNode("yt:statistics", ns);
            if (statistics != null)
            {
                Statistics = new Statistics
                {
                    ViewCount = Attribute(element, "yt:statistics", "viewCount", ns),
                    FavoriteCount = Attribute(element, "yt:statistics", "favoriteCount", ns),
                    SubscriberCount = Attribute(element, "yt:statistics", "subscriberCount", ns),
                    WatchCount = Attribute(element, "yt:statistics", "watchCount", ns)
                };
            }

            if (element.SelectSingleNode("gd:comments", ns) != null)
            {
                Comments = new Comments();
                string countHint = Attribute(element, "gd:comments/gd:feedLink", "countHint", ns);
                if (countHint != null)
                {
                    Comments.FeedLink = new FeedLink { CountHint = int.Parse(countHint) };
                }
            }

            string average = Attribute(element, "gd:rating", "average", ns);
            if (average != null)
            {
                Rating = new Rating
                {
                    Average = double.Parse(average, System.Globalization.CultureInfo.InvariantCulture),
                    NumRaters = int.Parse(Attribute(element, "gd:rating", "numRaters", ns))
                };
            }

            string related = Attribute(element, "atom:link[@rel='http://gdata.youtube.com/schemas/2007#video.related']", "href", ns);
            if (related != null)
            {
                RelatedVideosUri = new AtomUri(related);
            }
        }

        public MediaGroup Media { get; private set; }

        public Duration Duration { get; private set; }

        public Statistics Statistics { get; private set; }

        public Comments Comments { get; private set; }

        public Rating Rating { get; private set; }

        public AtomUri RelatedVideosUri { get; private set; }

        private static SimpleElement Simple(XmlNode group, string xpath, XmlNamespaceManager ns)
        {
            string value = Text(group, xpath, ns);
            return value == null ? null : new SimpleElement { Value = value };
        }
    }
}
