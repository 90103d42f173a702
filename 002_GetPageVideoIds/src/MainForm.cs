/*
 * Runs as a minimized form, hidden from the taskbar, that loads one page in an embedded browser,
 * collects its video ids into an index.xml file, then closes. On load it reads the page URL, a
 * base folder and a flag from the command line. Page loading is asynchronous, so the work happens
 * in the DocumentCompleted handler. That handler gathers ids through Html, then creates or loads
 * the index through IndexFile and adds each id before the using block saves it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using BrowserWrapperWinApp;

namespace GetPageVideoIds
{
  public partial class MainForm : WebBrowserCredentialsForm
  {
    #region fields and constructor(s)
    static readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// When true, a new index file is started with playlist data. When false, ids are added to the
    /// existing file.
    /// </summary>
    private bool createIndexFile = false;
    private static string indexFolder = string.Empty;
    
    private WebBrowser browserYoutube;
    public MainForm()
    {
      InitializeComponent();
    }
    #endregion

    private void MainForm_Load(object sender, EventArgs e)
    {
      string[] arguments = Environment.GetCommandLineArgs();

      if (arguments.Length > 1)
      {
        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Argument: {0} {1}", arguments[1], arguments[2]));
        }
        string FolderToSaveWhenNoPlaylistTitleFoundInHtml = string.Empty;
        FolderToSaveWhenNoPlaylistTitleFoundInHtml = arguments[2];
        // Position 1 holds the URL, 2 the base folder and 3 a flag. Only "-c" is recognized, and
        // it then reads a true/false value at position 4.
        string sFlag = arguments[3];

        switch(sFlag)
        {
          case "-c":
            createIndexFile = bool.Parse(arguments[4]);
            break;
          default:
            break;
        }

        // The index always lives in the settings-named subfolder of the base folder.
        indexFolder = System.IO.Path.Combine(FolderToSaveWhenNoPlaylistTitleFoundInHtml, utdlib.Properties.utdlibSettings.Default.IndexFolder);
        this.GetPageVideoIds(arguments[1]);
      }
    }

    private void GetPageVideoIds(string url)
    {
      bool onProxy = utdlib.Utility.IsProxyEnabled();
      if (onProxy)
      {
        string blank = "about:blank";
        // With a proxy on, navigating to a blank page first makes the ActiveX control available,
        // so this form can be set as its OLE client site before the real page loads.
        browserYoutube.Navigate(blank);

        object oOcx = browserYoutube.ActiveXInstance;

        IOleObject oOcxOleObject = oOcx as IOleObject;

        oOcxOleObject.SetClientSite((IOleClientSite)this);
      }

      if (log.IsDebugEnabled)
      {
        log.Debug("Opening Web Page: " + url);
      }
      browserYoutube.Navigate(url);
    }

    private void browserYoutube_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // The blank page from the proxy setup also raises this event and is ignored.
      if (e.Url.ToString() == "about:blank")
        return;

      if (log.IsDebugEnabled)
      {
        log.Debug("Opened Web Page: " + e.Url);
      }

      Dictionary<string, string> dictVideos = new Dictionary<string, string>();

      WebBrowser htmlDoc = sender as WebBrowser;

      if (htmlDoc != null)
      {
        dictVideos = Html.GetVideoInfo(htmlDoc.Document);

        if (log.IsDebugEnabled)
        {
          log.Debug(string.Format("Total {0} video_id(s) found in this page {1}", dictVideos.Count, e.Url));
        }

        if (!System.IO.Directory.Exists(indexFolder))
        {
          System.IO.Directory.CreateDirectory(indexFolder);
        }

        string strPlaylistID = string.Empty;
        string strPlaylistTitle = string.Empty;

        if (createIndexFile)
        {
          // Playlist id and title are read only for a new index on a URL whose query is of
          // playlist type. Otherwise both stay empty.
          utdlib.QueryKeyType QueryKeyType = utdlib.Utility.CheckQueryType(e.Url.OriginalString);
          switch(QueryKeyType)
          {
            case utdlib.QueryKeyType.Playlist:
              {
                System.Collections.Specialized.NameValueCollection queryColl = utdlib.Utility.QueryString(e.Url.ToString());
                strPlaylistID = queryColl[utdlib.Properties.utdlibSettings.Default.QueryPlayListKey];
                strPlaylistTitle = Html.GetPlaylistTitle(htmlDoc.Document);
              }
              break;
            default:
              break;
          }
        }

        string fileName = System.IO.Path.Combine(indexFolder, "index.xml");

        using (IndexFile indexFile = new IndexFile(fileName))
        {
          if (createIndexFile)
            indexFile.Create(strPlaylistID, strPlaylistTitle);
          else
            indexFile.Load();

          foreach (string id in dictVideos.Keys)
          {
            indexFile.Update(id, dictVideos[id]);
          }
        }
      }
      // Closing the main form ends Application.Run, so the program exits after one page.
      this.Close();
    }
  }
}
