/*
 * Runs two background threads that poll a web service for work. One takes download URL requests
 * and expands each into a list of video ids, using a locally built index.xml for playlists, user
 * uploads and favorites. It sends those ids back in batches for downloading or publishing. The
 * other takes single video jobs, runs an external downloader process for each, and joins grouped
 * videos when the last one arrives. Both threads loop while the shared run flag is true, take the
 * same lock around their dequeue calls and wait on an AutoResetEvent between polls. The URL thread
 * sets the video thread's event after a successful enqueue, Stop sets both events before aborting
 * any thread still alive, and jobs are marked "E" on the server before work and "C" after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;

using utdlib;
using Almevik.YouTube.Lib;

using log4net;

namespace utdman
{
    /// <summary>
    /// Download worker for YouTube Batch Downloader Processor
    /// </summary>
    public class DownloadWorkerThreads
    {
        // Logger
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Polls for URL requests; created in the constructor and started by Start, which passes it
        /// the form's event as its parameter.
        /// </summary>
        private Thread downloadUrlRequestThread = null;
        /// <summary>
        /// Handles single video jobs; it takes no start argument and waits on
        /// dequeueDownloadVideoAutoResetEvent instead.
        /// </summary>
        private Thread downloadVideosThread = null;

        /// <summary>
        /// Wait handle for the video thread. It blocks here between polls, with no time limit when
        /// the last poll found nothing, and is released by the URL thread after a batch is enqueued
        /// or by Stop.
        /// </summary>
        public AutoResetEvent dequeueDownloadVideoAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Taken by both threads around their server dequeue calls, so those calls never overlap.
        /// Sleeps and message boxes inside it hold the other thread back as well.
        /// </summary>
        private object dequeueProcessing = new object();

        /// <summary>
        /// Cleared only by Stop; each thread notices it only when it comes back to the top of its
        /// loop.
        /// </summary>
        private bool run = true;

        /// <summary>
        /// Creates both threads without starting them; Start must follow, and a Thread can be
        /// started only once.
        /// </summary>
        public DownloadWorkerThreads()
        {
            this.downloadUrlRequestThread = new Thread(this.DownloadUrlRequestDoWork);
            this.downloadVideosThread = new Thread(this.DownloadVideosDoWork);
        }

        public void Start(UTDManForm form)
        {
            // The URL thread receives the form's auto-reset event as its argument and casts it
            // back before waiting on it.
            this.downloadUrlRequestThread.Start(form.DequeueDownloadUrlRequestAutoResetEvent);
            this.downloadVideosThread.Start();
        }

        /// <summary>
        /// Blocks the caller for about one second while the threads get a chance to leave their
        /// loops.
        /// </summary>
        public void Stop(UTDManForm form)
        {
            run = false;

            // If the worker threads are waiting, let them complete their work
            form.DequeueDownloadUrlRequestAutoResetEvent.Set();
            // Setting both events releases threads blocked in WaitOne, including the video thread
            // waiting with an infinite timeout, so they can reach the run check.
            this.dequeueDownloadVideoAutoResetEvent.Set();

            // Sleep for some seconds, and abort the thread if they still haven't completed
            Thread.Sleep(1000);
            // A thread still busy after the sleep, for example waiting on a downloader process or
            // inside a 15 second sleep, is aborted rather than joined.
            if (this.downloadUrlRequestThread != null && this.downloadUrlRequestThread.IsAlive)
            {
                this.downloadUrlRequestThread.Abort();
            }
            if (this.downloadVideosThread != null && this.downloadVideosThread.IsAlive)
            {
                this.downloadVideosThread.Abort();
            }
        }

        /// <summary>
        /// Wraps a value in double quotes for the downloader's command line. Inner quotes are
        /// removed and trailing backslashes trimmed, since a backslash right before the closing
        /// quote would escape it. For example, a"b\ becomes "ab", and null becomes an empty pair of
        /// quotes.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty).TrimEnd('\\') + "\"";
        }

        /// <summary>
        /// Builds index.xml listing every video of a playlist, user upload list or favorites list.
        /// Pages of 10 videos are fetched from page 1 until a page returns fewer than 10. With 23
        /// videos, pages 1 and 2 give 10 each and page 3 gives 3, which ends the loop. The file is
        /// written when the IndexFile is disposed at the end of the using block.
        /// </summary>
        private void BuildIndexFile(string downloadFolderName, string downloadUrl)
        {
            // Create downloadFolderName folder if it doesn't exists
            string downloadFolderPath = Path.Combine(utdlib.Utility.GetYouTubeBatchDownloaderDownloadFolder(), downloadFolderName);
            // The folder sits below the downloader's download folder and is created on demand, as
            // is the index subfolder named by the IndexFolder setting.
            if (!Directory.Exists(downloadFolderPath))
            {
                Directory.CreateDirectory(downloadFolderPath);
            }

                string indexFolderName = Path.Combine(downloadFolderPath, utdlib.Properties.utdlibSettings.Default.IndexFolder);

                List<Video> videos = new List<Video>();

                if (!Directory.Exists(indexFolderName))
                {
                    Directory.CreateDirectory(indexFolderName);
                }

                // These stay empty for query types not handled below. Title is filled only for
                // playlists, so the index root otherwise carries an empty title attribute.
                string playlistIdOrUserId = string.Empty;
                string title = string.Empty;

                QueryKeyType url_query_type = utdlib.Utility.CheckQueryType(downloadUrl);
                switch (url_query_type)
                {
                    case QueryKeyType.Playlist: // YouTube Playlist
                        {
                            // The playlist id comes from the query string key named by
                            // QueryPlayListKey.
                            NameValueCollection pnvc = utdlib.Utility.QueryString(downloadUrl);
                            playlistIdOrUserId = pnvc[utdlib.Properties.utdlibSettings.Default.QueryPlayListKey];
                            // Only the title out parameter is used here; the return value is
                            // ignored.
                            YouTubeHelper.GetPlaylistThumbnailAndTitle(playlistIdOrUserId, out title);
                            
                            int page = 1;
                            while (true)
                            {
                                // The feed URL is the same on every page; only the page number
                                // advances.
                                string playlistUrl = string.Format("{0}/{1}", "http://gdata.youtube.com/feeds/api/playlists", playlistIdOrUserId);
                                List<Video> sl = YouTubeHelper.UserPlaylist(playlistUrl, 10, page);
                                videos.AddRange(sl);
                                // A short page marks the end. When the total is an exact multiple
                                // of 10, one extra request returns an empty page and stops the
                                // loop.
                                if(sl.Count < 10)
                                {
                                    break;
                                }
                                ++page;
                            }
                        }
                        break;
                    case QueryKeyType.User: // YouTube User Uploads
                        {
                            NameValueCollection unvc = utdlib.Utility.QueryString(downloadUrl);
                            // User uploads are keyed by QueryVideosKey; the user id goes into the
                            // index root while the title stays empty.
                            playlistIdOrUserId = unvc[utdlib.Properties.utdlibSettings.Default.QueryVideosKey];

                            int page = 1;
                            while (true)
                            {
                                List<Video> uv = YouTubeHelper.UserVideos(playlistIdOrUserId, 10, page);
                                videos.AddRange(uv);
                                if (uv.Count < 10)
                                {
                                    break;
                                }
                                ++page;
                            }
                        }
                        break;
                    case QueryKeyType.Favorite: // YouTube User Favorites
                        {
                            NameValueCollection fnvc = utdlib.Utility.QueryString(downloadUrl);
                            // Favorites use QueryFavoriteKey and page the same way as uploads.
                            playlistIdOrUserId = fnvc[utdlib.Properties.utdlibSettings.Default.QueryFavoriteKey];

                            int page = 1;
                            while (true)
                            {
                                List<Video> fv = YouTubeHelper.UserFavorites(playlistIdOrUserId, 10, page);
                                videos.AddRange(fv);
                                if (fv.Count < 10)
                                {
                                    break;
                                }
                                ++page;
                            }
                        }
                        break;
                    // Other query types, such as groups or single videos, add no videos, so the
                    // index holds only an empty Videos element.
                    default:
                        break;
                }

                string indexFilename = Path.Combine(indexFolderName, "index.xml");

                using (IndexFile indexFile = new IndexFile(indexFilename))
                {
                    
                    // Create deletes any earlier index.xml and starts a new document in memory;
                    // nothing is written until Dispose.
                    indexFile.Create(playlistIdOrUserId, title);
                    foreach (Video YouTubeHelperSmall in videos)
                    {
                        // The video id is the v parameter of each video URL's query. Update skips
                        // an id already present, so an id returned on two pages is listed once.
                        indexFile.Update(HttpUtility.ParseQueryString(YouTubeHelperSmall.Url.Query)["v"], YouTubeHelperSmall.Title);
                    }
                }
        }

        /// <summary>
        /// Main loop of the URL request thread; eventObject must be an AutoResetEvent. Each pass
        /// checks credentials, dequeues one request under the shared lock and handles the replies
        /// "2", "3" and "-1". For a real XML request it marks it "E", turns its URL into video ids,
        /// sends them to the server in batches of up to 100, and marks it "C".
        /// </summary>
        public void DownloadUrlRequestDoWork(Object eventObject)
        {
            // Each thread creates and uses its own service proxy.
            wswlib.AlmevikWSWrapper proxy = new wswlib.AlmevikWSWrapper();
            // Sets the downloading foldername in which we will download. 
            // It will be modified based on the users current downloading media, eg: List of FolderNames?
            string downloadingFolderName = string.Empty;
            // Sliding poll timeout in milliseconds for the WaitOne at the end of each pass. It
            // starts at 0, is reset after a request parses, and is grown by IncreaseTimeoutValue
            // after an empty poll.
            int timeout = 0;
            while (run)
            {
                try
                {
                    // Without stored credentials the thread only sleeps in 2 second steps, so no
                    // request is made until a username and password are available.
                    if (string.IsNullOrEmpty(utdlib.Utility.GetUsername()) ||
                        string.IsNullOrEmpty(utdlib.Utility.GetPassword()))
                    {
                        Thread.Sleep(2000);
                        continue;
                    }
                    string docRequestXmlString = null;

                    // A continue inside this block leaves the lock statement, releasing the lock
                    // before the next pass.
                    lock (this.dequeueProcessing)
                    {
                        docRequestXmlString = proxy.DequeueDownloadUrlRequest3(Environment.MachineName, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword());

                        // Reply "2" is retried once after 15 seconds before it is treated as a
                        // changed password.
                        if (docRequestXmlString == "2")
                        {
                            Thread.Sleep(15000);
                            docRequestXmlString = proxy.DequeueDownloadUrlRequest3(Environment.MachineName, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword());
                        }

                        if (docRequestXmlString == "2")
                        {
                            // The message box and login dialog run on this worker thread while the
                            // lock is held, so the video thread cannot dequeue until the user
                            // answers.
                            DialogResult dr = MessageBox.Show("You have changed your password(#2u). Please enter your New Password.",
                                                             "Login Failed!",
                                                             MessageBoxButtons.OK,
                                                             MessageBoxIcon.Error);
                            if (dr == DialogResult.OK)
                            {
                                utduilib.FormLogin dlgLogin = new utduilib.FormLogin();
                                dr = dlgLogin.ShowDialog();
                                // On cancel, the server is told and the thread waits 15 seconds.
                                // Either way the loop then retries with whatever GetUsername and
                                // GetPassword return.
                                if (dr == DialogResult.Cancel)
                                {
                                    proxy.ReportError("User Cancelled the FormLogin Dialog(#2u)!");
                                    Thread.Sleep(15000);
                                }
                            }
                            continue;
                        }
                        else if (docRequestXmlString == "3")
                        {
                            // Reply "3" shows an error message on every pass where it occurs,
                            // reports it, and waits 15 seconds.
                            MessageBox.Show("There could be server-side internal problem (#3u). Please close the application and try again later. If problem persists, please email to support@helpdesk.example",
                                                            "DequeueDownloadUrlRequest Failed.",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
                            proxy.ReportError("Login Failed. There could be connection problem (#3u)");
                            Thread.Sleep(15000);
                            continue;
                        }
                        else if (docRequestXmlString == "-1")
                        {
                            // Reply "-1" leads to a quiet 15 second wait and a retry.
                            Thread.Sleep(15000);
                            continue;
                        }
                    }

                    // A null reply means nothing was dequeued; any other string is treated as
                    // request XML.
                    if (docRequestXmlString != null)
                    {
                        // Reset to increase the sliding time out 
                        XmlDocument docRequestXml = new XmlDocument();
                        try
                        {
                            // Only a reply that parses resets the sliding timeout. A parse failure
                            // is reported, with errors from the report call swallowed, and retried
                            // after 5 seconds.
                            docRequestXml.LoadXml(docRequestXmlString);
                            timeout = utdlib.Utility.ResetSlidingTimeoutValue();
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                proxy.ReportError("docRequestXml.LoadXml Exception: " + e.Message);
                            }
                            catch (Exception)
                            {

                            }
                            Thread.Sleep(5000);
                            continue;
                        }

                        int downloadUrlRequestId = -1;
                        // The Id, Url, ActionType and OutputType elements must exist, or the null
                        // node ends the pass in the outer catch. A non-numeric Id or ActionType
                        // leaves -1.
                        Int32.TryParse(docRequestXml.SelectSingleNode("DownloadUrlRequest/Id").InnerText, out downloadUrlRequestId);

                        string downloadUrl = null;

                        downloadUrl = docRequestXml.SelectSingleNode("DownloadUrlRequest/Url").InnerText;

                        int actionType = -1;
                        Int32.TryParse(docRequestXml.SelectSingleNode("DownloadUrlRequest/ActionType").InnerText, out actionType);
                        // The action later decides whether the video ids are enqueued for download
                        // or sent to a publish call.
                        ActionType action = (ActionType)actionType;

                        string outputType = null;
                        outputType = docRequestXml.SelectSingleNode("DownloadUrlRequest/OutputType").InnerText;

                        // Marks the request "E" before any work. If the server does not answer 1,
                        // the loop retries after 15 seconds without processing it.
                        int ret = proxy.UpdateDownloadUrlRequestStatus2(utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), downloadUrlRequestId, "E");
                        if(ret != 1)
                        {
                            Thread.Sleep(15000);
                            continue;
                        }

                        // Stays -1, cast to DownloadType, when the query type matches none of the
                        // cases below, and is passed on unchanged.
                        DownloadType downloadType = (DownloadType)(-1);


                        #region Relative or Absolute Uri to http://www.youtube.com/
                        Uri uri = null;
                        // A relative URL is resolved against the YouTube site root; an absolute
                        // one is used as it is.
                        if (Uri.IsWellFormedUriString(downloadUrl, UriKind.Relative))
                        {
                            uri = new Uri(new Uri("http://www.youtube.com"), downloadUrl);
                        }
                        else if (Uri.IsWellFormedUriString(downloadUrl, UriKind.Absolute))
                        {
                            uri = new Uri(downloadUrl);
                        }

                        // A URL that is neither a well-formed relative nor a well-formed absolute
                        // URI is reported, and the loop moves on without marking the request "C".
                        if(uri == null)
                        {
                            proxy.ReportError("This should never happen: uri == null");
                            continue;
                        }

                        // From here on, downloadUrl holds the absolute form, which BuildIndexFile
                        // also parses.
                        downloadUrl = uri.ToString();
                        #endregion

                        if (!string.IsNullOrEmpty(downloadUrl))
                        {
                            NameValueCollection nvc = utdlib.Utility.QueryString(downloadUrl);
                            string downloadTypename = string.Empty;

                            // Populate videoIds
                            List<string> videoIds = new List<string>();

                            QueryKeyType queryKeyType = utdlib.Utility.CheckQueryType(downloadUrl);

                            // The folder name and display name come from the query type and parsed
                            // query; for playlists both are worked out again below.
                            downloadingFolderName = Utility.GetDownloadingFolderName(queryKeyType, nvc);
                            // The display name is first derived from the folder name.
                            string temp = utdlib.Utility.GetDownloadTypename(downloadingFolderName);
                            downloadTypename = temp; 
                            if (ret != 1)
                            {
                                Thread.Sleep(15000);
                                continue;
                            }
                            // downloadOption carries the playlist id for playlists and stays empty
                            // otherwise. playlistOwner receives the value returned by the
                            // thumbnail helpers for users, favorites and playlists.
                            string downloadOption = string.Empty;

                            string playlistOwner = string.Empty;

                            #region switch(QueryKeyType)
                            switch (queryKeyType)
                            {
                                case QueryKeyType.SingleVideos:
                                    {

                                        downloadType = DownloadType.SingleVideos;

                                        // A single video needs no index: its id comes straight
                                        // from the QuerySingleVideoKey parameter.
                                        string videoId = nvc[utdlib.Properties.utdlibSettings.Default.QuerySingleVideoKey];
                                        videoIds.Add(videoId);
                                        
                                    }
                                    break;
                                case QueryKeyType.User:
                                    {
                                        downloadType = DownloadType.User;

                                        // For users and favorites, the owner value is the
                                        // thumbnail URL looked up from the query type and the
                                        // display name.
                                        temp = Almevik.YouTube.Lib.YouTubeHelper.GetThumbnailUrl(queryKeyType, downloadTypename);
                                        playlistOwner = temp;
                                        break;
                                    }
                                // Groups get a download type but no owner, and BuildIndexFile
                                // lists no videos for them.
                                case QueryKeyType.Group:
                                    {
                                        downloadType = DownloadType.Group;
                                        break;
                                    }
                                case QueryKeyType.Favorite:
                                    {
                                        downloadType = DownloadType.Favorite;

                                        temp = Almevik.YouTube.Lib.YouTubeHelper.GetThumbnailUrl(queryKeyType, downloadTypename);
                                        playlistOwner = temp;
                                        break;
                                    }
                                case QueryKeyType.Playlist: // YouTube Playlist
                                    {
                                        downloadType = DownloadType.Playlist;
                                        // The playlist id is taken from the p query parameter.
                                        downloadOption = nvc["p"];
                                        downloadingFolderName = Utility.GetDownloadingFolderName(queryKeyType, nvc);

                                        // Replaces downloadTypename with the playlist title. That
                                        // title then appears in the balloon text and names the
                                        // playlist's final index folder.
                                        temp = Almevik.YouTube.Lib.YouTubeHelper.GetPlaylistThumbnailAndTitle(nvc["p"], out downloadTypename);
                                        playlistOwner = temp;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            #endregion

                            #region if(queryKeyType != (int)QueryKeyType.SingleVideos )
                            // Video lists, meaning anything but a single video, are expanded
                            // through the index file while the tray icon animates and a balloon
                            // announces the preparation.
                            if (queryKeyType != QueryKeyType.SingleVideos)
                            {
                                UTDManForm.EnableSystemTrayIconAnimation = true;

                                UTDManForm.SetPrepareDownloadBalloon(queryKeyType.ToString(), downloadTypename);

                                // BuildIndexFile writes index.xml and disposes it before the file
                                // is read back below.
                                BuildIndexFile(downloadingFolderName, downloadUrl);

                                // IndexFile to go from id => YouTubeHelperSmall.GetVideo(id)
                                string indexFolderName = Utility.GetIndexFolderFullPath(downloadingFolderName);
                                string indexFilename = Path.Combine(indexFolderName, "index.xml");

                                XmlDocument indexDoc = new XmlDocument();
                                // The stream is opened read-only and closed once the ids are
                                // collected.
                                FileStream fsIndexXml = new FileStream(indexFilename, FileMode.Open, FileAccess.Read);
                                indexDoc.Load(fsIndexXml);
                                // Every child of Media/Videos must be a Video element with an Id
                                // child; each id is added to videoIds in file order.
                                XmlElement indexVideos = (XmlElement)indexDoc.SelectSingleNode("Media/Videos");
                                int videoItemsCount = indexVideos.ChildNodes.Count;
                                if (videoItemsCount > 0)
                                {
                                    foreach (XmlElement indexVideo in indexVideos.ChildNodes)
                                    {
                                        XmlElement indexVideoIdElement = (XmlElement)indexVideo.SelectSingleNode("Id");
                                        string indexId = indexVideoIdElement.InnerText;
                                        videoIds.Add(indexId);
                                    }
                                }
                                fsIndexXml.Close();

                                // Change the index folder name for playlist
                                if (queryKeyType == QueryKeyType.Playlist)
                                {
                                    // Update the indexFolderName
                                    string newIndexFolderName = Utility.GetDownloadingFolderName(queryKeyType, nvc, downloadTypename);
                                    // For playlists the index is copied to a folder named from the
                                    // playlist title, so later steps find it under that name.
                                    string newIndexFolderTempPath = Utility.GetIndexFolderFullPath(newIndexFolderName);
                                    if (!Directory.Exists(newIndexFolderTempPath))
                                    {
                                        Directory.CreateDirectory(newIndexFolderTempPath);
                                    }

                                    // Move the index.xml file
                                    string newIndexFilename = Path.Combine(newIndexFolderTempPath, "index.xml");
                                    // Any index already at the new place is deleted first, and the
                                    // copy also overwrites.
                                    if (File.Exists(newIndexFilename))
                                    {
                                        File.Delete(newIndexFilename);
                                    }
                                    // Copy the index file to the new location
                                    try
                                    {
                                        File.Copy(indexFilename, newIndexFilename, true);
                                    }
                                    catch (Exception e)
                                    {
                                        // A copy failure is rethrown with both paths. It ends this
                                        // pass in the outer catch, leaving the request in state
                                        // "E".
                                        throw new Exception(string.Format("File Copy Failed {0}->{1} Error: {2}", indexFilename, newIndexFilename, e.Message));
                                    }

                                    // Clean the downloadingFolder, as the index files have beed collected from said folder
                                    try
                                    {
                                        // Directory.Exists is given the folder name as it stands,
                                        // so a relative name is checked against the working
                                        // directory. Errors from the cleanup are ignored.
                                        if (Directory.Exists(downloadingFolderName))
                                        {
                                            utdlib.Cleanup.CleanDir(downloadingFolderName);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            #endregion

                            // Enqueue all the videos
                            int joinvideos = -1;
                            // The server registers the list and returns the value passed as
                            // joinvideos with every batch. A value below 1 drops this request
                            // after a 15 second wait; single videos keep -1.
                            if (queryKeyType != QueryKeyType.SingleVideos)
                            {
                                joinvideos = proxy.BookmarkList2(downloadUrlRequestId, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), downloadType, downloadTypename, downloadOption, playlistOwner);
                                if (joinvideos < 1)
                                {
                                    Thread.Sleep(15000);
                                    continue;
                                }
                            }

                            #region Download all the videos

                            // Enqueue the videos in chunks
                            int enqueueDownloadVideosThreshold = 99;
                            // downloadVideosCount is the number of videos added since the last
                            // flush, minus one. A flush happens when it reaches the threshold 99,
                            // which is on the 100th video, or at the last index. With 250 ids, the
                            // flushes send 100, 100 and 50.
                            int downloadVideosCount = 0;
                            List<string> vidTitleList = new List<string>();
                            List<string> vidCatList = new List<string>();
                            List<string> vidKeywordList = new List<string>();
                            List<string> vidIdAndTitleList = new List<string>();
                            
                            // An id whose metadata lookup fails is logged and left out of every
                            // batch.
                            for (int i = 0; i < videoIds.Count; i++)
                            {
                                VideoSmall YouTubeHelperSmall = null;

                                try
                                {
                                    // There is one metadata lookup per id, so long lists take a
                                    // while before the first batch is sent.
                                    YouTubeHelperSmall = YouTubeHelper.GetVideo(videoIds[i]);
                                }
                                catch (Exception e)
                                {
                                    if (log.IsErrorEnabled)
                                    {
                                        log.Error(string.Format("GetVideoTitle {0} Exception {1}", videoIds[i], e.Message));
                                    }
                                }
                                if (YouTubeHelperSmall != null)
                                {
                                    int videoActionType = 0;

                                    // Each entry has the form id|0, with 0 as the per-video action
                                    // type.
                                    vidIdAndTitleList.Add(string.Format("{0}|{1}",(string)videoIds[i], videoActionType));
                                    
                                    // Commas in titles and categories become periods because the
                                    // lists are joined with commas below.
                                    vidTitleList.Add(YouTubeHelperSmall.Title.Replace(",", "."));
                                    vidCatList.Add(YouTubeHelperSmall.Category.Replace(",", "."));

                                    // Keywords go through the formatting helper; no comma
                                    // replacement is done on them here.
                                    string keyword = Almevik.YouTube.Lib.YouTubeHelper.FormatYouTubeKeywords(YouTubeHelperSmall.Keywords);
                                    vidKeywordList.Add(keyword);

                                    // Flush when the batch holds 100 videos or this is the last
                                    // id; the four lists have equal length at this point because
                                    // all four are filled in the same block.
                                    if (downloadVideosCount == enqueueDownloadVideosThreshold || i == videoIds.Count-1)
                                    {
                                        if (vidIdAndTitleList.Count != vidTitleList.Count)
                                        {
                                            Debugger.Break();
                                        }

                                        string vidIdAndTitleString = String.Join(",", vidIdAndTitleList.ToArray());
                                        string vidTitleString = String.Join(",", vidTitleList.ToArray());
                                        string vidCatString = String.Join(",", vidCatList.ToArray());
                                        string vidKeywordString = String.Join(",", vidKeywordList.ToArray());

                                        // Download actions, including the join variants, go to
                                        // EnqueueDownloadVideos4 with the machine name; the two
                                        // publish actions call the matching publish method
                                        // instead.
                                        if (!string.IsNullOrEmpty(vidIdAndTitleString))
                                        {
                                            // If Action Type is not Publish, then Download or Download and Join
                                            if (action != ActionType.PublishPublic && action != ActionType.PublishPrivate)
                                            {
                                                // Enqueue the video ids and the video titles in chunks of downloadThreshold

                                                ret = proxy.EnqueueDownloadVideos4(Environment.MachineName
                                                                                  ,downloadUrlRequestId
                                                                                  ,utdlib.Utility.GetUsername()
                                                                                  ,utdlib.Utility.GetPassword()
                                                                                  ,vidIdAndTitleString
                                                                                  ,vidTitleString
                                                                                  ,vidCatString
                                                                                  ,vidKeywordString
                                                                                  ,downloadType
                                                                                  ,downloadTypename
                                                                                  ,downloadOption
                                                                                  ,action
                                                                                  ,outputType
                                                                                  ,joinvideos);
                                            }
                                            else
                                            {
                                                if (action == ActionType.PublishPublic)
                                                {
                                                    ret = proxy.PublishPublicVideos3(downloadUrlRequestId, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), vidIdAndTitleString, vidTitleString, vidCatString, vidKeywordString, downloadType, downloadTypename, downloadOption,joinvideos);
                                                }
                                                else
                                                {
                                                    ret = proxy.PublishPrivateVideos3(downloadUrlRequestId, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), vidIdAndTitleString, vidTitleString, vidCatString, vidKeywordString, downloadType, downloadTypename, downloadOption, joinvideos);
                                                }
                                            }

                                            // On success the tray icon properties are hidden. For
                                            // download actions, the video thread's event is set so
                                            // it dequeues right away instead of waiting out its
                                            // timeout.
                                            if (ret == 1)
                                            {
                                                UTDManForm.HideSystemTrayIconProperties();
                                                
                                                if (action != ActionType.PublishPublic && action != ActionType.PublishPrivate)
                                                {
                                                    // Set the wait timeout for 'dequeueVideo()' to 0 seconds
                                                    dequeueDownloadVideoAutoResetEvent.Set();
                                                }
                                            }
                                            else
                                            {
                                                // This continue belongs to the for loop. After 15
                                                // seconds the next id is taken, while the lists and
                                                // counter keep their contents.
                                                Thread.Sleep(15000);
                                                continue;
                                            }
                                        }

                                        // Clearing after each flush keeps every batch at no more
                                        // than 100 entries.
                                        vidIdAndTitleList.Clear();
                                        vidTitleList.Clear();
                                        vidCatList.Clear();
                                        vidKeywordList.Clear();

                                        // Reset to 0 so that the next 100 videos form the next
                                        // batch.
                                        downloadVideosCount = 0;
                                    }
                                    else
                                    {
                                        ++downloadVideosCount;
                                    }
                                }
                            }
                            #endregion
                        }

                        // The request is marked "C" after all batches. A failed reply restarts the
                        // loop after 15 seconds without reaching the wait below.
                        ret = proxy.UpdateDownloadUrlRequestStatus2(utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), downloadUrlRequestId, "C");
                        if (ret != 1)
                        {
                            Thread.Sleep(15000);
                            continue;
                        }
                    }
                    else
                    {
                        // No request was dequeued: the timeout grows through IncreaseTimeoutValue.
                        // The WaitOne below then lasts that long unless the event passed to Start
                        // is set, for example by Stop.
                        timeout = utdlib.Utility.IncreaseTimeoutValue(timeout);
                    }

                    // Wait for some, before the next attempt(either for a timeout interval or for the next download)
                    ((AutoResetEvent)eventObject).WaitOne(timeout, false);
                }
                catch (Exception e)
                {
                    // Any exception ends only the current pass; the loop goes straight on to the
                    // next one without waiting.
                    if (log.IsErrorEnabled)
                    {
                        log.Error(string.Format("DownloadUrlRequestDoWork Exception {0}", e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Main loop of the video thread. Each pass dequeues one job under the shared lock and
        /// marks it "E". It then runs the external downloader and waits for it, joins and converts
        /// the group when this is the last join member, and marks the job "C".
        /// </summary>
        public void DownloadVideosDoWork()
        {
            wswlib.AlmevikWSWrapper proxy = new wswlib.AlmevikWSWrapper();

            // Per-thread state: the folder of the current job and the wait timeout.
            string downloadingFolderName = string.Empty;
            int timeout = 0;

            while (run)
            {
                try
                {
                    if (string.IsNullOrEmpty(utdlib.Utility.GetUsername()) ||
                        string.IsNullOrEmpty(utdlib.Utility.GetPassword()))
                    {
                        // Without credentials the thread sleeps 10 seconds per pass.
                        Thread.Sleep(10000);
                        continue;
                    }
                    String docVideoXmlString = null;

                    lock (this.dequeueProcessing)
                    {
                        // Unlike on the URL thread, reply "2" here only waits 15 seconds and
                        // retries, with no login prompt.
                        docVideoXmlString = proxy.DequeueDownloadVideo4(Environment.MachineName, utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword());

                        if (docVideoXmlString != null)
                        {
                            if (docVideoXmlString == "2")
                            {
                                Thread.Sleep(15000);
                                continue;
                            }
                            else if (docVideoXmlString == "3")
                            {
                                // Reply "3" shows a blocking message on this thread while the lock
                                // is held.
                                MessageBox.Show("There could be server-side internal problem (#3v). Please close the application and try again later. If problem persists, please email to support@helpdesk.example",
                                                                "DequeueDownloadVideo Failed.",
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                                proxy.ReportError("Login Failed. There could be connection problem (#3v)");
                                Thread.Sleep(15000);
                                continue;
                            }
                            else if (docVideoXmlString == "-1")
                            {
                                Thread.Sleep(15000);
                                continue;
                            }
                        }
                    }

                    if (docVideoXmlString != null)
                    {
                        // Reset to increase the sliding time out 
                        XmlDocument docVideoXml = new XmlDocument();
                        try
                        {
                            docVideoXml.LoadXml(docVideoXmlString);
                            timeout = utdlib.Utility.ResetSlidingTimeoutValue();
                        }
                        catch(Exception e)
                        {
                            try
                            {
                                string xmlshortStr = string.Empty;
                                try
                                {
                                    // At most the first 100 characters of an unparsable reply are
                                    // reported; the loop retries 5 seconds later.
                                    xmlshortStr = docVideoXmlString.Substring(0, docVideoXmlString.Length > 100 ? 100 : docVideoXmlString.Length);
                                }
                                catch (Exception)
                                {
                                }
                                proxy.ReportError(string.Format("docVideoXml.LoadXml Exception: {0} Xml: {1}", e.Message,xmlshortStr));   
                            }
                            catch (Exception)
                            {

                            }
                            Thread.Sleep(5000);
                            continue;
                        }

                        // Download The Video
                        int id = -1;
                        // Id, DownloadUrlRequestId, UserId, DownloadId, DownloadType,
                        // DownloadTypeId, LastItemInGroup, ActionType, OutputType and
                        // RemainingDownloads must all be present; a missing one ends the pass in
                        // the outer catch.
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/Id").InnerText, out id);

                        int downloadUrlRequestId = -1;
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/DownloadUrlRequestId").InnerText, out downloadUrlRequestId);

                        string userId = docVideoXml.SelectSingleNode("DownloadVideo/UserId").InnerText;

                        string downloadId = null;
                        downloadId = docVideoXml.SelectSingleNode("DownloadVideo/DownloadId").InnerText;

                        string title = string.Empty;
                        // The title is read only when the first child of DownloadName is a CDATA
                        // section; plain text leaves it empty.
                        XmlNode titleNode = docVideoXml.SelectSingleNode("DownloadVideo/DownloadName");
                        if (titleNode != null && titleNode.HasChildNodes)
                        {
                            XmlNode childNode = titleNode.ChildNodes[0];
                            if (childNode is XmlCDataSection)
                            {
                                XmlCDataSection cdata = childNode as XmlCDataSection;
                                title = cdata.Value;
                            }
                        }

                        int downloadType = -1;
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/DownloadType").InnerText, out downloadType);
                        DownloadType downloadTypeName = (DownloadType)downloadType;

                        string downloadTyenameTitle = string.Empty;
                        // The same CDATA rule applies to DownloadTypeName. This value names the
                        // download folder and the joined file.
                        XmlNode downloadTypeTitleNode = docVideoXml.SelectSingleNode("DownloadVideo/DownloadTypeName");
                        if (downloadTypeTitleNode != null && downloadTypeTitleNode.HasChildNodes)
                        {
                            XmlNode childNode = downloadTypeTitleNode.ChildNodes[0];
                            if (childNode is XmlCDataSection)
                            {
                                XmlCDataSection cdata = childNode as XmlCDataSection;
                                downloadTyenameTitle = cdata.Value;
                            }
                        }

                        string downloadType_UserId_Playlistid = docVideoXml.SelectSingleNode("DownloadVideo/DownloadTypeId").InnerText;
                        
                        int tmp_last_item = 0;
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/LastItemInGroup").InnerText, out tmp_last_item);
                        bool LastItemInGroup = false;
                        // Only the value 1 marks the last item of a join group; anything else,
                        // including an unparsable value, counts as false.
                        LastItemInGroup = ((tmp_last_item == 1) ? true : false);

                        int tmp_actionType = -1;
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/ActionType").InnerText, out tmp_actionType);
                        ActionType actionType = (ActionType)tmp_actionType;

                        string outputType = null;
                        outputType = docVideoXml.SelectSingleNode("DownloadVideo/OutputType").InnerText;

                        // Eg: YouTube Batch Downloader remaining 31 Files
                        int remainingDownloads = -1;
                        Int32.TryParse(docVideoXml.SelectSingleNode("DownloadVideo/RemainingDownloads").InnerText, out remainingDownloads);
                        
                        List<string> joinDownloadIds = new List<string>();
                        // Ids of all files in the join group, used to find their intermediate
                        // files when the last item arrives.
                        XmlNodeList joinvideolist = docVideoXml.SelectNodes("DownloadVideo/JoinDownloadIds/JoinDownloadId");
                        if (joinvideolist != null && joinvideolist.Count > 0)
                        {
                            foreach(XmlNode joinvideo in joinvideolist)
                            {
                                joinDownloadIds.Add(joinvideo.InnerText);
                            }                            
                        }

                        // Marks the video "E". A reply other than 1 skips this job for the pass
                        // and retries after 15 seconds.
                        int ret = proxy.UpdateDownloadVideoStatus2(utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), id, "E");
                        if(ret != 1)
                        {
                            Thread.Sleep(15000);
                            continue;
                        }


                        // Video is downloading. Set Appropriate IconTray properties
                        string balloon_prop = string.Empty;

                        // Zero, or a count that failed to parse, shows Nothing to Download.
                        if (remainingDownloads > 0)
                        {
                            balloon_prop = string.Format("{0} Files Remaining", remainingDownloads);
                        }
                        else
                        {
                            balloon_prop = "Nothing to Download";
                        }
                        UTDManForm.SetDownloadingBalloon(balloon_prop, downloadTyenameTitle, title);
                        UTDManForm.EnableSystemTrayIconAnimation = true;



                        // Folder the downloader writes into, derived from the download type and
                        // its CDATA title; the join below reads from the same folder.
                        downloadingFolderName = Utility.GetDownloadingFolderName(downloadTypeName, downloadTyenameTitle);

                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        // The executable path comes from the utdAppPath setting; it runs hidden in
                        // the current working directory.
                        process.StartInfo.FileName = utdman.Properties.Settings.Default.utdAppPath;
                        
                        process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        process.StartInfo.WorkingDirectory = System.IO.Directory.GetCurrentDirectory();
                        string folderArgument = (downloadingFolderName ?? string.Empty).Replace("\"", string.Empty);
                        // Arguments are -s, the folder, the download id, the format and a join
                        // flag. For a join action the format is the intermediate join format and
                        // the flag is 1; otherwise they are the job's output type and 0. For
                        // example, folder Music, id abc and output type mp3 without a join give -s
                        // "Music" "abc" "mp3" 0.
                        process.StartInfo.Arguments = string.Format("{0} \"{1}\" {2} {3} {4}",
                                                                        "-s",
                                                                        folderArgument,
                                                                        QuoteArgument(downloadId), 

                                                                        // If this video is part of a join block then download the video in intermediate format
                                                                        // Else download it in final format
                                                                        QuoteArgument(((actionType == ActionType.Join) || (actionType == ActionType.DownloadOnlyWithJoin) || (actionType == ActionType.DownloadAndPublishWithJoinPublic))
                                                                        ? utdlib.Properties.utdlibSettings.Default.IntermediateFormatForJoinVideos : outputType),

                                                                        ((actionType == (ActionType.Join)) || (actionType == (ActionType.DownloadOnlyWithJoin)) || (actionType == (ActionType.DownloadAndPublishWithJoinPublic)))
                                                                        ? "1" : "0");
                        process.StartInfo.UseShellExecute = true;
                        process.Start();
                        // Blocks until the downloader exits, so this thread downloads one video at
                        // a time.
                        process.WaitForExit();

                        #region If A Block Of Videos are to joined,and Last Group Member Downloaded
                        // These three join actions must match the ones that chose the intermediate
                        // format and flag for the downloader above.
                        if ((actionType == (ActionType.Join)) ||
                            (actionType == (ActionType.DownloadOnlyWithJoin)) ||
                            (actionType == (ActionType.DownloadAndPublishWithJoinPublic))
                           )
                        {
                            // Only the last item of the group triggers the join. It relies on the
                            // earlier members' intermediate files already being in the same
                            // folder.
                            if (LastItemInGroup)
                            {
                                #region Join Videos
                                // The joined file is named after the download type title with the
                                // intermediate extension, then converted to outputType.
                                string joinFileName = System.IO.Path.Combine(downloadingFolderName, downloadTyenameTitle + "." + utdlib.Properties.utdlibSettings.Default.IntermediateFormatForJoinVideos);
                                
                                // Builds the list of intermediate files from the folder, the
                                // group's download ids and the intermediate format.
                                List<string> joinFileList = Utility.GetIntermediateVideoIdsList(downloadingFolderName, joinDownloadIds, utdlib.Properties.utdlibSettings.Default.IntermediateFormatForJoinVideos);
                                utdlib.JoinVideos.Join(joinFileList, joinFileName);
                                #endregion

                                #region Join Videos => Convert the joined file to the output format
                                utdlib.VideoFormatConverter.TempFolder = utdlib.Utility.GetYouTubeBatchDownloaderTempFolder();
                                // ConvertVideo uses the TempFolder set on the line before, so that
                                // assignment must come first.
                                utdlib.VideoFormatConverter.ConvertVideo(joinFileName, outputType);
                                #endregion

                                // Intermediate files are removed only after the join and
                                // conversion return without throwing.
                                Utility.RemoveIntermediateVideoFiles(joinFileList);
                            }
                        }
                        #endregion

                        // Marks the video "C". A failed reply retries after 15 seconds without
                        // reaching the wait.
                        ret = proxy.UpdateDownloadVideoStatus2(utdlib.Utility.GetUsername(), utdlib.Utility.GetPassword(), id, "C");
                        if (ret != 1)
                        {
                            Thread.Sleep(15000);
                            continue;
                        }
                    }
                    else
                    {
                        // No Video to Download, Set Appoprite IconTray Properties
                        UTDManForm.EnableSystemTrayIconAnimation = false;
                        // Timeout -1 makes the following WaitOne block with no limit, until the
                        // URL thread enqueues videos or Stop sets the event.
                        timeout =  -1;
                    }


                    // Wait for some, before the next attempt(either for a timeout interval or for the next download)
                    dequeueDownloadVideoAutoResetEvent.WaitOne(timeout, false);
                }
                catch (Exception e)
                {
                    // Exceptions, including those from the downloader launch or the join, are
                    // logged and the loop starts again without waiting. The job is then not marked
                    // "C".
                    if (log.IsErrorEnabled)
                    {
                        log.Error(string.Format("DownloadVideosDoWork Exception {0}", e.Message));
                    }
                }
            }
        }
    }
}
