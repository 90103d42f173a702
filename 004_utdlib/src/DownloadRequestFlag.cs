/*
 * Reads and sets a per-user flag on a remote HTTP service by sending the user id as a query
 * parameter and returning the response body as UTF-8 text. Query always goes through the
 * credentialed proxy from Utility and returns an empty string on any failure. SetFlag adds f=1,
 * uses the proxy only when asked, and rethrows every failure with a "SetFlag Failed!" prefix.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace utdlib
{
    public class DownloadRequestFlag
    {
        public static string Query(string userId)
        {
            string result = string.Empty;
            try
            {
                // userId is inserted without escaping, so it must already be URL-safe.
                Uri queryUrl = new Uri(string.Format("{0}?uid={1}", @"http://flag-service.example/", userId));

                HttpWebRequest requestPageSource = (HttpWebRequest)WebRequest.Create(queryUrl);
                
                try
                {
                    requestPageSource.Proxy = Utility.GetProxyWithCredential();
                }
                catch (System.Exception ex)
                {
                    // This rethrow lands in the outer catch, so a proxy failure also ends as an
                    // empty result.
                    throw new System.Exception("Query Failed! " + ex.Message);
                }

                HttpWebResponse response = (HttpWebResponse)requestPageSource.GetResponse();


                // Get the stream associated with the response.
                Stream receiveStream = response.GetResponseStream();

                // Pipes the stream to a higher level stream reader with the required encoding format.
                StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8);

                result = readStream.ReadToEnd();

                // The body has already been read in full before the response and reader are
                // closed.
                response.Close();
                readStream.Close();
                return result;
            }
            catch (System.Exception)
            {
            }
            // Reached only when something in the try threw; result holds the body only if the
            // failure came after it was read.
            return result;
        }

        public static string SetFlag(string userId, bool proxy)
        {
            try
            {
                string result = string.Empty;
                // Same request as Query, plus f=1.
                Uri queryUrl = new Uri(string.Format("{0}?uid={1}&f=1", @"http://flag-service.example/", userId));

                HttpWebRequest requestPageSource = (HttpWebRequest)WebRequest.Create(queryUrl);
                try
                {
                    if (proxy)
                    {
                        requestPageSource.Proxy = Utility.GetProxyWithCredential();
                    }
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("SetFlag Failed! " + ex.Message);
                }

                HttpWebResponse response = (HttpWebResponse)requestPageSource.GetResponse();

                // Get the stream associated with the response.
                Stream receiveStream = response.GetResponseStream();

                // Pipes the stream to a higher level stream reader with the required encoding format.
                StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8);

                result = readStream.ReadToEnd();
                response.Close();
                readStream.Close();
                return result;
            }
            catch (System.Exception ex)
            {
                // Wraps every failure, including the proxy one above, so a proxy error message
                // carries the prefix twice.
                throw new System.Exception("SetFlag Failed! " + ex.Message);
            }
        }
    }
}
