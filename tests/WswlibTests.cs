/*
 * Tests AlmevikWSWrapper against the web service: queues of URL requests and videos, publishing,
 * accounts, email codes, temp user migration and some extra calls. Each test makes a new user
 * through NewUser, and results are checked from the replies, which are XML strings parsed by Xml,
 * and from the service state exposed by StandIn.State().
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using utdlib;
using wswlib;
using Xunit;

namespace Tests
{
    public class WswlibTests
    {
        readonly AlmevikWSWrapper almevikWS = new AlmevikWSWrapper();

        public WswlibTests()
        {
            RegistryCurrentUserWrapper.Init();
        }

        /// <summary>
        /// Each call gives a new username, so tests do not share queues or accounts; a null from
        /// CreateUser fails the test at once.
        /// </summary>
        string NewUser(string password)
        {
            string username = StandIn.NewUsername("ws");
            string error;
            Assert.NotNull(almevikWS.CreateUser(username, password, "user@example.com", out error));
            return username;
        }

        /// <summary>
        /// Dequeue calls return XML as a string or null; this parses a non-null reply into an
        /// XmlDocument.
        /// </summary>
        static XmlDocument Xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        [Fact]
        public void UrlRequestIsQueuedDequeuedAndCompleted()
        {
            string user = NewUser("secret12");
            // The '&' in the URL must come back unchanged inside the XML reply.
            string url = "http://www.youtube.com/view_play_list?p=3F1F03F34284C2B8&x=1";

            // The returned id is matched against the Id of the dequeued request.
            int id = almevikWS.EnqueueDownloadUrlRequest3("machine", user, "secret12", url, ActionType.DownloadOnlyWithJoin, "avi", DateTime.Now);
            XmlDocument request = Xml(almevikWS.DequeueDownloadUrlRequest3("machine", user, "secret12"));

            Assert.Equal(id.ToString(), request.SelectSingleNode("DownloadUrlRequest/Id").InnerText);
            Assert.Equal(url, request.SelectSingleNode("DownloadUrlRequest/Url").InnerText);
            // ActionType.DownloadOnlyWithJoin is expected to appear as "9" in the reply.
            Assert.Equal("9", request.SelectSingleNode("DownloadUrlRequest/ActionType").InnerText);
            Assert.Equal("avi", request.SelectSingleNode("DownloadUrlRequest/OutputType").InnerText);
            // A status update returns 1, and the state keeps "C" for this user's request.
            Assert.Equal(1, almevikWS.UpdateDownloadUrlRequestStatus2(user, "secret12", id, "C"));
            Assert.Equal("C", StandIn.State().Elements("DownloadUrlRequest").Single(r => (string)r.Attribute("user") == user).Attribute("status").Value);
            // A completed request is not dequeued again, so null comes back.
            Assert.Null(almevikWS.DequeueDownloadUrlRequest3("machine", user, "secret12"));
            // A wrong password yields the string "2", not null.
            Assert.Equal("2", almevikWS.DequeueDownloadUrlRequest3("machine", user, "wrong123"));
        }

        [Fact]
        public void VideosAreQueuedDequeuedAndCompletedAsAGroup()
        {
            string user = NewUser("secret12");
            // The bookmark id returned is passed to the enqueue call below.
            int bookmark = almevikWS.BookmarkList2(7, user, "secret12", DownloadType.Playlist, "Best Rock Videos", "3F1F03F34284C2B8", "http://i.ytimg.com/vi/kQ3bEbF1sW8/default.jpg");
            Assert.True(bookmark > 0);

            // Parallel comma-separated lists: two ids with "|0", two titles, two categories and
            // two tag sets whose tags are joined by '|'. The call returns 1 for the whole batch.
            Assert.Equal(1, almevikWS.EnqueueDownloadVideos4("machine", 7, user, "secret12", "kQ3bEbF1sW8|0,pL7nXr2aQzE|0", "Live at the Garage,Guitar Solo",
                "Music,Music", "rock|live,guitar", DownloadType.Playlist, "Best Rock Videos", "3F1F03F34284C2B8", ActionType.Join, "mpg", bookmark));

            XmlDocument first = Xml(almevikWS.DequeueDownloadVideo4("machine", user, "secret12"));
            Assert.Equal("kQ3bEbF1sW8", first.SelectSingleNode("DownloadVideo/DownloadId").InnerText);
            // The name is wrapped in a CDATA section.
            Assert.IsType<XmlCDataSection>(first.SelectSingleNode("DownloadVideo/DownloadName").FirstChild);
            Assert.Equal("Live at the Garage", first.SelectSingleNode("DownloadVideo/DownloadName").InnerText);
            Assert.Equal("Best Rock Videos", first.SelectSingleNode("DownloadVideo/DownloadTypeName").InnerText);
            // The first of two: not last, one download remaining.
            Assert.Equal("0", first.SelectSingleNode("DownloadVideo/LastItemInGroup").InnerText);
            Assert.Equal("1", first.SelectSingleNode("DownloadVideo/RemainingDownloads").InnerText);
            Assert.Equal(1, almevikWS.UpdateDownloadVideoStatus2(user, "secret12", int.Parse(first.SelectSingleNode("DownloadVideo/Id").InnerText), "C"));

            XmlDocument last = Xml(almevikWS.DequeueDownloadVideo4("machine", user, "secret12"));
            // With ActionType.Join, the last item carries all ids of the group in queued order as
            // JoinDownloadIds.
            Assert.Equal("1", last.SelectSingleNode("DownloadVideo/LastItemInGroup").InnerText);
            Assert.Equal(new[] { "kQ3bEbF1sW8", "pL7nXr2aQzE" }, last.SelectNodes("DownloadVideo/JoinDownloadIds/JoinDownloadId").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            Assert.Null(almevikWS.DequeueDownloadVideo4("machine", user, "secret12"));
        }

        [Fact]
        public void PublishedVideosAreRecordedNotDownloaded()
        {
            string user = NewUser("secret12");

            // Publishing records a video with status Public or Private, in call order, and queues
            // nothing, so a later dequeue gives null.
            Assert.Equal(1, almevikWS.PublishPublicVideos3(3, user, "secret12", "r2JxN5eTq0a|0", "Kickflip", "Sports", "skate", DownloadType.User, "skaterboy77", "", 1));
            Assert.Equal(1, almevikWS.PublishPrivateVideos3(3, user, "secret12", "Wm8sD3kVb7u|0", "Fails", "Comedy", "fails", DownloadType.User, "skaterboy77", "", 1));

            Assert.Equal(new[] { "Public", "Private" }, StandIn.State().Elements("DownloadVideo").Where(v => (string)v.Attribute("user") == user).Select(v => (string)v.Attribute("status")).ToArray());
            Assert.Null(almevikWS.DequeueDownloadVideo4("machine", user, "secret12"));
        }

        [Fact]
        public void AccountIsCreatedLoggedInAndItsPasswordChanged()
        {
            string user = NewUser("secret12");
            string error;

            // A taken name returns null with an error containing "taken".
            Assert.Null(almevikWS.CreateUser(user, "other123", "x@example.com", out error));
            Assert.Contains("taken", error);
            Assert.False(almevikWS.IsUsernameAvailable(user));
            Assert.True(almevikWS.Login(user, "secret12"));
            Assert.False(almevikWS.Login(user, "wrong123"));
            // ChangePassword needs the current password; the wrong one leaves it unchanged.
            Assert.False(almevikWS.ChangePassword(user, "wrong123", "secret34"));
            Assert.True(almevikWS.ChangePassword(user, "secret12", "secret34"));
            Assert.True(almevikWS.Login(user, "secret34"));
        }

        [Fact]
        public void EmailConfirmationCodeConfirmsTheAccount()
        {
            string user = NewUser("secret12");

            // The email confirmation stores a code in the account state; a wrong code leaves it
            // unconfirmed.
            Assert.True(almevikWS.EmailConfirmationForWinApp(user, "secret12", "new@example.com"));
            Assert.False(almevikWS.IsCodeConfirmed(user));
            Assert.False(almevikWS.ConfirmCode(user, "000000"));
            string code = (string)StandIn.State().Elements("Account").Single(a => (string)a.Attribute("name") == user).Attribute("code");
            Assert.True(almevikWS.ConfirmCode(user, code));
            Assert.True(almevikWS.IsCodeConfirmed(user));
        }

        [Fact]
        public void TempUserIsMigratedWithItsQueue()
        {
            // A temp-format username with no email, given one queued request to move.
            string temp = Utility.CreateTempAccountUsername();
            string error;
            almevikWS.CreateUser(temp, "secret12", string.Empty, out error);
            almevikWS.EnqueueDownloadUrlRequest3("machine", temp, "secret12", "http://www.youtube.com/watch?v=kQ3bEbF1sW8", ActionType.Regular, "flv", DateTime.Now);
            string user = StandIn.NewUsername("migrated");

            // Migration keeps the password and the queue under the new name and frees the temp
            // name; the temp account no longer exists, so migrating it again gives false.
            Assert.True(almevikWS.MigrateTempUser(temp, user));

            Assert.True(almevikWS.IsUsernameAvailable(temp));
            Assert.True(almevikWS.Login(user, "secret12"));
            Assert.NotNull(almevikWS.DequeueDownloadUrlRequest3("machine", user, "secret12"));
            Assert.False(almevikWS.MigrateTempUser(temp, StandIn.NewUsername("again")));
        }

        [Fact]
        public void ExtrasAnswerFromTheServiceState()
        {
            string user = NewUser("secret12");
            almevikWS.EnqueueDownloadVideos4("machine", 1, user, "secret12", "Hc2vY9dWm6s|0", "Pie", "Howto", "pie", DownloadType.SingleVideos, "", "", ActionType.Regular, "flv", -1);
            // The counter is read before Experiment so the call can be shown to add exactly one.
            int experiments = (int)StandIn.State().Element("Experiments");

            Assert.Equal(1, almevikWS.GetPingDownloadRequestFlagIntervalMin());
            Assert.True(almevikWS.MktME() >= 1);
            // Expected to name the video just queued above.
            Assert.Equal("Hc2vY9dWm6s", almevikWS.MktVID());
            Assert.Equal(2, almevikWS.MeasureContentNaughtynessWeight("damn, this is a stupid video"));
            almevikWS.Experiment(Guid.NewGuid(), "ButtonColor", "2.3.4.0", true, false, true, false, true, false, true, false, true);
            Assert.Equal(experiments + 1, (int)StandIn.State().Element("Experiments"));

            // The user's name makes the message unique; WaitFor retries until it is recorded, and
            // EndsWith accepts any text stored before it.
            almevikWS.ReportError("something broke " + user);
            Assert.True(StandIn.WaitFor(() => StandIn.State().Elements("Error").Any(e => e.Value.EndsWith("something broke " + user)), 10));
        }
    }
}
