/*
 * Extends the shared utility class with file-system and process helpers for the download manager.
 * Path helpers build download folders from the download type and a sanitized name, or build index
 * and intermediate file paths under a folder. GetNewVideos reads the folder's index.xml and splits
 * the listed video ids into ones that still need downloading and ones that need converting,
 * checking files on disk through FileNameWithoutExtensionExists. Other helpers run the utd
 * executable synchronously, look up process names, send mail and remove temporary files. Most
 * helpers swallow I/O exceptions rather than propagating them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using utdlib;
using utdlib.Properties;
using Microsoft.Win32;

namespace utdman
{
    public class Utility : utdlib.Utility
    {
        /// <summary>
        /// Deletes each listed path that exists; files that cannot be deleted (locked, no
        /// permission) are skipped silently so the rest are still attempted.
        /// </summary>
        public static void RemoveIntermediateVideoFiles(List<string> videoIdsWithFullPath)
        {
            foreach(string intermediateFile in videoIdsWithFullPath)
            {
                if (File.Exists(intermediateFile))
                {
                    try
                    {
                        File.Delete(intermediateFile);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index subfolder of the given folder, creating it first if needed, so callers
        /// can write into it right away.
        /// </summary>
        public static string GetIndexFolderFullPath(string namedFolderFullPath)
        {
            string indexFolderFullPath = Path.Combine(namedFolderFullPath, utdlibSettings.Default.IndexFolder);
            if (!Directory.Exists(indexFolderFullPath))
            {
                Directory.CreateDirectory(indexFolderFullPath);
            }
            return indexFolderFullPath;
        }

        /// <summary>
        /// Builds one path per id, in input order, without touching the disk; for example folder
        /// C:\dl, id abc and format avi give C:\dl\abc.avi.
        /// </summary>
        public static List<string> GetIntermediateVideoIdsList(String downloadingFolderName, List<string> joinDownloadIdList, String intermediateFormatForJoinVideos)
        {
            List<String> intermediateVideoIdsList = new List<string>();
            foreach(String id in joinDownloadIdList)
            {
                intermediateVideoIdsList.Add(String.Format("{0}.{1}", Path.Combine(downloadingFolderName, id), intermediateFormatForJoinVideos));
            }
            return intermediateVideoIdsList;
        }

        /// <summary>
        /// Starts the configured utd executable hidden, in the current working directory, and
        /// blocks until it exits.
        /// </summary>
        public static void RunUtdExe(String option, String arg)
        {
            Process utdExeProcess = new Process();
            utdExeProcess.StartInfo.FileName = Properties.Settings.Default.utdAppPath;
            utdExeProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            utdExeProcess.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
            // Embedded double quotes are backslash-escaped before the argument is wrapped in
            // quotes, so option -x with arg a"b yields -x "a\"b"; a null or empty arg yields -x
            // "".
            String quotedArg = String.IsNullOrEmpty(arg) ? arg : arg.Replace("\"", "\\\"");
            utdExeProcess.StartInfo.Arguments = String.Format("{0} \"{1}\"", option, quotedArg);
            utdExeProcess.StartInfo.UseShellExecute = true;
            utdExeProcess.Start();
            utdExeProcess.WaitForExit();
        }

        /// <summary>
        /// A pid of -1 means the current process; an unknown or exited pid returns the
        /// "&lt;exited&gt;" marker instead of throwing.
        /// </summary>
        public static string GetProcessNameByPID(int pid)
        {
            if (pid == -1)
            {
                return Process.GetCurrentProcess().ProcessName;
            }
            try
            {
                return Process.GetProcessById(pid).ProcessName;
            }
            catch
            {
                return "<exited>";
            }
        }

        /// <summary>
        /// Sends a plain-text message over SMTP on port 587 with SSL, using the sender address as
        /// the credential user name and reply-to address; any failure while building or sending is
        /// swallowed, so callers get no indication of delivery.
        /// </summary>
        public static void SendMail(String fromAddr, String[] toAddrList, String subject, String body)
        {
            SmtpClient smtpClient = new SmtpClient();
            smtpClient.Credentials = new NetworkCredential(fromAddr, "password");
            smtpClient.Port = 587;
            smtpClient.Host = "smtp.gmail.com";
            smtpClient.EnableSsl = true;

            MailMessage mailMessage = new MailMessage();
            try
            {
                mailMessage.From = new MailAddress(fromAddr, "downloader@example.com", Encoding.UTF8);
                for (byte i = 0; i < toAddrList.Length; i++)
                {
                    mailMessage.To.Add(toAddrList[i]);
                }
                mailMessage.Subject = subject;
                mailMessage.Body = body;
                mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                mailMessage.ReplyTo = new MailAddress(fromAddr);

                smtpClient.Send(mailMessage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Makes sure the download folder exists, replacing any creation error with a generic
        /// exception that names the path.
        /// </summary>
        public static void CreateMyDownloadFolderUnderMyDocument()
        {
            String downloadFolderPath = utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder();
            if (!Directory.Exists(downloadFolderPath))
            {
                try
                {
                    Directory.CreateDirectory(downloadFolderPath);
                }
                catch (Exception)
                {
                    throw new Exception(String.Format("Create Directory {0}Failed", downloadFolderPath));
                }
            }
        }

        /// <summary>
        /// User, Group, Favorite and Playlist map to download folder, type subfolder, sanitized
        /// name; SingleVideos has its own folder; any other value yields an empty string.
        /// </summary>
        public static String GetDownloadingFolderName(DownloadType downloadType, String DownloadTypeName)
        {
            String downloadingFolderName = String.Empty;
            switch (downloadType)
            {
                case DownloadType.SingleVideos:
                    downloadingFolderName = utdlib.Utility.GetYouTubeBatchDownloaderSingleVideosFolder();
                    break;
                case DownloadType.User:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),Path.Combine(utdlib.Utility.GetUserDownloadSubFolder(),FileUtil.ReplaceInvalidCharactersInFileAndFoldername(DownloadTypeName)));
                    break;
                case DownloadType.Group:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),Path.Combine(utdlib.Utility.GetGroupDownloadSubFolder(),FileUtil.ReplaceInvalidCharactersInFileAndFoldername(DownloadTypeName)));
                    break;
                case DownloadType.Favorite:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(), Path.Combine(utdlib.Utility.GetFavoriteDownloadSubFolder(), FileUtil.ReplaceInvalidCharactersInFileAndFoldername(DownloadTypeName)));
                    break;
                case DownloadType.Playlist:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),Path.Combine(utdlib.Utility.GetPlaylistDownloadSubFolder(),FileUtil.ReplaceInvalidCharactersInFileAndFoldername(DownloadTypeName)));
                    break;
                default:

                    break;
            }
            return downloadingFolderName;
        }      

        public static String GetDownloadingFolderName(QueryKeyType queryKeyType, NameValueCollection queryString)
        {            
          // With no title, a Playlist key always resolves to the temp folder path below.
          return GetDownloadingFolderName(queryKeyType, queryString, null);
        }

        /// <summary>
        /// Same layout as the DownloadType overload, but the name is read from the query string key
        /// that matches the type.
        /// </summary>
        public static String GetDownloadingFolderName(QueryKeyType queryKeyType, NameValueCollection queryString, String playlistTitle)
        {            
            String downloadingFolderName = String.Empty;
            switch (queryKeyType)
            {
                case QueryKeyType.SingleVideos:
                    downloadingFolderName = utdlib.Utility.GetYouTubeBatchDownloaderSingleVideosFolder();
                    break;
                case QueryKeyType.User:                    
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),
                        Path.Combine(utdlib.Utility.GetUserDownloadSubFolder(), FileUtil.ReplaceInvalidCharactersInFileAndFoldername(queryString[utdlibSettings.Default.QueryVideosKey])));
                    break;
                case QueryKeyType.Group:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),
                        Path.Combine(utdlib.Utility.GetGroupDownloadSubFolder(), FileUtil.ReplaceInvalidCharactersInFileAndFoldername(queryString[utdlibSettings.Default.QueryGroupKey])));
                    break;
                case QueryKeyType.Favorite:
                    downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),
                        Path.Combine(utdlib.Utility.GetFavoriteDownloadSubFolder(), FileUtil.ReplaceInvalidCharactersInFileAndFoldername(queryString[utdlibSettings.Default.QueryFavoriteKey])));
                    break;
                case QueryKeyType.Playlist:
                    // Without a title the playlist is placed in the temp folder under its
                    // sanitized playlist key; once a title is known it moves to the playlist
                    // subfolder named by the title.
                    if(String.IsNullOrEmpty(playlistTitle))
                    {
                        downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderTempFolder(),FileUtil.ReplaceInvalidCharactersInFileAndFoldername(queryString[utdlibSettings.Default.QueryPlayListKey]));
                    }
                    else
                    {
                        downloadingFolderName = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(),
                        Path.Combine(utdlib.Utility.GetPlaylistDownloadSubFolder(), FileUtil.ReplaceInvalidCharactersInFileAndFoldername(playlistTitle)));
                    }  
                    break;
                default:

                    break;
            }
            return downloadingFolderName;
        }

        /// <summary>
        /// Fills the two caller-supplied lists from the folder's index\index.xml: ids with no file
        /// on disk under any of their names go to downloadVideos, and ids that have a file with the
        /// converter output extension go to convertVideos.
        /// </summary>
        public static void GetNewVideos(String downloadingFolderName, List<string> downloadVideos, List<string> convertVideos, String converterOutputFileExtension)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // No resolver, so external references in the index file are not fetched while
                // loading.
                doc.XmlResolver = null;
                String indexFilePath = Path.Combine(downloadingFolderName, Path.Combine(utdlibSettings.Default.IndexFolder,"index.xml"));
                doc.Load(indexFilePath);
                XmlElement xml = (XmlElement)doc.SelectSingleNode("Media/Videos");
                foreach (XmlElement videoNode in xml.ChildNodes)
                {
                    XmlElement idNode = (XmlElement)videoNode.SelectSingleNode("Id");
                    XmlElement titleNode = (XmlElement)videoNode.SelectSingleNode("Title");
                    XmlElement title2Node = (XmlElement)videoNode.SelectSingleNode("Title_From_HTML");
                    String id = idNode.InnerText;
                    String bareId = String.Format("{0}.{1}", id, converterOutputFileExtension);
                    String title = titleNode.InnerText.Trim();
                    String bareTitle = String.Format("{0}.{1}", title, converterOutputFileExtension);
                    String title2 = title2Node.InnerText.Trim();
                    String bareTitle2 = String.Format("{0}.{1}", title2, converterOutputFileExtension);
                    // A video counts as missing only when no file with any extension exists under
                    // its id, its Title or its Title_From_HTML text.
                    if (!Utility.FileNameWithoutExtensionExists(downloadingFolderName, id) && 
                        !Utility.FileNameWithoutExtensionExists(downloadingFolderName, title) &&
                        !Utility.FileNameWithoutExtensionExists(downloadingFolderName, title2))
                    {
                        downloadVideos.Add(id);
                    }
                    else if (File.Exists(Path.Combine(downloadingFolderName, bareId)) ||
                            File.Exists(Path.Combine(downloadingFolderName, bareTitle)) ||
                            File.Exists(Path.Combine(downloadingFolderName, bareTitle2)))
                    {
                        convertVideos.Add(id);
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Matches filename plus ".*" in the folder, so abc finds abc.mp4 or abc.flv; a missing
        /// folder throws rather than returning false.
        /// </summary>
        public static bool FileNameWithoutExtensionExists(String path, String filename)
        {
            String[] files = Directory.GetFiles(path, filename + ".*");
            if (files.Length == 0)
                return false;

            return true;
        }
    }
}
