/*
 * Wraps one YouTubeEntry and derives read-only strings and a Uri from it on each property read.
 * Every property needs the entry passed to the second constructor.
 */
using System;
using Google.GData.Client;
using Google.GData.YouTube;


namespace Almevik.YouTube.Lib
{
    public class Subscription
    {
        YouTubeEntry ytEntry;

        public Subscription() { }

        public Subscription(YouTubeEntry entry)
        {
            ytEntry = entry;
        }

        public string Id
        {
            get
            {
                // The id is the last '/'-separated segment of the entry's Id URI, e.g.
                // ".../a/b/xyz" gives "xyz".
                string url = this.ytEntry.Id.AbsoluteUri;
                string[] split = url.Split('/');
                return split[split.Length - 1];
            }
        }

        public string Title
        {
            get { return this.ytEntry.Title.Text; }
        }

        public string Published
        {
            get
            {
                return ytEntry.Published.ToShortDateString();
            }
        }

        public string Author
        {
            // Assumes at least one author; unlike Video.Author, there is no empty-list check.
            get
            {
                return ytEntry.Authors[0].Name;
            }
        }

        public Uri Url
        {
            get { return new Uri(ytEntry.AlternateUri.ToString()); }
        }

        public string Type
        {
            get
            {
                if (ytEntry.Categories.Count > 0)
                    return ytEntry.Categories[0].Term;

                return "";
            }
        }
    }
}
