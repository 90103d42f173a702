/*
 * Lists a user's subscriptions by querying UserUri/username/subscriptions and wrapping each
 * returned entry in a Subscription. It uses the same service, proxy and racy setup as the playlist
 * lookup, but sets no start index or count. A GDataRequestException is absorbed, so callers get an
 * empty list instead of an exception when the request fails.
 */
#region

using System.Collections.Generic;
using Google.GData.Client;
using Google.GData.YouTube;
using utdlib;

#endregion

namespace Almevik.YouTube.Lib.User
{
    public class Subscriptions
    {
        #region Public Methods

        public static List<Subscription> GetSubscriptionlists(string username)
        {
            List<Subscription> subscriptions = new List<Subscription>();
            try
            {
                YouTubeService service = new YouTubeService(Constants.AppName, Constants.ClientId, Constants.DeveloperKey);
                string subscriptionsUri = string.Format("{0}/{1}/{2}", Constants.UserUri, username, Constants.UserSubscriptions);
                YouTubeQuery query = new YouTubeQuery(subscriptionsUri);
                // The proxy must be set on the request factory before Query runs, because that
                // call sends the request.
                if (utdlib.Utility.IsProxyEnabled())
                {
                    GDataRequestFactory requestFactory = (GDataRequestFactory)service.RequestFactory;
                    requestFactory.Proxy = utdlib.Utility.GetProxyWithCredential();
                }

                // This is to return videos for Parental Advisory
                query.Racy = @"include";
                YouTubeFeed ytf = service.Query(query);
                foreach (YouTubeEntry entry in ytf.Entries)
                {
                    subscriptions.Add(new Subscription(entry));
                }

                int count = subscriptions.Count;
            }
            catch (GDataRequestException gdre)
            {
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)gdre.Response;
            }

            return subscriptions;
        }

        #endregion
    }
}
