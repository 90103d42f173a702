/*
 * Keeps an index.xml document in memory: a Media root holding one Videos element with id and title
 * attributes, and one Video child per entry with Id, Title_From_HTML and an empty Title. A caller
 * calls Create for a new document or Load for an existing one, then Update per video. Dispose
 * writes the document to the path given to the constructor, and errors in each step are logged at
 * debug level and rethrown.
 */
using System;
using System.IO;
using System.Xml;

using log4net;
using System.Reflection;

namespace utdman
{
    /// <summary>
    /// Meant for a using block so that disposal saves the file. Update needs Create or Load first,
    /// since it appends under Media/Videos.
    /// </summary>
    public class IndexFile : IDisposable
    {
        // Logger
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        XmlDocument doc = new XmlDocument();
        string indexFileFullPath = string.Empty;

        public IndexFile(string indexFileFullPath)
        {
            this.indexFileFullPath = indexFileFullPath;
        }

        /// <summary>
        /// The file on disk is deleted at once; the new content exists only in memory until Dispose
        /// saves it.
        /// </summary>
        internal void Create(string id, string title)
        {
            // Delete the file
            if (File.Exists(indexFileFullPath))
            {
                File.Delete(indexFileFullPath);
            }
            try
            {
                // Create new file and set id and title in the attribute values
                XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                // On a fresh document DocumentElement is null, so the declaration goes at the end
                // of the still empty node list, ahead of the Media element appended next.
                doc.InsertBefore(declaration, doc.DocumentElement);

                XmlElement media = doc.CreateElement("Media");
                doc.AppendChild(media);
                XmlElement videos = doc.CreateElement("Videos");
                XmlAttribute videos_id = doc.CreateAttribute("id");

                XmlAttribute videos_title = doc.CreateAttribute("title");
                videos_id.Value = id;
                videos_title.Value = title;
                // Videos attributes are ID and $title
                videos.SetAttributeNode(videos_id);
                videos.SetAttributeNode(videos_title);
                media.AppendChild(videos);
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format("Failed to Create index.xml file: {0}. Error:{1}", this.indexFileFullPath, e.Message));
                }
                throw e;
            }
        }

        internal void Load()
        {
            try
            {
                doc.Load(indexFileFullPath);
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format("Failed to Load index.xml file: {0}. Error:{1}", this.indexFileFullPath, e.Message));
                }
                throw e;
            }
        }

        /// <summary>
        /// Scans all existing ids on each call, so adding n videos takes about n squared
        /// comparisons. A repeated id returns without any change.
        /// </summary>
        internal void Update(string video_id, string video_title)
        {
            // Overwrite only when the index.xml has doesn't have an id
            foreach (XmlNode existingVideoIdInRss in doc.SelectNodes("Media/Videos/Video/Id"))
            {
                if (existingVideoIdInRss.InnerText == video_id)
                {
                    return;
                }
            }

            try
            {
                XmlElement videos = (XmlElement)doc.SelectSingleNode("Media/Videos");
                XmlElement video = doc.CreateElement("Video");
                videos.AppendChild(video);

                XmlElement videoId = doc.CreateElement("Id");
                video.AppendChild(videoId);
                XmlText videoIdValue = doc.CreateTextNode(video_id);
                videoId.AppendChild(videoIdValue);


                // We need the title_from_html when we download the video
                // and we don't want the title from YouTubeHelper when we download 
                // because, YouTubeHelper may escape the volume tags eg: Iraq - Tikrit &amp; Ad Dawr 2008
                XmlElement videoTitleFromHtml = doc.CreateElement("Title_From_HTML");
                video.AppendChild(videoTitleFromHtml);
                XmlText videoTitleFromHtmlValue = doc.CreateTextNode(video_title);
                videoTitleFromHtml.AppendChild(videoTitleFromHtmlValue);

                // We need the title from YouTubeHelper when we produces the ATOM feeds/ coports title from YouTubeHelper
                XmlElement videoTitle = doc.CreateElement("Title");
                // Title is left empty here.
                video.AppendChild(videoTitle);
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format("Failed to UpdateIndexFile: {0}-{1}. Error:{2}", video_id, video_title, e.Message));
                }
                throw e;
            }
            
        }

        #region IDisposable Members

        /// <summary>
        /// The only place the document is saved. A save error is rethrown from Dispose, so it
        /// surfaces at the end of the caller's using block.
        /// </summary>
        public void Dispose()
        {
            try
            {
                doc.Save(indexFileFullPath);
            }
            catch (Exception e)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format("Failed to Save index.xml file: {0}. Error:{1}", this.indexFileFullPath, e.Message));
                }
                throw e;
            }
        }

        #endregion
    }
}
