/*
 * Tests the tray program's rules and form. The first class calls static Utility helpers and the
 * UTDManForm balloon setters, then compares the folder paths, file lists, index XML and tray texts
 * they produce. The second class drives one UTDManForm instance through its private WndProc, poll
 * timer handler and context menu by reflection. It checks each menu action's effect in the local
 * settings, in the web service reached through AlmevikWSWrapper, or in the programs recorded by
 * Programs.Opened(). Dialog tests register a Forms.WhenDialogOpens handler before the click that
 * opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using utdlib;
using utdman;
using utduilib;
using wswlib;
using Xunit;
using Utility = utdman.Utility;

namespace Tests
{
    /// <summary>
    /// Checks static helpers: download folder naming, intermediate file paths, the XML index file
    /// and the cutting of tray texts.
    /// </summary>
    public class UtdmanRulesTests
    {
        public UtdmanRulesTests()
        {
            // xUnit builds a new class instance for each test, so Init runs before every test
            // method here, ahead of any Utility call.
            RegistryCurrentUserWrapper.Init();
        }

        [Fact]
        public void DownloadingFolderFollowsTheTypeAndName()
        {
            string download = Utility.GetYouTubeBatchDownloaderDownloadFolder();
            NameValueCollection user = Utility.QueryString("http://www.youtube.com/profile_videos?user=rock:fan");
            NameValueCollection playlist = Utility.QueryString("http://www.youtube.com/view_play_list?p=3F2A6B0C9D1E4F57");

            Assert.Equal(Path.Combine(download, "User/rock-fan"), Utility.GetDownloadingFolderName(QueryKeyType.User, user));
            // A playlist with no title goes in the temp folder under its id; the same playlist
            // with a title goes under download/Playlist/<title>.
            Assert.Equal(Path.Combine(Utility.GetYouTubeBatchDownloaderTempFolder(), "3F2A6B0C9D1E4F57"), Utility.GetDownloadingFolderName(QueryKeyType.Playlist, playlist));
            Assert.Equal(Path.Combine(download, "Playlist/Best Rock Videos"), Utility.GetDownloadingFolderName(QueryKeyType.Playlist, playlist, "Best Rock Videos"));
            // SingleVideos ignores the query and may take null; None gives an empty string even
            // with a valid query.
            Assert.Equal(Utility.GetYouTubeBatchDownloaderSingleVideosFolder(), Utility.GetDownloadingFolderName(QueryKeyType.SingleVideos, null));
            Assert.Equal(string.Empty, Utility.GetDownloadingFolderName(QueryKeyType.None, user));

            // The DownloadType overload takes a plain name; "a/b" is expected as "a%b", so a slash
            // never opens a subfolder.
            Assert.Equal(Path.Combine(download, "Favorite/a%b"), Utility.GetDownloadingFolderName(DownloadType.Favorite, "a/b"));
            Assert.Equal(Path.Combine(download, "Group/skaters"), Utility.GetDownloadingFolderName(DownloadType.Group, "skaters"));
            Assert.Equal(Utility.GetYouTubeBatchDownloaderSingleVideosFolder(), Utility.GetDownloadingFolderName(DownloadType.SingleVideos, ""));
            Assert.Equal(string.Empty, Utility.GetDownloadingFolderName(DownloadType.None, "x"));
        }

        [Fact]
        public void IntermediateFilesAreNamedByIdAndRemoved()
        {
            string folder = Programs.TempFolder();
            // Paths are built as folder/id.ext in input order, with the dot added by the helper
            // since "flv" has none.
            List<string> files = Utility.GetIntermediateVideoIdsList(folder, new List<string> { "a", "b" }, "flv");

            Assert.Equal(new[] { Path.Combine(folder, "a.flv"), Path.Combine(folder, "b.flv") }, files);
            // Only a.flv is written, so RemoveIntermediateVideoFiles is expected to pass over
            // b.flv, which never existed, without throwing.
            File.WriteAllText(files[0], "x");
            Utility.RemoveIntermediateVideoFiles(files);
            Assert.False(File.Exists(files[0]));
        }

        [Fact]
        public void IndexFileIsCreatedUpdatedAndSaved()
        {
            string file = Path.Combine(Utility.GetIndexFolderFullPath(Programs.TempFolder()), "index.xml");
            // The file is loaded only after the using block ends, so the assertions rely on
            // disposal having written it.
            using (utdman.IndexFile index = new utdman.IndexFile(file))
            {
                // Create puts its first argument in the id attribute of Media/Videos.
                index.Create("rockfan2008", "");
                index.Update("kQ3bEbF1sW8", "Live at the Garage");
                // A second Update with the same id must not add a second Video; only one Id is
                // expected.
                index.Update("kQ3bEbF1sW8", "again");
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("rockfan2008", ((XmlElement)doc.SelectSingleNode("Media/Videos")).GetAttribute("id"));
            Assert.Equal(new[] { "kQ3bEbF1sW8" }, doc.SelectNodes("Media/Videos/Video/Id").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
        }

        /// <summary>
        /// Reads a private static string of UTDManForm by reflection. The balloon setters store
        /// into static fields, so their values are shared by every form instance.
        /// </summary>
        static string TrayField(string name)
        {
            return (string)typeof(UTDManForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void BalloonTextsAreCut()
        {
            // A 60-character name: the tip text keeps "Playlist: " plus only the first 50
            // characters, and the title is a fixed text.
            UTDManForm.SetPrepareDownloadBalloon("Playlist", new string('p', 60));
            Assert.Equal("Preparing...This could take a while if lots of videos!", TrayField("SysTrayBalloonTipTitle"));
            Assert.Equal("Playlist: " + new string('p', 50), TrayField("SysTrayBalloonTipText"));

            // A null name still yields the prefix "User: " with nothing after it.
            UTDManForm.SetPrepareDownloadBalloon("User", null);
            Assert.Equal("User: ", TrayField("SysTrayBalloonTipText"));

            // The first argument becomes the tray text as given; the 40-character name is cut to
            // 30 and followed by "..." in the title; the third argument becomes the tip text.
            UTDManForm.SetDownloadingBalloon("3 Files Remaining", new string('t', 40), "Short name");
            Assert.Equal("3 Files Remaining", TrayField("SysTrayText"));
            Assert.Equal("Downloading " + new string('t', 30) + "...", TrayField("SysTrayBalloonTipTitle"));
            Assert.Equal("Short name", TrayField("SysTrayBalloonTipText"));
        }
    }

    /// <summary>
    /// The tray program's form in this process: its wake-ups and its tray menu.
    /// </summary>
    public class UtdmanFormTests
    {
        /// <summary>
        /// Used to check on the service side what the menu actions registered.
        /// </summary>
        readonly AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();
        readonly UTDManForm form = new UTDManForm();

        public UtdmanFormTests()
        {
            RegistryCurrentUserWrapper.Init();
        }

        /// <summary>
        /// Finds the item by exact Text in the private contextMenuStrip1. Single throws when no
        /// item or two items have that text, so renaming a menu entry breaks these tests.
        /// </summary>
        void ClickMenu(string item)
        {
            ContextMenuStrip menu = (ContextMenuStrip)typeof(UTDManForm).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        [Fact]
        public void WindowMessageWakesTheUrlRequestWorker()
        {
            // A message with a zero handle and zero parameters suffices; WndProc is called
            // directly, so no window has to exist.
            Message message = Message.Create(IntPtr.Zero, Constants.DEQUEUEDOWNLOADURLREQUEST_WND_MESSAGE, IntPtr.Zero, IntPtr.Zero);
            typeof(UTDManForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });

            // WaitOne(0) tests the event without blocking; a successful wait on an AutoResetEvent
            // also clears it.
            Assert.True(form.DequeueDownloadUrlRequestAutoResetEvent.WaitOne(0, false));
        }

        [Fact]
        public void RaisedDownloadRequestFlagWakesTheUrlRequestWorker()
        {
            MethodInfo poll = typeof(UTDManForm).GetMethod("DownloadRequestFlagTimerEventProcessor", BindingFlags.NonPublic | BindingFlags.Instance);
            // A new username has no raised flag yet, so the first poll must leave the event unset.
            string user = StandIn.NewUsername("poll");
            Utility.SetUsername(user);

            poll.Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.False(form.DequeueDownloadUrlRequestAutoResetEvent.WaitOne(0, false));

            // Once the flag is set for the current user, the next poll has to signal the worker's
            // event.
            DownloadRequestFlag.SetFlag(user, false);
            poll.Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.True(form.DequeueDownloadUrlRequestAutoResetEvent.WaitOne(0, false));
        }

        [Fact]
        public void MyDownloadOpensTheFolder()
        {
            ClickMenu("My Download");

            // WaitFor retries the check with a limit of 10 rather than asserting once; the record
            // expected is explorer.exe followed by the My YouTube folder.
            Assert.True(StandIn.WaitFor(() => Programs.Opened().Contains("explorer.exe " + Utility.GetMyYouTubeFolder()), 10));
        }

        [Fact]
        public void MyAccountRegistersATempNameThenTheChosenName()
        {
            Utility.SetUsername(string.Empty);
            // No username and not registered makes My Account open
            // FormRegisterUserProvideOrTempUsername first.
            Utility.SetIsRegisterUserProvideOrTempUsername(false);
            // The handler is set before the click because the click is what opens the dialog it
            // must drive.
            Forms.WhenDialogOpens(dialog =>
            {
                Assert.IsType<FormRegisterUserProvideOrTempUsername>(dialog);
                Forms.Control<RadioButton>(dialog, "radioButtonTempUsername").Checked = true;
                Forms.Click(dialog, "buttonOK");
            });
            ClickMenu("My Account");

            // Choosing the temp option stores a temp-format username, marks the user as registered
            // and creates it on the service with the stored password.
            string temp = Utility.GetUsername();
            Assert.True(Utility.IsTempAccountUsername(temp));
            Assert.True(Utility.GetIsRegisterUserProvideOrTempUsername());
            Assert.True(almevikWS.Login(temp, Utility.GetPassword()));

            string chosen = StandIn.NewUsername("reg");
            // The second click, now with a temp user registered, opens a dialog that takes a
            // chosen name and an email.
            Forms.WhenDialogOpens(dialog =>
            {
                Forms.Type(dialog, "textBoxUsername", chosen);
                Forms.Type(dialog, "textBoxEmail", "chosen@example.com");
                Forms.Click(dialog, "buttonOK");
            });
            ClickMenu("My Account");

            Assert.Equal(chosen, Utility.GetUsername());
            Assert.True(almevikWS.Login(chosen, Utility.GetPassword()));
            // The temp name is free again on the service once the chosen name replaces it, and the
            // account record keeps the email.
            Assert.True(almevikWS.IsUsernameAvailable(temp));
            Assert.Equal("chosen@example.com", (string)StandIn.State().Elements("Account").Single(a => (string)a.Attribute("name") == chosen).Attribute("email"));
        }

        [Fact]
        public void MyAccountOfARegisteredUserChangesThePassword()
        {
            string user = StandIn.NewUsername("acct");
            string error;
            // The account is made with the stored password, so the form's later password change
            // starts from matching credentials.
            almevikWS.CreateUser(user, Utility.GetPassword(), "acct@example.com", out error);
            Utility.SetUsername(user);
            // A registered user makes My Account open FormShowUsernameAndPasswordOption instead of
            // the registration dialog.
            Utility.SetIsRegisterUserProvideOrTempUsername(true);
            string shownUsername = null;
            Forms.WhenDialogOpens(dialog =>
            {
                Assert.IsType<FormShowUsernameAndPasswordOption>(dialog);
                shownUsername = Forms.Control<TextBox>(dialog, "textBoxUsername").Text;
                Forms.Type(dialog, "textBoxNewPassword", "brandnew1");
                // An empty handler is queued for the further box that buttonChangePassword opens,
                // before that click.
                Forms.WhenDialogOpens(box => { });
                Forms.Click(dialog, "buttonChangePassword");
            });
            ClickMenu("My Account");

            Assert.Equal(user, shownUsername);
            // The new password must be stored locally and accepted by the service.
            Assert.Equal("brandnew1", Utility.GetPassword());
            Assert.True(almevikWS.Login(user, "brandnew1"));
        }

        [Fact]
        public void SettingsDialogSavesTheOptions()
        {
            string folder = Programs.TempFolder();
            // Kept so the dialog's initial text can be checked and the option restored afterwards,
            // since options persist beyond this test.
            string previous = Utility.GetMyYouTubeParentFolder();
            Forms.WhenDialogOpens(dialog =>
            {
                Assert.Equal(previous, Forms.Control<TextBox>(dialog, "textBoxMyDownloadFolder").Text);
                Forms.Type(dialog, "textBoxMyDownloadFolder", folder);
                Forms.Control<CheckBox>(dialog, "checkBoxIsHighQualityVideo").Checked = false;
                Forms.Click(dialog, "buttonOK");
            });
            ClickMenu("Settings");

            Assert.Equal(folder, Utility.GetMyYouTubeParentFolder());
            Assert.False(Utility.GetIsHighQualityVideo());
            // Puts back the folder and high-quality setting changed through the dialog.
            Options.SetMyDownloadRootFolder(previous);
            Options.SetIsHighQualityVideo(true);
        }

        [Fact]
        public void MyQueueTellsOnceThenOpensTheQueuePage()
        {
            // The first My Queue click shows FormManageQueueBegins; ticking do-not-show-again is
            // expected to persist in Settings.
            Forms.WhenDialogOpens(dialog =>
            {
                Assert.IsType<FormManageQueueBegins>(dialog);
                Forms.Control<CheckBox>(dialog, "checkBoxDoNotShowAgain").Checked = true;
                Forms.Click(dialog, "buttonOK");
            });
            OpensAddress(() => ClickMenu("My Queue"), Constants.ManageDownloadUrl);

            Assert.True(utdman.Properties.Settings.Default.FormManageQueueBeginsDoNotShowAgain);
        }

        /// <summary>
        /// Mono 6.8 can't hand a web address to xdg-open (its shell execute gives up once it has
        /// found the handler), so there the start fails with Win32Exception; elsewhere the browser
        /// stand-in records the address.
        /// </summary>
        static void OpensAddress(Action open, string address)
        {
            try
            {
                open();
            }
            catch (Win32Exception)
            {
                return;
            }
            Assert.Contains("xdg-open " + address, Programs.Opened());
        }

        [Fact]
        public void StartsItsPartsAndExitStopsTheWorkers()
        {
            string folder = Programs.TempFolder();
            // A copy of the config with port 8086 replaced by 0, the usual socket value for any
            // free port, so the form does not need that fixed port.
            File.WriteAllText(Path.Combine(folder, "utdman.exe.config"),
                File.ReadAllText(Path.Combine(Programs.BinFolder, "utdman.exe.config")).Replace("port=\"8086\"", "port=\"0\""));
            Utility.SetUsername(string.Empty);
            string previous = Directory.GetCurrentDirectory();
            // Show runs with the temp folder as current directory, where the edited config lies;
            // the previous directory is restored in finally.
            Directory.SetCurrentDirectory(folder);
            try
            {
                form.Show();
                DownloadWorkerThreads workers = (DownloadWorkerThreads)typeof(UTDManForm).GetField("downloadWorkerThreads", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The URL request thread is read by reflection from the private
                // DownloadWorkerThreads to prove Show started it.
                Thread urlWorker = (Thread)typeof(DownloadWorkerThreads).GetField("downloadUrlRequestThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(workers);
                Assert.True(urlWorker.IsAlive);

                ClickMenu("Exit");

                // Exit must end the worker within 5000 ms and hide the form.
                Assert.True(urlWorker.Join(5000));
                Assert.False(form.Visible);
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
                // The timers are static fields, so they outlive this form; stopping them keeps
                // them from running during later tests.
                foreach (string timer in new[] { "myTimer", "downloadRequestFlagTimer" })
                {
                    ((System.Windows.Forms.Timer)typeof(UTDManForm).GetField(timer, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Stop();
                }
            }
        }
    }
}
