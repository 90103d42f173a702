/*
 * Runs the program as a tray-only application: the form is fully transparent, minimized and kept
 * off the taskbar, so the user sees only the notify icon and its context menu. On load it reads
 * remoting settings from a config file, shares its AutoResetEvent with RemotingServer, empties the
 * temp folder, starts a polling timer and a one-second icon timer, and then starts the download
 * worker threads with this form. The event is set either by window message 41216 or when polling
 * returns "true". Public static methods write tray fields, and the icon timer copies them onto the
 * notify icon at each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using log4net;
using wswlib;

using utdlib;
using utduilib;


namespace utdman
{
    /// <summary>
    /// Summary description for UTDManForm.
    /// </summary>
    public class UTDManForm : System.Windows.Forms.Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// When true, each tick alternates the two icons and shows any pending balloon. When false,
        /// the tick resets to the first icon and clears the balloon title and text.
        /// </summary>
        public static bool EnableSystemTrayIconAnimation = false;
        private static string SysTrayText = "1-Click YouTubeDownloader from Almevik.com";
        /// <summary>
        /// Pending balloon title and text. A balloon is shown only when the text is non-empty and
        /// differs from the text the icon already holds.
        /// </summary>
        private static string SysTrayBalloonTipTitle = string.Empty;
        private static string SysTrayBalloonTipText = string.Empty;
        private static ToolTipIcon SysTrayBalloonTipIcon = ToolTipIcon.Info;
        /// <summary>
        /// Drives TimerEventProcessor once its interval and handler are set in InitIconAnimation.
        /// </summary>
        private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Fires DownloadRequestFlagTimerEventProcessor at an interval that InitDownloadRequestFlag
        /// gets from the web service wrapper.
        /// </summary>
        private static System.Windows.Forms.Timer downloadRequestFlagTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Each menu handler sets its flag before showing its dialog or page and clears it
        /// afterward, so a second click on the same item while a modal dialog is open does nothing.
        /// </summary>
        private bool toolStripMenuItemMyQueue_Clicked;
        private bool toolStripMenuItemMyAccount_Clicked;
        private bool toolStripMenuItemSettings_Clicked;
        private bool toolStripMenuItemAbout_Clicked;
        /// <summary>
        /// Filled with two icons in InitIconAnimation before the icon timer starts. Index 0 also
        /// serves as the idle icon.
        /// </summary>
        private static Icon[] icons = null;
        /// <summary>
        /// Index of the next icon to show; it wraps back to 0 after the last icon.
        /// </summary>
        private static int iconOffset = 0;
		private System.ComponentModel.IContainer components;
        private NotifyIcon notifyIcon1; 
		private ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSettings;    
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMyQueue;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMyDownload;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMyAccount;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMyTube;        
        
        /// <summary>
        /// Started at the end of Load with this form and stopped by the Exit menu item before the
        /// form closes.
        /// </summary>
        DownloadWorkerThreads downloadWorkerThreads = new DownloadWorkerThreads();

        #region override WndProc for my_download_link custom message
        /// <summary>
        /// 解决：Forms.Form 收到自定义的 windows message 的方法
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // Any window message numbered 41216 releases the dequeue event, and the message still
            // goes on to the base handler.
            if (message.Msg == 41216)
            {
                DequeueDownloadUrlRequestAutoResetEvent.Set();
            }
            base.WndProc(ref message);
        }
        #endregion
        
        #region AutoResetEventStuff
        
        /// <summary>
        /// Passed to RemotingServer in Load. Each Set lets one waiting thread through, or stays
        /// signaled until a thread waits, so several Sets before a wait count as one.
        /// </summary>
        public AutoResetEvent DequeueDownloadUrlRequestAutoResetEvent = new AutoResetEvent(false);

        #endregion



		/// <summary>
		/// Builds only the controls; remoting, timers and worker threads wait for the Load event.
		/// </summary>
		public UTDManForm()
        {            
			InitializeComponent();
		}

        

        private void UTDManForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads remoting settings from utdman.exe.config. If this throws, the handler
                // shows the message and returns, and then no cleanup, timers or worker threads are
                // started.
                RemotingConfiguration.Configure("utdman.exe.config");                
            }
            catch (Exception ex)
            {                
                string myMessage = string.Empty;
                // Caps the shown error at 300 characters: a 450-character message shows only its
                // first 300.
                if (ex.Message.Length > 300)
                {
                    myMessage = ex.Message.Substring(0, 300);
                }
                else
                {
                    myMessage = ex.Message;
                }
                MessageBox.Show(string.Format("You may need to reboot your machine or change your tcp port # in your config files (YouTubeBatchDownloader.exe.config and utdman.exe.config).\n\n {0}", myMessage));
                return;
            }

            // Shares the event through a static field so that the remoting side and the form
            // signal the same object.
            RemotingServer.DequeueDownloadUrlRequestAutoResetEvent = DequeueDownloadUrlRequestAutoResetEvent;
            
            this.Text = @"1-Click YouTubeDownloader from Almevik.com";
            notifyIcon1.Text = @"1-Click YouTubeDownloader from Almevik.com";            

            //Temp folder post-remoting server cleanup
            string tempFolder = Utility.GetYouTubeBatchDownloaderTempFolder();            
            // Empties the temp folder only if it exists; FormClosed repeats the same step.
            if (Directory.Exists(tempFolder))
            {
                Cleanup.CleanDir(tempFolder);
            }

            InitDownloadRequestFlag();

            InitIconAnimation();            
            // Worker threads start last, after the event has been shared and both timers are
            // running.
            downloadWorkerThreads.Start(this);            
        }

        private void UTDManForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Form Close Cleanup

        private void UTDManForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the tray icon first so it does not stay in the notification area after the
            // process ends.
            notifyIcon1.Visible = false;
                        
            Cleanup.StopYouTubeAssistantAndMiscProcessesByUtdmand();

            string myDownloadFolder = Utility.GetYouTubeBatchDownloaderDownloadFolder();
            if (myDownloadFolder != Utility.GetYouTubeBatchDownloaderDownloadFolder())
            {
                Cleanup.IndexFileFolder(myDownloadFolder);
            }
            
            //Temp folder post-remoting server cleanup
            string tempFolder = Utility.GetYouTubeBatchDownloaderTempFolder();            
            if (Directory.Exists(tempFolder))
            {
                Cleanup.CleanDir(tempFolder);
            }
        }

        #endregion

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
        }

        #region Animation stuffs

        private void InitIconAnimation()
        {
            // Loads the red and green embedded icons by their full manifest resource names,
            // closing each stream once its Icon has been built.
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            string[] names = thisAssembly.GetManifestResourceNames();
            icons = new Icon[2];

            Stream s = thisAssembly.GetManifestResourceStream("utdman.icon.downloadred.ico");
            icons[0] = new Icon(s);
            s.Close();
            s = thisAssembly.GetManifestResourceStream("utdman.icon.downloadgreen.ico");
            
            icons[1] = new Icon(s);
            s.Close();

            myTimer.Tick += new EventHandler(TimerEventProcessor);    //关联响应事件
            // A one-second tick means balloon and icon changes appear about a second after the
            // static fields are set.
            myTimer.Interval = 1000;
            myTimer.Start();            
        }

        #region Check queue download link request by polling

        /// <summary>
        /// Poll YouTubeBatchDownloader server every intervalMin, 
        /// to check if any download request
        /// </summary>
        private void InitDownloadRequestFlag()
        {
            AlmevikWSWrapper almevik = new AlmevikWSWrapper();
            // The interval arrives in minutes and is converted to milliseconds: 5 minutes gives 5
            // * 60 * 1000 = 300000.
            int intervalMin = almevik.GetPingDownloadRequestFlagIntervalMin();
            downloadRequestFlagTimer.Tick += new EventHandler(DownloadRequestFlagTimerEventProcessor);    //关联响应事件
            downloadRequestFlagTimer.Interval = intervalMin * 60 * 1000;
            downloadRequestFlagTimer.Start();
        }

        /// <summary>
        /// Query database for download request flag
        /// this is done by poll
        /// </summary>
        /// <param name="myObject"></param>
        /// <param name="myEventArgs"></param>
        private void DownloadRequestFlagTimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            try
            {
                // The reply is lowercased and rejected if it contains "error" anywhere, and the
                // event is set only when the reply is exactly "true". So "True" counts, but "true
                // " with a trailing space does not.
                string xml = DownloadRequestFlag.Query(Utility.GetUsername());
                if (string.IsNullOrEmpty(xml) == false)
                {
                    xml = xml.ToLower();
                    if (xml.IndexOf("error") == -1)
                    {
                        if (xml == "true")
                        {                            
                            DequeueDownloadUrlRequestAutoResetEvent.Set();                                                        
                        }                        
                    }
                }                
            }
            catch (Exception)
            {
                //Do nothing, just wait for next polling to try
            }
        }

        #endregion

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {

            // Refreshes the tooltip from the static field on every tick; the idle branch below
            // then overwrites it with the fixed title.
            notifyIcon1.Text = SysTrayText;

            if (EnableSystemTrayIconAnimation == true)
            {
                // A balloon shows once for each new text: after it is shown, the icon's
                // BalloonTipText equals the field, so later ticks skip it until the text changes.
                if (string.IsNullOrEmpty(SysTrayBalloonTipText) == false
                    && notifyIcon1.BalloonTipText != SysTrayBalloonTipText)
                {
                    notifyIcon1.BalloonTipIcon = SysTrayBalloonTipIcon;
                    notifyIcon1.BalloonTipTitle = SysTrayBalloonTipTitle;
                    notifyIcon1.BalloonTipText = SysTrayBalloonTipText;
                    notifyIcon1.ShowBalloonTip(3000);
                }

                // Alternates the icons: the offset goes 0, 1, and then wraps to 0 because 2 >
                // icons.Length - 1.
                notifyIcon1.Icon = icons[iconOffset];
                iconOffset++;
                if (iconOffset > icons.Length - 1)
                {
                    iconOffset = 0;
                }
            }
            else    //Show green icon, if download completed!
            {
                // A title that still contains "Downloading" means animation was just switched off
                // after a download, so the completion balloon is shown once. Clearing the title
                // below keeps it from repeating.
                if (notifyIcon1.BalloonTipTitle.IndexOf("Downloading") >= 0)
                {
                    notifyIcon1.BalloonTipIcon = SysTrayBalloonTipIcon;
                    notifyIcon1.BalloonTipTitle = "Download Complete!";
                    notifyIcon1.BalloonTipText = "Click the 'My Download' button to locate your downloaded video files.";
                    notifyIcon1.ShowBalloonTip(3000);
                    //Empiracal, avoid notify being cleared by later statements!
                    System.Threading.Thread.Sleep(2000);
                }
                //To force clear remaining  BalloonTipText which hasn't been shown thus far!!!
                else if (notifyIcon1.BalloonTipTitle.IndexOf("Preparing") >= 0)
                {
                    // Turning visibility off and back on drops any balloon still pending from the
                    // "Preparing" stage.
                    notifyIcon1.Visible = false;
                    notifyIcon1.Visible = true;
                }
                // Clearing the icon's own title and text lets the next animated tick show a
                // balloon again, even if the pending text has not changed.
                notifyIcon1.BalloonTipTitle = string.Empty;
                notifyIcon1.BalloonTipText = string.Empty;

                // Resets to the first icon, the red one, as the idle icon.
                iconOffset = 0;
                notifyIcon1.Icon = icons[iconOffset];
                notifyIcon1.Text = "1-Click YouTubeDownloader from Almevik.com";
            }
        }

        public static void SetPrepareDownloadBalloon(string queryKeyType, string downloadTypename)
        {
            // Formats "type: name" with the name cut to 50 characters; a null name gives "type: ".
            string balloonTipText = string.Format(@"{0}: {1}",
                queryKeyType,
                (downloadTypename == null)
                ? ""
                : downloadTypename.Substring(0, (downloadTypename.Length > 50)
                ? 50 : downloadTypename.Length));
            // Only stages the fields; nothing appears until a tick runs with animation enabled.
            UTDManForm.SetSystemTrayIconProperties("Preparing...",
                "Preparing...This could take a while if lots of videos!",
                balloonTipText,
                ToolTipIcon.Info);
        }

        public static void SetDownloadingBalloon(string sysTrayTextProperty, string DownloadTypeName, string DownloadName)
        {
            // The asserts only act in debug builds. A null name still throws when its Length is
            // read below.
            System.Diagnostics.Debug.Assert(string.IsNullOrEmpty(DownloadTypeName) == false);
            System.Diagnostics.Debug.Assert(string.IsNullOrEmpty(DownloadName) == false);
            // The title becomes "Downloading X..." with X cut to 30 characters, and the text is
            // the name cut to 50 characters.
            SetSystemTrayIconProperties(sysTrayTextProperty,
                string.Format(@"Downloading {0}...",
                    DownloadTypeName.Substring(0, (DownloadTypeName.Length > 30)
                        ? 30 : DownloadTypeName.Length)),
                string.Format(@"{0}",
                    DownloadName.Substring(0, (DownloadName.Length > 50)
                        ? 50 : DownloadName.Length)),
                ToolTipIcon.Info);

        }

        /// <summary>
        /// Stores values for the next tick only. It leaves EnableSystemTrayIconAnimation unchanged,
        /// so callers turn animation on separately.
        /// </summary>
        public static void SetSystemTrayIconProperties(string text, string balloonTipTitle, string balloonTipText, ToolTipIcon balloonTipIcon)
        {
            SysTrayText = text;
            SysTrayBalloonTipTitle = balloonTipTitle;
            SysTrayBalloonTipText = balloonTipText;
            SysTrayBalloonTipIcon = balloonTipIcon;
        }

        /// <summary>
        /// To do extra cleanup for these inner 1-level global properties,
        /// since: 
        /// - they are all public static global properties
        /// - and accessed by many different parts
        /// </summary>
        public static void HideSystemTrayIconProperties()
        {
            // With animation off, the next tick resets the icon and clears the balloon fields. A
            // completion balloon shown after this uses the None icon.
            EnableSystemTrayIconAnimation = false;
            SysTrayText = "";
            SysTrayBalloonTipTitle = "";
            SysTrayBalloonTipText = "";
            SysTrayBalloonTipIcon = ToolTipIcon.None;
        }

        #endregion

        #region ContextMenuStrip Stuffs
        private void toolStripMenuItemMyDownload_Click(object sender, EventArgs e)
        {
            // Starts explorer.exe from the WINDIR directory with the folder path as its argument,
            // which opens that folder in a window.
            string windowDir = Environment.GetEnvironmentVariable("WINDIR");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = System.IO.Path.Combine(windowDir, @"explorer.exe");
            string path = Utility.GetMyYouTubeFolder();
            process.StartInfo.Arguments = path;
            process.Start();
        }

        private void toolStripMenuItemMyTube_Click(object sender, EventArgs e)
        {
            string username = Utility.GetUsername();

            // When GetIsRegisterUserProvideOrTempUsername is false or the name is a temporary
            // account name, the fixed portal address opens. Otherwise Constants.MyTubeUrl opens
            // with the username appended.
            if (Utility.GetIsRegisterUserProvideOrTempUsername() == false
                || Utility.IsTempAccountUsername(username))
            {
                System.Diagnostics.Process.Start(string.Format(@"http://{0}", @"www.videoportal.example"));
            }
            else
            {
                System.Diagnostics.Process.Start(
                    string.Format(@"{0}{1}",
                        Constants.MyTubeUrl,
                        username));
            }
        }

        private void toolStripMenuItemMyQueue_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemMyQueue_Clicked == false)
            {
                toolStripMenuItemMyQueue_Clicked = true;

                // The intro dialog appears until its DoNotShowAgain choice is saved as true, and
                // the choice is written to user settings as soon as the dialog closes.
                if (Properties.Settings.Default.FormManageQueueBeginsDoNotShowAgain == false)
                {
                    FormManageQueueBegins form = new FormManageQueueBegins();
                    form.ShowDialog(this);
                    Properties.Settings.Default.FormManageQueueBeginsDoNotShowAgain = form.DoNotShowAgain;
                    Properties.Settings.Default.Save();
                }

                // The manage page opens in both cases, after the dialog if it was shown.
                Process.Start(Constants.ManageDownloadUrl);

                toolStripMenuItemMyQueue_Clicked = false;
            }
        }

        private void toolStripMenuItemMyAccount_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemMyAccount_Clicked == false)
            {
                toolStripMenuItemMyAccount_Clicked = true;

                string username = Utility.GetUsername();
                // Uses the same username test as the My Tiggs item to choose between the
                // registration dialog and the account details dialog.
                if (Utility.GetIsRegisterUserProvideOrTempUsername() == false
                    || Utility.IsTempAccountUsername(username))
                {
                    FormRegisterUserProvideOrTempUsername form = new FormRegisterUserProvideOrTempUsername();
                    form.ShowDialog(this);
                }
                else
                {
                    FormShowUsernameAndPasswordOption form = new FormShowUsernameAndPasswordOption();
                    form.ShowDialog(this);
                }

                toolStripMenuItemMyAccount_Clicked = false;
            }
        }
        private void toolStripMenuItemSettings_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemSettings_Clicked == false)
            {
                toolStripMenuItemSettings_Clicked = true;

                // Fills the dialog with the current folder, append-id and quality values from
                // Utility before showing it.
                FormSettings form = new FormSettings();
                form.MyDownloadFolder = Utility.GetMyYouTubeParentFolder();
                form.IsAppendVideoId = Utility.GetIsAppendVideoId();
                form.IsHighQualityVideo = Utility.GetIsHighQualityVideo();

                DialogResult dialogResult = form.ShowDialog(this);
                
                toolStripMenuItemSettings_Clicked = false;
            }
        }
        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemAbout_Clicked == false)
            {
                toolStripMenuItemAbout_Clicked = true;
                // The version shown comes from the entry assembly, which is the running
                // executable.
                MessageBox.Show("1-Click YouTubeDownloader from Almevik.com"
                    + Environment.NewLine
                    + "version: "
                    + Assembly.GetEntryAssembly().GetName().Version.ToString()
                    + "\n\nCopyright © 2008 Almevik.com.\nAll Rights Reserved.\n"
                    + "\nSupport:"
                    + "\nemail: support@helpdesk.example",
                    "1-Click YouTubeDownloader from Almevik.com",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                toolStripMenuItemAbout_Clicked = false;
            }
        }
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // Worker threads are stopped before Close, which then raises FormClosing and
            // FormClosed, where cleanup runs.
            downloadWorkerThreads.Stop(this);
            Close();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns the notify icon and the context menu, so disposing it removes
                // both.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UTDManForm));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMyDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMyAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMyTube = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMyQueue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMyDownload,
            this.toolStripMenuItemMyAccount,
            this.toolStripSeparator2,
            this.toolStripMenuItemMyTube,
            this.toolStripMenuItemMyQueue,
            this.toolStripSeparator1,
            this.toolStripMenuItemSettings,
            this.toolStripMenuItemAbout,
            this.toolStripSeparator3,
            this.toolStripMenuItemExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 198);
            // 
            // toolStripMenuItemMyDownload
            // 
            this.toolStripMenuItemMyDownload.Name = "toolStripMenuItemMyDownload";
            this.toolStripMenuItemMyDownload.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMyDownload.Text = "My Download";
            this.toolStripMenuItemMyDownload.Click += new System.EventHandler(this.toolStripMenuItemMyDownload_Click);
            // 
            // toolStripMenuItemMyAccount
            // 
            this.toolStripMenuItemMyAccount.Name = "toolStripMenuItemMyAccount";
            this.toolStripMenuItemMyAccount.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMyAccount.Text = "My Account";
            this.toolStripMenuItemMyAccount.Click += new System.EventHandler(this.toolStripMenuItemMyAccount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItemMyTube
            // 
            this.toolStripMenuItemMyTube.Name = "toolStripMenuItemMyTube";
            this.toolStripMenuItemMyTube.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMyTube.Text = "My Tiggs";
            this.toolStripMenuItemMyTube.Click += new System.EventHandler(this.toolStripMenuItemMyTube_Click);
            // 
            // toolStripMenuItemMyQueue
            // 
            this.toolStripMenuItemMyQueue.Name = "toolStripMenuItemMyQueue";
            this.toolStripMenuItemMyQueue.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemMyQueue.Text = "My Queue";
            this.toolStripMenuItemMyQueue.Click += new System.EventHandler(this.toolStripMenuItemMyQueue_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItemSettings
            // 
            this.toolStripMenuItemSettings.Name = "toolStripMenuItemSettings";
            this.toolStripMenuItemSettings.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemSettings.Text = "Settings";
            this.toolStripMenuItemSettings.Click += new System.EventHandler(this.toolStripMenuItemSettings_Click);
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemAbout.Text = "About";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemExit.Text = "Exit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // UTDManForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 196);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UTDManForm";
            this.Opacity = 0;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.UTDManForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UTDManForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UTDManForm_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
