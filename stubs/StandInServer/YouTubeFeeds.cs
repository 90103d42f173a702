// Stand-in server: YouTube's GData feeds (Atom), answered from the catalogue.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace StandInServer
{
    class YouTubeFeeds
    {
        const string Api = "http://gdata.youtube.com/feeds/api/";
        static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        static readonly XNamespace Media = "http://search.yahoo.com/mrss/";
        static readonly XNamespace Yt = "http://gdata.youtube.com/schemas/2007";
        static readonly XNamespace Gd = "http://schemas.google.com/g/2005";
        static readonly XNamespace OpenSearch = "http://a9.com/-/spec/opensearchrss/1.0/";
        const string CategoriesScheme = "http://gdata.youtube.com/schemas/2007/categories.cat";
        const string KeywordsScheme = "http://gdata.youtube.com/schemas/2007/keywords.cat";

        static readonly string[] StandardFeedNames = { "top_rated", "top_favorites", "most_viewed", "most_popular", "most_linked",
            "most_discussed", "most_responded", "most_recent", "recently_featured", "watch_on_mobile" };

        readonly Catalogue catalogue;

        public YouTubeFeeds(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        public void Handle(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            // The raw address keeps the escaped slashes of a category's {scheme}.
            string path = context.Request.RawUrl;
            path = path.Substring(path.IndexOf("/feeds/api/") < 0 ? 0 : path.IndexOf("/feeds/api/")).Split('?')[0];
            if (!path.StartsWith("/feeds/api/"))
            {
                NotFound(context, "Feed not found");
                return;
            }
            string[] categoryTerms = new string[0];
            int categoriesAt = path.IndexOf("/-/");
            if (categoriesAt >= 0)
            {
                // GData category queries also accept '|' between terms for OR and a leading '-'
                // for NOT. Here every term is required, and those signs stay part of the term
                // text.
                categoryTerms = path.Substring(categoriesAt + 3).Split('/').Select(t => Uri.UnescapeDataString(t)).ToArray();
                path = path.Substring(0, categoriesAt);
            }
            string[] segments = path.Substring("/feeds/api/".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Uri.UnescapeDataString(s)).ToArray();
            string feedId = Api + string.Join("/", segments);

            if (segments.Length == 1 && segments[0] == "videos")
            {
                IEnumerable<CatalogueVideo> found = Search(catalogue.Videos, query["vq"], query["author"], categoryTerms);
                // With no orderby, or an unknown one, the catalogue order is kept, whereas GData
                // sorted by relevance by default.
                found = OrderBy(ByTime(found, query["time"]), query["orderby"]);
                ReplyFeed(context, feedId, "YouTube Videos matching query", found.Select(v => VideoEntry(v)), query);
            }
            else if (segments.Length == 2 && segments[0] == "videos")
            {
                CatalogueVideo video = catalogue.Video(segments[1]);
                if (video == null)
                {
                    NotFound(context, "Video not found");
                    return;
                }
                Reply(context, new XDocument(VideoEntry(video)));
            }
            else if (segments.Length == 3 && segments[0] == "videos" && segments[2] == "related")
            {
                CatalogueVideo video = catalogue.Video(segments[1]);
                if (video == null)
                {
                    NotFound(context, "Video not found");
                    return;
                }
                // Related videos are just those sharing the category or the author, in catalogue
                // order, not a ranking computed by YouTube.
                IEnumerable<CatalogueVideo> related = catalogue.Videos.Where(v => v.Id != video.Id && (v.Category == video.Category || v.Author == video.Author));
                ReplyFeed(context, feedId, "Videos related to '" + video.Title + "'", related.Select(v => VideoEntry(v)), query);
            }
            else if (segments.Length >= 2 && segments.Length <= 3 && segments[0] == "standardfeeds")
            {
                StandardFeed(context, feedId, segments, query);
            }
            else if (segments.Length == 3 && segments[0] == "users")
            {
                UserFeed(context, feedId, segments[1], segments[2], query);
            }
            else if (segments.Length == 2 && segments[0] == "playlists")
            {
                CataloguePlaylist playlist = catalogue.Playlists.FirstOrDefault(p => p.Id == segments[1]);
                if (playlist == null)
                {
                    NotFound(context, "Playlist not found");
                    return;
                }
                ReplyFeed(context, feedId, playlist.Title, playlist.VideoIds.Select(id => VideoEntry(catalogue.Video(id))), query);
            }
            else
            {
                NotFound(context, "Feed not found");
            }
        }

        void StandardFeed(HttpListenerContext context, string feedId, string[] segments, NameValueCollection query)
        {
            string region = segments.Length == 3 ? segments[1] : null;
            string name = segments[segments.Length - 1];
            string category = null;
            foreach (string known in StandardFeedNames)
            {
                if (name.StartsWith(known + "_"))
                {
                    category = name.Substring(known.Length + 1);
                    name = known;
                }
            }
            IEnumerable<CatalogueVideo> videos = catalogue.Videos.Where(v => region == null || v.Regions.Length == 0 || v.Regions.Contains(region));
            if (category != null)
            {
                videos = videos.Where(v => string.Equals(v.Category, category, StringComparison.OrdinalIgnoreCase));
            }
            videos = ByTime(videos, query["time"]);
            switch (name)
            {
                case "top_rated":
                    videos = videos.OrderByDescending(v => v.Rating);
                    break;
                case "top_favorites":
                    videos = videos.OrderByDescending(v => v.Favorites);
                    break;
                // most_popular and most_linked are ranked by views alone, and most_responded by
                // comment count, not by their own measures.
                case "most_viewed":
                case "most_popular":
                case "most_linked":
                    videos = videos.OrderByDescending(v => v.Views);
                    break;
                case "most_discussed":
                case "most_responded":
                    videos = videos.OrderByDescending(v => v.Comments);
                    break;
                // recently_featured and watch_on_mobile are just the newest videos first, with no
                // featured or mobile selection made.
                case "most_recent":
                case "recently_featured":
                case "watch_on_mobile":
                    videos = videos.OrderBy(v => v.PublishedDaysAgo);
                    break;
                default:
                    NotFound(context, "Feed not found");
                    return;
            }
            ReplyFeed(context, feedId, name, videos.Select(v => VideoEntry(v)), query);
        }

        void UserFeed(HttpListenerContext context, string feedId, string user, string kind, NameValueCollection query)
        {
            if (!catalogue.Users.Contains(user))
            {
                NotFound(context, "User not found");
                return;
            }
            switch (kind)
            {
                case "uploads":
                    ReplyFeed(context, feedId, "Videos published by : " + user, catalogue.Videos.Where(v => v.Author == user).Select(v => VideoEntry(v)), query);
                    break;
                case "favorites":
                    List<string> favorites;
                    catalogue.Favorites.TryGetValue(user, out favorites);
                    ReplyFeed(context, feedId, "Favorites of " + user, (favorites ?? new List<string>()).Select(id => VideoEntry(catalogue.Video(id))), query);
                    break;
                case "playlists":
                    ReplyFeed(context, feedId, "Playlists of " + user, catalogue.Playlists.Where(p => p.Author == user).Select(p => Entry(
                        feedId + "/" + p.Id, p.Title, p.PublishedDaysAgo, p.Author, "http://www.youtube.com/view_play_list?p=" + p.Id, null)), query);
                    break;
                case "subscriptions":
                    ReplyFeed(context, feedId, "Subscriptions of " + user, catalogue.Subscriptions.Where(s => s.User == user).Select(s => Entry(
                        feedId + "/" + s.Id, "Activity of : " + s.To, s.PublishedDaysAgo, user,
                        string.Format("http://www.youtube.com/{0}?user={1}", s.Type == "favorites" ? "profile_favorites" : "profile_videos", s.To),
                        new XElement(Atom + "category", new XAttribute("scheme", "http://gdata.youtube.com/schemas/2007/subscriptiontypes.cat"), new XAttribute("term", s.Type)))), query);
                    break;
                default:
                    NotFound(context, "Feed not found");
                    break;
            }
        }

        static IEnumerable<CatalogueVideo> Search(IEnumerable<CatalogueVideo> videos, string vq, string author, string[] categoryTerms)
        {
            foreach (string term in Catalogue.Words(HttpUtility.UrlDecode(vq ?? string.Empty)))
            {
                string word = term;
                videos = videos.Where(v => Contains(v.Title, word) || Contains(v.Description, word) || Contains(v.Keywords, word));
            }
            if (!string.IsNullOrEmpty(author))
            {
                videos = videos.Where(v => v.Author == author);
            }
            foreach (string categoryTerm in categoryTerms.Where(t => t.Length > 0))
            {
                string term = categoryTerm;
                string scheme = null;
                if (term.StartsWith("{") && term.IndexOf('}') > 0)
                {
                    scheme = term.Substring(1, term.IndexOf('}') - 1);
                    term = term.Substring(term.IndexOf('}') + 1);
                }
                if (term.Length == 0)
                {
                    continue;
                }
                bool category = scheme == null || scheme == CategoriesScheme;
                bool keyword = scheme == null || scheme == KeywordsScheme;
                videos = videos.Where(v => (category && string.Equals(v.Category, term, StringComparison.OrdinalIgnoreCase))
                    || (keyword && Catalogue.Words(v.Keywords).Contains(term, StringComparer.OrdinalIgnoreCase)));
            }
            return videos;
        }

        static bool Contains(string text, string word)
        {
            return text != null && text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        static IEnumerable<CatalogueVideo> ByTime(IEnumerable<CatalogueVideo> videos, string time)
        {
            switch (time)
            {
                case "today":
                    return videos.Where(v => v.PublishedDaysAgo < 1);
                case "this_week":
                    return videos.Where(v => v.PublishedDaysAgo < 7);
                case "this_month":
                    return videos.Where(v => v.PublishedDaysAgo < 31);
                default:
                    return videos;
            }
        }

        static IEnumerable<CatalogueVideo> OrderBy(IEnumerable<CatalogueVideo> videos, string orderby)
        {
            switch (orderby)
            {
                case "viewCount":
                    return videos.OrderByDescending(v => v.Views);
                case "rating":
                    return videos.OrderByDescending(v => v.Rating);
                case "published":
                    return videos.OrderBy(v => v.PublishedDaysAgo);
                default:
                    return videos;
            }
        }

        static XElement Entry(string id, string title, int publishedDaysAgo, string author, string alternate, XElement category)
        {
            // Neither entries nor the feed get the atom:updated element that Atom requires. The
            // published time is always midnight UTC of the day that many days back.
            return new XElement(Atom + "entry",
                new XElement(Atom + "id", id),
                new XElement(Atom + "published", DateTime.UtcNow.Date.AddDays(-publishedDaysAgo).ToString("yyyy-MM-dd'T'HH:mm:ss'.000Z'", CultureInfo.InvariantCulture)),
                category,
                new XElement(Atom + "title", new XAttribute("type", "text"), title),
                new XElement(Atom + "link", new XAttribute("rel", "alternate"), new XAttribute("type", "text/html"), new XAttribute("href", alternate)),
                new XElement(Atom + "author", new XElement(Atom + "name", author), new XElement(Atom + "uri", Api + "users/" + author)));
        }

        static XElement VideoEntry(CatalogueVideo v)
        {
            XElement entry = Entry(Api + "videos/" + v.Id, v.Title, v.PublishedDaysAgo, v.Author, "http://www.youtube.com/watch?v=" + v.Id,
                new XElement(Atom + "category", new XAttribute("scheme", CategoriesScheme), new XAttribute("term", v.Category), new XAttribute("label", v.Category)));
            entry.Add(
                new XElement(Atom + "link", new XAttribute("rel", "http://gdata.youtube.com/schemas/2007#video.related"), new XAttribute("type", "application/atom+xml"),
                    new XAttribute("href", Api + "videos/" + v.Id + "/related")),
                new XElement(Media + "group",
                    new XElement(Media + "title", v.Title),
                    new XElement(Media + "description", v.Description),
                    new XElement(Media + "keywords", v.Keywords),
                    new XElement(Media + "category", new XAttribute("scheme", CategoriesScheme), new XAttribute("label", v.Category), v.Category),
                    Enumerable.Range(0, 4).Select(i => new XElement(Media + "thumbnail", new XAttribute("url",
                        string.Format("http://i.ytimg.com/vi/{0}/{1}.jpg", v.Id, i == 3 ? "0" : (i + 1).ToString())))),
                    new XElement(Media + "rating", new XAttribute("scheme", "urn:simple"), "nonadult"),
                    new XElement(Yt + "duration", new XAttribute("seconds", v.Duration))),
                new XElement(Gd + "comments", new XElement(Gd + "feedLink", new XAttribute("href", Api + "videos/" + v.Id + "/comments"), new XAttribute("countHint", v.Comments))),
                new XElement(Yt + "statistics", new XAttribute("viewCount", v.Views), new XAttribute("favoriteCount", v.Favorites)),
                new XElement(Gd + "rating", new XAttribute("min", 1), new XAttribute("max", 5), new XAttribute("numRaters", v.Raters),
                    new XAttribute("average", v.Rating.ToString(CultureInfo.InvariantCulture))));
            return entry;
        }

        static void ReplyFeed(HttpListenerContext context, string feedId, string title, IEnumerable<XElement> entries, NameValueCollection query)
        {
            List<XElement> all = entries.ToList();
            int startIndex = Math.Max(1, ParseInt(query["start-index"], 1));
            int maxResults = ParseInt(query["max-results"], 25);
            XElement feed = new XElement(Atom + "feed",
                new XAttribute(XNamespace.Xmlns + "media", Media), new XAttribute(XNamespace.Xmlns + "yt", Yt),
                new XAttribute(XNamespace.Xmlns + "gd", Gd), new XAttribute(XNamespace.Xmlns + "openSearch", OpenSearch),
                new XElement(Atom + "id", feedId),
                new XElement(Atom + "title", new XAttribute("type", "text"), title),
                new XElement(OpenSearch + "totalResults", all.Count),
                new XElement(OpenSearch + "startIndex", startIndex),
                new XElement(OpenSearch + "itemsPerPage", maxResults),
                all.Skip(startIndex - 1).Take(maxResults));
            Reply(context, new XDocument(feed));
        }

        static int ParseInt(string text, int otherwise)
        {
            int value;
            return int.TryParse(text, out value) ? value : otherwise;
        }

        static void Reply(HttpListenerContext context, XDocument doc)
        {
            Program.Reply(context, 200, "application/atom+xml; charset=UTF-8", "<?xml version='1.0' encoding='UTF-8'?>" + doc.ToString(SaveOptions.DisableFormatting));
        }

        static void NotFound(HttpListenerContext context, string message)
        {
            Program.Reply(context, 404, "text/html; charset=UTF-8", message);
        }
    }
}
