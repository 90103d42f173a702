/*
 * Pulls video ids and a playlist title out of a loaded web page. GetVideoInfo walks every anchor,
 * keeps those whose href holds the configured id key, and maps each id cut from the href to the
 * anchor text. GetPlaylistTitle finds a strong element whose text matches a configured label and
 * returns the text after it, cleaned for use as a file or folder name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using log4net;

namespace GetPageVideoIds
{
  public class Html
  {
    #region fields and constructor(s)
    static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    #region methods
    internal static Dictionary<string, string> GetVideoInfo(HtmlDocument htmlDoc)
    {
      Dictionary<string, string> dictVideos = new Dictionary<string, string>();
      string KeyVideoId = utdlib.Properties.utdlibSettings.Default.VideoIdKey;
      string link;
      string target;
      int iPos;
      int length;
      string video_id;
      string titleFromHtml;
      HtmlElementCollection elements = htmlDoc.Links;

      if (log.IsDebugEnabled)
      {
        log.Debug("Looking for the 'Key': href=" + KeyVideoId);
      }

      foreach (HtmlElement e in elements)
      {
        link = e.GetAttribute("href");
        target = e.GetAttribute("target");

        // Only anchors with text and no child elements count. Anchors that open in a new window
        // are skipped, and so is the play-all link named in settings.
        if (e.Children.Count == 0 && link.Contains(KeyVideoId) && target.ToLower() != "_blank" && e.InnerText.Trim() != Properties.Settings.Default.PlayListPlayAllKey)
        {
          iPos = link.IndexOf(KeyVideoId);
          iPos = iPos + KeyVideoId.Length;
          // The id runs from just after the key to the next '&' or to the end of the href. For
          // example, key "K=" in "p?K=ab1&t=2" gives iPos 4 and '&' at 7, so length is 3 and the
          // id is "ab1".
          length = link.IndexOf('&', iPos);

          if (length != -1)
            length = length - iPos;
          else
            length = link.Length - iPos;

          video_id = link.Substring(iPos, length);
          titleFromHtml = string.Empty;
          titleFromHtml = e.InnerText;

          // A repeated id keeps the title from its first link.
          if (!dictVideos.ContainsKey(video_id))
          {
            if (log.IsDebugEnabled)
            {
              log.Debug(string.Format("Found video: {0}, ({1})", titleFromHtml, video_id));
            }
            dictVideos.Add(video_id, titleFromHtml);
          }
        }
      }

      return dictVideos;
    }

    internal static string GetPlaylistTitle(HtmlDocument htmlDoc)
    {
      string sPlayListTitle = string.Empty;

      // Any exception stops the search and is discarded, and the caller gets whatever title was
      // set before it.
      try
      {
        HtmlElementCollection elements = htmlDoc.GetElementsByTagName("strong");

        foreach (HtmlElement e in elements)
        {
          // The comparison ignores case and outer spaces. If several elements match, the last
          // one's title is kept.
          if (string.Compare(e.InnerText.Trim(), utdlib.Properties.utdlibSettings.Default.PlayListTitleKey.Trim(), true) == 0)
          {
            sPlayListTitle = e.Parent.InnerHtml.Replace(e.OuterHtml, "");
            // Once the label's own markup is removed, the parent's HTML is cut at its first
            // remaining tag and trimmed.
            sPlayListTitle = sPlayListTitle.Substring(0, sPlayListTitle.IndexOf('<')).Trim();
            sPlayListTitle = utdlib.FileUtil.ReplaceInvalidCharactersInFileAndFoldername(sPlayListTitle);
          }
        }
      }
      catch (Exception)
      {

      }
      return sPlayListTitle;
    }
    #endregion
  }
}
