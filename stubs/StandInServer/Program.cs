// Stand-in server: the product's back-end web service (SOAP at /main.asmx) and, as an HTTP proxy,
// the other hosts that the programs name (YouTube's GData feeds and video files, the download
// request flag service, the language API). Programs reach it with http_proxy=http://127.0.0.1:55555.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandInServer
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 55555;
            string cataloguePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml");
            Catalogue catalogue = new Catalogue(XDocument.Load(cataloguePath));
            BackEndService backEnd = new BackEndService(catalogue);
            YouTubeFeeds feeds = new YouTubeFeeds(catalogue);
            OtherHosts hosts = new OtherHosts(catalogue, backEnd);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://*:{0}/", port));
            listener.Start();
            Console.WriteLine("Stand-in server listening on port {0}", port);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        Route(context, backEnd, feeds, hosts);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Error on {0}: {1}", context.Request.RawUrl, e);
                        try
                        {
                            Reply(context, 500, "text/plain", e.Message);
                        }
                        catch (Exception)
                        {
                        }
                    }
                });
            }
        }

        static void Route(HttpListenerContext context, BackEndService backEnd, YouTubeFeeds feeds, OtherHosts hosts)
        {
            Uri url = context.Request.Url;
            string host = url.Host.ToLowerInvariant();
            Console.WriteLine("{0} {1}", context.Request.HttpMethod, context.Request.RawUrl);

            if (host == "gdata.youtube.com")
            {
                feeds.Handle(context);
            }
            else if (host == "www.youtube.com" && url.AbsolutePath == "/get_video")
            {
                hosts.HandleVideoFile(context);
            }
            else if (host == "flag-service.example")
            {
                hosts.HandleFlag(context);
            }
            else if (host == "ajax.googleapis.com")
            {
                hosts.HandleLanguage(context);
            }
            else if (url.AbsolutePath.Equals("/main.asmx", StringComparison.OrdinalIgnoreCase) && context.Request.HttpMethod == "POST")
            {
                backEnd.Handle(context);
            }
            else if (url.AbsolutePath == "/state")
            {
                Reply(context, 200, "text/xml; charset=utf-8", backEnd.StateXml());
            }
            else
            {
                // A real HTTP proxy would pass requests for other hosts on to them, but this one
                // answers 404 for every host and path not listed above.
                Reply(context, 404, "text/plain", "Not found: " + url);
            }
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            Reply(context, status, contentType, Encoding.UTF8.GetBytes(body));
        }

        public static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
