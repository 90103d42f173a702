/*
 * Calls Google's AJAX language web service over HTTP. One path detects the language of a text; the
 * other translates the text to English and lets the service detect the source language. Both read
 * one line of JSON, parse it with NetServ.Net.Json, check responseStatus for 200, and pull a
 * string from responseData. Detect turns any failure into null, while Translate lets exceptions
 * reach the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using NetServ.Net.Json;

namespace utdlib
{
    public static class GoogleLanguageAPI
    {
        public static string DetectEnglish(string text)
        {
            // Returns the detected language code for any language, not a yes/no for English.
            return Detect(text);
        }

        public static string DetectAndTranslateToEnglish(string text)
        {
            // An empty source language in the language pair asks the service to detect the source.
            return Translate(text, "", "en");
        }

        private static string Detect(string text)
        {
            try
            {
                string query = HttpUtility.UrlEncode(text, Encoding.UTF8);
                WebRequest request = WebRequest.Create(string.Format("http://ajax.googleapis.com/ajax/services/language/detect?v=1.0&q={0}", query));
                WebResponse response = request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                // Only the first line of the body is read, so the JSON must arrive on a single
                // line.
                string json = reader.ReadLine();
                response.Close();

                JsonObject root;
                using (JsonParser parser = new JsonParser(new StringReader(json), true))
                {
                    root = parser.ParseObject();
                }

                JsonNumber status = (JsonNumber)root["responseStatus"];
                if (status.Value == 200d)
                {
                    JsonObject responseData = (JsonObject)root["responseData"];
                    bool isReliable = ((JsonBoolean)responseData["isReliable"]).Value;
                    double confidence = ((JsonNumber)responseData["confidence"]).Value;
                    return responseData["language"].ToString();
                }
                // A non-200 status in the JSON gives null, the same as a transport or parse
                // failure.
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Translate(string text, string srcLang, string destLang)
        {
            string query = HttpUtility.UrlEncode(text);
            // "%7C" is the encoded "|" that separates the source and target languages in the pair.
            WebRequest request = WebRequest.Create(string.Format("http://ajax.googleapis.com/ajax/services/language/translate?v=1.0&q={0}&langpair={1}%7C{2}", query, srcLang, destLang));
            WebResponse response = request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string json = reader.ReadLine();
            response.Close();

            JsonObject root;
            using (JsonParser parser = new JsonParser(new StringReader(json), true))
            {
                root = parser.ParseObject();
            }

            JsonNumber status = (JsonNumber)root["responseStatus"];
            if (status.Value == 200d)
            {
                JsonObject responseData = (JsonObject)root["responseData"];
                string detectedSourceLanguage = responseData["detectedSourceLanguage"].ToString();
                return responseData["translatedText"].ToString();
            }
            return null;
        }
    }
}
