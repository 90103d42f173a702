/*
 * Sends a form-encoded POST and returns the response body read as UTF-8. Errors surface as
 * exceptions: a failed GetResponse is rewrapped with a "Posting WebRequest Failed!" message, and a
 * non-OK status throws after the body has been read.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace utdlib
{
    public class Web
    {
        public static string PostWebRequest(string url, string data)
        {
            string result = string.Empty;
            WebRequest Request;
            // Create runs outside the try, so a malformed URL throws its own exception unwrapped.
            Request = WebRequest.Create(url);
            Request.Method = "POST";

            try
            {
                Request.ContentType = "application/x-www-form-urlencoded"; // define the form's content type 

                if (data != null)
                {
                    byte[] creato = null;
                    // The data is encoded as ASCII, so non-ASCII characters must already be
                    // percent-encoded or they become "?".
                    creato = System.Text.Encoding.ASCII.GetBytes(data);
                    Request.ContentLength = creato.Length;

                    // use a stream to send the parameters
                    Stream strm = Request.GetRequestStream();
                    strm.Write(creato, 0, creato.Length);
                    strm.Close();
                }
                else
                {
                    // With null data, an empty body is sent with an explicit zero length.
                    Request.ContentLength = 0;
                }

                HttpWebResponse response = null;
                
                
                try
                {
                    // HttpWebRequest throws WebException for error statuses such as 404, so those
                    // arrive through this wrapper message rather than the status check below.
                    response = (HttpWebResponse)Request.GetResponse();
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("Posting WebRequest Failed! " + ex.Message);
                }

                if (response != null)
                {
                    Stream dataStream;
                    StreamReader reader = null;
                    Encoding encode;

                    dataStream = response.GetResponseStream();
                    encode = Encoding.GetEncoding("utf-8");
                    reader = new StreamReader(dataStream, encode);
                    result = reader.ReadToEnd();
                    reader.Close();

                    HttpStatusCode statusCode = response.StatusCode;
                    response.Close();

                    // Any other non-200 status that still returns a response, e.g. 201 or 204,
                    // also throws and discards the body already read.
                    if (statusCode != HttpStatusCode.OK)
                    {
                        throw new System.Exception("Posting WebRequest Failed! Status: " + statusCode);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
    }
}
