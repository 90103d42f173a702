/*
 * Keeps an index of videos as an XML document in memory and writes it to one path when disposed. A
 * caller first calls either Create, which deletes any existing file and starts a fresh
 * Media/Videos tree carrying the playlist id and title, or Load, which reads the existing file.
 * Update then adds a Video entry for each id not yet present, and Dispose saves the whole document
 * back to the same path. Errors are logged at debug level and rethrown.
 */
using System;
using System.Reflection;
using System.Xml;

using log4net;

namespace GetPageVideoIds
{
  public class IndexFile : IDisposable
  {
    #region fields and constructor(s)
    static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// A null resolver keeps Load from fetching external DTDs or entities referenced by the file.
    /// </summary>
    private XmlDocument doc = new XmlDocument() { XmlResolver = null };
    private string indexFileFullPath = string.Empty;

    public IndexFile(string indexFileFullPath)
    {
      this.indexFileFullPath = indexFileFullPath;
    }
    #endregion
    #region methods
    internal void Create(string id, string title)
    {
      // The old file is removed at once, before anything new is saved, so a later failure leaves
      // no index on disk.
      if (System.IO.File.Exists(indexFileFullPath))
      {
        System.IO.File.Delete(indexFileFullPath);
      }
      try
      {
        // create the XML declaration 
        XmlDeclaration xmldecl;
        xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
        // On a fresh document DocumentElement is null, so the declaration is appended and ends up
        // ahead of the root added next.
        doc.InsertBefore(xmldecl, doc.DocumentElement);

        //Create root element "Media".
        XmlElement root = doc.CreateElement("Media");
        doc.AppendChild(root);

        XmlElement videos = doc.CreateElement("Videos");
        XmlAttribute xa_id = doc.CreateAttribute("id");
        XmlAttribute xa_title = doc.CreateAttribute("title");

        xa_id.Value = id;
        xa_title.Value = title;

        videos.SetAttributeNode(xa_id);
        videos.SetAttributeNode(xa_title);

        root.AppendChild(videos);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Failed to Create index.xml file: {0}. Error:{1}", indexFileFullPath, ex.Message));
        }
        throw ex;
      }
    }
    internal void Load()
    {
      try
      {
        doc.Load(indexFileFullPath);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Failed to Load index.xml file: {0}. Error:{1}", indexFileFullPath, ex.Message));
        }
        throw ex;
      }
    }
    internal void Update(string video_id, string video_title)
    {
      XmlNode node = null;
      // A linear scan over the existing Id elements keeps a video already in the index from being
      // added twice.
      foreach (XmlNode idNode in doc.SelectNodes("Media/Videos/Video/Id"))
      {
        if (idNode.InnerText == video_id)
        {
          node = idNode;
          break;
        }
      }

      if (node != null)
        return;

      try
      {
        // This needs the Media/Videos element made by Create or present in a loaded file. Without
        // it AppendChild throws, and the error is logged and rethrown.
        XmlElement root = (XmlElement)doc.SelectSingleNode("Media/Videos");

        XmlElement video = doc.CreateElement("Video");
        root.AppendChild(video);

        XmlElement xe_id = doc.CreateElement("Id");
        video.AppendChild(xe_id);

        XmlText xt_id = doc.CreateTextNode(video_id);
        xe_id.AppendChild(xt_id);

        XmlElement xe_title_from_html = doc.CreateElement("Title_From_HTML");
        video.AppendChild(xe_title_from_html);

        XmlText xt_title_from_html = doc.CreateTextNode(video_title);
        xe_title_from_html.AppendChild(xt_title_from_html);

        // Title is left empty here, and only the page text is stored in Title_From_HTML.
        XmlElement xe_title = doc.CreateElement("Title");
        video.AppendChild(xe_title);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Failed to UpdateIndexFile: {0}-{1}. Error:{2}", video_id, video_title, ex.Message));
        }
        throw ex;
      }
    }
    public void Dispose()
    {
      try
      {
        // Saving happens only here, so the caller's using block is what persists every Create and
        // Update.
        doc.Save(indexFileFullPath);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Failed to Save index.xml file: {0}. Error:{1}", indexFileFullPath, ex.Message));
        }
        throw ex;
      }
    }
    #endregion
  }
}
