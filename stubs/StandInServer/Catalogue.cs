// Stand-in server: the catalogue data file (catalogue.xml) of YouTube's users, videos and lists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace StandInServer
{
    class CatalogueVideo
    {
        public string Id, Author, Category, Title, Description, Keywords;
        public int PublishedDaysAgo, Duration, Views, Favorites, Comments, Raters;
        public double Rating;
        public string[] Regions;
    }

    class CataloguePlaylist
    {
        public string Id, Author, Title;
        public int PublishedDaysAgo;
        public List<string> VideoIds;
    }

    class CatalogueSubscription
    {
        public string Id, User, Type, To;
        public int PublishedDaysAgo;
    }

    class Catalogue
    {
        public readonly List<string> Users;
        public readonly List<CatalogueVideo> Videos;
        public readonly Dictionary<string, List<string>> Favorites;
        public readonly List<CataloguePlaylist> Playlists;
        public readonly List<CatalogueSubscription> Subscriptions;
        public readonly Dictionary<string, string[]> LanguageWords;
        public readonly Dictionary<string, string> Translations;
        public readonly string[] NaughtyWords;

        public Catalogue(XDocument doc)
        {
            XElement root = doc.Root;
            Users = root.Element("users").Elements("user").Select(u => (string)u.Attribute("name")).ToList();
            Videos = root.Element("videos").Elements("video").Select(v => new CatalogueVideo
            {
                Id = (string)v.Attribute("id"),
                Author = (string)v.Attribute("author"),
                Category = (string)v.Attribute("category"),
                Title = (string)v.Element("title"),
                Description = (string)v.Element("description"),
                Keywords = (string)v.Element("keywords"),
                PublishedDaysAgo = (int)v.Attribute("published"),
                Duration = (int)v.Attribute("duration"),
                Views = (int)v.Attribute("views"),
                Favorites = (int)v.Attribute("favorites"),
                Comments = (int)v.Attribute("comments"),
                Raters = (int)v.Attribute("raters"),
                Rating = double.Parse((string)v.Attribute("rating"), CultureInfo.InvariantCulture),
                Regions = Words((string)v.Attribute("regions"))
            }).ToList();
            Favorites = root.Elements("favorites").ToDictionary(f => (string)f.Attribute("user"), f => Words(f.Value).ToList());
            Playlists = root.Elements("playlist").Select(p => new CataloguePlaylist
            {
                Id = (string)p.Attribute("id"),
                Author = (string)p.Attribute("author"),
                Title = (string)p.Attribute("title"),
                PublishedDaysAgo = (int)p.Attribute("published"),
                VideoIds = Words(p.Value).ToList()
            }).ToList();
            Subscriptions = root.Elements("subscription").Select(s => new CatalogueSubscription
            {
                Id = (string)s.Attribute("id"),
                User = (string)s.Attribute("user"),
                Type = (string)s.Attribute("type"),
                To = (string)s.Attribute("to"),
                PublishedDaysAgo = (int)s.Attribute("published")
            }).ToList();
            LanguageWords = root.Elements("language").ToDictionary(l => (string)l.Attribute("code"), l => Words((string)l.Attribute("words")));
            Translations = root.Elements("translation").ToDictionary(t => (string)t.Attribute("from"), t => (string)t.Attribute("to"));
            NaughtyWords = root.Elements("naughty").SelectMany(n => Words((string)n.Attribute("words"))).ToArray();
        }

        public CatalogueVideo Video(string id)
        {
            return Videos.FirstOrDefault(v => v.Id == id);
        }

        public static string[] Words(string text)
        {
            return (text ?? string.Empty).Split(new[] { ' ', '\t', '\r', '\n', '+', ',', '.', '!', '?' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
