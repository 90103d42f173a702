/*
 * Creates elements in a WinForms browser's HtmlDocument fixed at construction. Each element gets
 * attributes from a NameValueCollection, optional inner text and one optional child. The element
 * is returned for the caller to insert into the page.
 */
using System.Windows.Forms;
using System.Collections.Specialized;

namespace utdlib
{
    public class HtmlObjectBuilder
    {
        private HtmlDocument doc;

        public HtmlObjectBuilder(HtmlDocument doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// When a key has several values, only the first is set.
        /// </summary>
        private void AppendAttribute(HtmlElement element, NameValueCollection nvc)
        {
            if ((element == null) || (nvc == null))
            {
                return;
            }

            foreach (string key in nvc.AllKeys)
            {
                string[] values = nvc.GetValues(key);
                if (values != null && values.Length >= 0)
                {
                    string val = values[0];
                    element.SetAttribute(key, val);
                }
            }
        }

        public HtmlElement CreateElement(string elementTag, NameValueCollection attributes, string innerText, HtmlElement childElement)
        {
            // A null document or empty tag gives null instead of an exception, so callers must
            // check the result.
            if ((doc == null) || string.IsNullOrEmpty(elementTag))
            {
                return null;
            }

            HtmlElement element = doc.CreateElement(elementTag);

            if (attributes != null)
            {
                AppendAttribute(element, attributes);
            }

            // Null or empty text leaves InnerText untouched.
            if (!string.IsNullOrEmpty(innerText))
            {
                element.InnerText = innerText;
            }

            if (childElement != null)
            {
                element.AppendChild(childElement);
            }

            return element;
        }
    }
}
