// Stand-in for Google's GData .NET client library (Google.GData.Client), which NuGet does not
// serve: only the members that AlmevikYouTubeLib calls. It builds the request address from a
// query, GETs it and reads the Atom reply.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Google.GData.Client
{
    /// <summary>
    /// This stub's interface declares no members, unlike the library's, which declares
    /// CreateRequest. Service.QueryDocument takes the user agent and proxy only from a
    /// GDataRequestFactory and ignores any other implementation.
    /// </summary>
    public interface IGDataRequestFactory
    {
    }

    /// <summary>
    /// Without a Proxy the requests go through WebRequest's default proxy.
    /// </summary>
    public class GDataRequestFactory : IGDataRequestFactory
    {
        public GDataRequestFactory(string userAgent)
        {
            UserAgent = userAgent;
        }

        public string UserAgent { get; set; }

        public IWebProxy Proxy { get; set; }
    }

    public class GDataRequestException : Exception
    {
        public GDataRequestException(string message, WebException innerException)
            : base(message, innerException)
        {
            Response = innerException.Response;
            ResponseString = string.Empty;
            if (Response != null)
            {
                using (StreamReader reader = new StreamReader(Response.GetResponseStream()))
                {
                    ResponseString = reader.ReadToEnd();
                }
            }
        }

        public WebResponse Response { get; private set; }

        public string ResponseString { get; private set; }
    }

    public class AtomUri
    {
        public AtomUri(string uri)
        {
            Content = uri;
        }

        public string Content { get; set; }

        public override string ToString()
        {
            return Content;
        }
    }

    public class AtomId : AtomUri
    {
        public AtomId(string uri)
            : base(uri)
        {
        }

        public string AbsoluteUri
        {
            get { return Content; }
        }
    }

    public class AtomTextConstruct
    {
        public string Text { get; set; }
    }

    public class AtomPerson
    {
        public string Name { get; set; }
    }

    public class AtomCategory
    {
        public AtomCategory(string term)
            : this(term, null)
        {
        }

        public AtomCategory(string term, AtomUri scheme)
        {
            Term = term;
            Scheme = scheme;
        }

        public string Term { get; set; }

        public AtomUri Scheme { get; set; }
    }

    public class QueryCategory
    {
        public QueryCategory(AtomCategory category)
        {
            Category = category;
        }

        public AtomCategory Category { get; private set; }
    }

    /// <summary>
    /// The namespaces of the Atom replies.
    /// </summary>
    public static class GDataNamespaces
    {
        public static XmlNamespaceManager Create(XmlNameTable nameTable)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(nameTable);
            ns.AddNamespace("atom", "http://www.w3.org/2005/Atom");
            ns.AddNamespace("media", "http://search.yahoo.com/mrss/");
            ns.AddNamespace("yt", "http://gdata.youtube.com/schemas/2007");
            ns.AddNamespace("gd", "http://schemas.google.com/g/2005");
            return ns;
        }
    }

    public class AtomEntry
    {
        private readonly List<AtomPerson> authors = new List<AtomPerson>();
        private readonly List<AtomCategory> categories = new List<AtomCategory>();

        public AtomEntry(XmlElement element, XmlNamespaceManager ns)
        {
            Id = new AtomId(Text(element, "atom:id", ns));
            Title = new AtomTextConstruct { Text = Text(element, "atom:title", ns) };
            DateTime published;
            if (DateTime.TryParse(Text(element, "atom:published", ns), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out published))
            {
                Published = published;
            }
            foreach (XmlElement name in element.SelectNodes("atom:author/atom:name", ns))
            {
                authors.Add(new AtomPerson { Name = name.InnerText });
            }
            foreach (XmlElement category in element.SelectNodes("atom:category", ns))
            {
                categories.Add(new AtomCategory(category.GetAttribute("term"), new AtomUri(category.GetAttribute("scheme"))));
            }
            XmlElement alternate = (XmlElement)element.SelectSingleNode("atom:link[@rel='alternate']", ns);
            if (alternate != null)
            {
                AlternateUri = new AtomUri(alternate.GetAttribute("href"));
            }
        }

        public AtomId Id { get; private set; }

        public AtomTextConstruct Title { get; private set; }

        public DateTime Published { get; private set; }

        /// <summary>
        /// A plain List in this stub, where the library uses its own collection types for authors,
        /// categories and feed entries.
        /// </summary>
        public List<AtomPerson> Authors
        {
            get { return authors; }
        }

        public List<AtomCategory> Categories
        {
            get { return categories; }
        }

        public AtomUri AlternateUri { get; private set; }

        protected static string Text(XmlNode node, string xpath, XmlNamespaceManager ns)
        {
            XmlNode found = node.SelectSingleNode(xpath, ns);
            return found == null ? null : found.InnerText;
        }

        protected static string Attribute(XmlNode node, string xpath, string name, XmlNamespaceManager ns)
        {
            XmlElement found = (XmlElement)node.SelectSingleNode(xpath, ns);
            return (found == null || !found.HasAttribute(name)) ? null : found.GetAttribute(name);
        }
    }

    /// <summary>
    /// A feed read from an Atom reply. A reply holding a single entry gives a feed of that one
    /// entry.
    /// </summary>
    public class AtomFeed
    {
        private readonly List<AtomEntry> entries = new List<AtomEntry>();

        public AtomFeed(XmlDocument doc, Func<XmlElement, XmlNamespaceManager, AtomEntry> createEntry)
        {
            XmlNamespaceManager ns = GDataNamespaces.Create(doc.NameTable);
            XmlElement root = doc.DocumentElement;
            if (root.LocalName == "entry")
            {
                entries.Add(createEntry(root, ns));
                Id = entries[0].Id;
                Title = entries[0].Title;
                return;
            }
            XmlNode id = root.SelectSingleNode("atom:id", ns);
            XmlNode title = root.SelectSingleNode("atom:title", ns);
            Id = new AtomId(id == null ? null : id.InnerText);
            Title = new AtomTextConstruct { Text = title == null ? null : title.InnerText };
            foreach (XmlElement entry in root.SelectNodes("atom:entry", ns))
            {
                entries.Add(createEntry(entry, ns));
            }
        }

        public AtomId Id { get; private set; }

        public AtomTextConstruct Title { get; private set; }

        public List<AtomEntry> Entries
        {
            get { return entries; }
        }
    }

    /// <summary>
    /// Builds the request address: the base address, the categories as "/-/term/{scheme}term"
    /// and the parameters that are set.
    /// </summary>
    public class FeedQuery
    {
        private readonly List<QueryCategory> categories = new List<QueryCategory>();

        public FeedQuery(string baseUri)
        {
            BaseAddress = baseUri;
        }

        public string BaseAddress { get; set; }

        public int StartIndex { get; set; }

        public int NumberToRetrieve { get; set; }

        public string Author { get; set; }

        public List<QueryCategory> Categories
        {
            get { return categories; }
        }

        public Uri Uri
        {
            get
            {
                StringBuilder address = new StringBuilder(BaseAddress);
                if (categories.Count > 0)
                {
                    address.Append("/-");
                    foreach (QueryCategory category in categories)
                    {
                        string term = category.Category.Term;
                        if (category.Category.Scheme != null)
                        {
                            term = "{" + category.Category.Scheme.Content + "}" + term;
                        }
                        address.Append("/").Append(Uri.EscapeDataString(term));
                    }
                }
                List<string> parameters = new List<string>();
                AddParameters(parameters);
                if (parameters.Count > 0)
                {
                    address.Append(BaseAddress.IndexOf('?') >= 0 ? "&" : "?").Append(string.Join("&", parameters.ToArray()));
                }
                return new Uri(address.ToString());
            }
        }

        protected virtual void AddParameters(List<string> parameters)
        {
            if (StartIndex > 0)
            {
                parameters.Add("start-index=" + StartIndex);
            }
            if (NumberToRetrieve > 0)
            {
                parameters.Add("max-results=" + NumberToRetrieve);
            }
            AddParameter(parameters, "author", Author);
        }

        protected static void AddParameter(List<string> parameters, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                parameters.Add(name + "=" + Uri.EscapeDataString(value));
            }
        }
    }

    public class Service
    {
        public Service(string applicationName)
        {
            RequestFactory = new GDataRequestFactory(applicationName);
        }

        public IGDataRequestFactory RequestFactory { get; set; }

        /// <summary>
        /// GETs the query's address and returns the reply as XML. A failed request throws
        /// GDataRequestException with the reply's text.
        /// </summary>
        protected XmlDocument QueryDocument(FeedQuery query)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(query.Uri);
            GDataRequestFactory factory = RequestFactory as GDataRequestFactory;
            if (factory != null)
            {
                request.UserAgent = factory.UserAgent;
                if (factory.Proxy != null)
                {
                    request.Proxy = factory.Proxy;
                }
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(response.GetResponseStream());
                    return doc;
                }
            }
            catch (WebException e)
            {
                throw new GDataRequestException("Execution of request failed: " + query.Uri, e);
            }
        }
    }
}
