// Stand-in server: the back-end web service (SOAP 1.1, document/literal, namespace
// http://almevik.example/) with its accounts and download queues kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace StandInServer
{
    class Account
    {
        public string Name, Password, Email, ConfirmationCode;
        public Guid Id = Guid.NewGuid();
        public bool Confirmed;
    }

    class UrlRequest
    {
        public int Id, ActionType;
        public string User, Machine, Url, OutputType, Status;
        public DateTime ScheduleBeginTime;
    }

    class Bookmark
    {
        public int Id, RequestId, DownloadType;
        public string User, Name, TypeId, Thumbnail;
    }

    class QueuedVideo
    {
        public int Id, RequestId, DownloadType, ActionType, ParentVideoId;
        public string User, DownloadId, Name, Category, Keywords, DownloadTypeName, DownloadTypeId, OutputType, Status;
    }

    class BackEndService
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Service = "http://almevik.example/";
        static readonly string[] ActionTypeNames = { "Regular", "Join", "PublishPublic", "PublishPrivate", "DownloadAndPublishPublic",
            "DownloadAndPublishPrivate", "DownloadOnly", "DownloadAndPublishWithJoinPublic", "DownloadAndPublishWithJoinPrivate", "DownloadOnlyWithJoin" };
        static readonly int[] JoinActionTypes = { 1, 7, 8, 9 };
        const int PingDownloadRequestFlagIntervalMin = 1;

        readonly Catalogue catalogue;
        readonly object sync = new object();
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly List<UrlRequest> requests = new List<UrlRequest>();
        readonly List<Bookmark> bookmarks = new List<Bookmark>();
        readonly List<QueuedVideo> videos = new List<QueuedVideo>();
        readonly HashSet<string> raisedFlags = new HashSet<string>();
        readonly List<string> errors = new List<string>();
        int experiments;

        public BackEndService(Catalogue catalogue)
        {
            this.catalogue = catalogue;
        }

        public void Handle(HttpListenerContext context)
        {
            XDocument request;
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                request = XDocument.Parse(reader.ReadToEnd());
            }
            XElement operation = request.Root.Element(Soap + "Body").Elements().First();
            Dictionary<string, string> p = operation.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            XElement response = new XElement(Service + (operation.Name.LocalName + "Response"));
            Console.WriteLine("  {0}({1})", operation.Name.LocalName, string.Join(", ", p.Values.ToArray()));
            object result;
            string error = null;
            lock (sync)
            {
                try
                {
                    result = Invoke(operation.Name.LocalName, p, ref error);
                }
                catch (Exception e)
                {
                    Program.Reply(context, 500, "text/xml; charset=utf-8", Envelope(new XElement(Soap + "Fault",
                        new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message))).ToString());
                    return;
                }
            }
            if (result != null)
            {
                response.Add(new XElement(Service + (operation.Name.LocalName + "Result"), result is bool ? ((bool)result ? "true" : "false") : result.ToString()));
            }
            if (error != null)
            {
                response.Add(new XElement(Service + "error", error));
            }
            Program.Reply(context, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Envelope(response));
        }

        static XElement Envelope(XElement content)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
        }

        object Invoke(string operation, Dictionary<string, string> p, ref string error)
        {
            Account account;
            switch (operation)
            {
                case "CreateUser":
                    if (accounts.ContainsKey(p["username"]))
                    {
                        error = "The username is already taken.";
                        return null;
                    }
                    account = new Account { Name = p["username"], Password = p["password"], Email = Value(p, "email") };
                    accounts.Add(account.Name, account);
                    error = string.Empty;
                    return account.Id.ToString();
                case "Login":
                    return Authenticate(p) != null;
                case "IsUsernameAvailable":
                    return !accounts.ContainsKey(p["username"]);
                case "EmailConfirmationForWinApp":
                    account = Authenticate(p);
                    if (account == null)
                    {
                        return false;
                    }
                    account.Email = p["toEmailAddress"];
                    account.ConfirmationCode = new Random().Next(100000, 999999).ToString();
                    Console.WriteLine("Confirmation e-mail to {0}: user {1}, code {2}", account.Email, account.Name, account.ConfirmationCode);
                    return true;
                case "IsCodeConfirmed":
                    return accounts.TryGetValue(p["username"], out account) && account.Confirmed;
                case "ConfirmCode":
                    if (!accounts.TryGetValue(p["username"], out account) || account.ConfirmationCode == null || account.ConfirmationCode != p["confirmationCode"])
                    {
                        return false;
                    }
                    account.Confirmed = true;
                    return true;
                case "MigrateTempUser":
                    return MigrateTempUser(p["oldUsername"], p["newUsername"]);
                case "ChangePassword":
                    if (!accounts.TryGetValue(p["username"], out account) || account.Password != p["oldPassword"])
                    {
                        return false;
                    }
                    account.Password = p["newPassword"];
                    return true;
                case "GetPingDownloadRequestFlagIntervalMin":
                    return PingDownloadRequestFlagIntervalMin;
                case "EnqueueDownloadUrlRequest3":
                    return EnqueueDownloadUrlRequest(p);
                case "DequeueDownloadUrlRequest3":
                    return DequeueDownloadUrlRequest(p);
                case "UpdateDownloadUrlRequestStatus2":
                    UrlRequest request = Authenticate(p) == null ? null : requests.FirstOrDefault(r => r.Id == int.Parse(p["id"]) && r.User == p["username"]);
                    if (request == null)
                    {
                        return 0;
                    }
                    request.Status = p["status"];
                    return 1;
                case "BookmarkList2":
                    return BookmarkList(p);
                case "EnqueueDownloadVideos4":
                    return EnqueueVideos(p, "W");
                case "PublishPublicVideos3":
                    return EnqueueVideos(p, "Public");
                case "PublishPrivateVideos3":
                    return EnqueueVideos(p, "Private");
                case "DequeueDownloadVideo4":
                    return DequeueDownloadVideo(p);
                case "UpdateDownloadVideoStatus2":
                    QueuedVideo video = Authenticate(p) == null ? null : videos.FirstOrDefault(v => v.Id == int.Parse(p["id"]) && v.User == p["username"]);
                    if (video == null)
                    {
                        return 0;
                    }
                    video.Status = p["status"];
                    return 1;
                case "ReportError":
                    errors.Add(p["message"]);
                    Console.WriteLine("ReportError: {0}", p["message"]);
                    return null;
                case "MktME":
                    return accounts.Count;
                case "MktVID":
                    return videos.Count == 0 ? string.Empty : videos[videos.Count - 1].DownloadId;
                case "MeasureContentNaughtynessWeight":
                    return Catalogue.Words(Value(p, "text")).Count(w => catalogue.NaughtyWords.Contains(w, StringComparer.OrdinalIgnoreCase));
                case "Experiment":
                    experiments++;
                    Console.WriteLine("Experiment {0} of {1}, version {2}: {3}", p["ExperimentName"], p["UserUID"], p["AppVersion"],
                        string.Join(" ", Enumerable.Range(1, 9).Select(i => p["step" + i]).ToArray()));
                    return null;
                default:
                    throw new InvalidOperationException("Unknown operation " + operation);
            }
        }

        Account Authenticate(Dictionary<string, string> p)
        {
            Account account;
            if (accounts.TryGetValue(Value(p, "username"), out account) && account.Password == Value(p, "password"))
            {
                return account;
            }
            return null;
        }

        static string Value(Dictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value : string.Empty;
        }

        static int ActionType(string value)
        {
            int index = Array.IndexOf(ActionTypeNames, value);
            return index >= 0 ? index : int.Parse(value);
        }

        bool MigrateTempUser(string oldUsername, string newUsername)
        {
            Account account;
            if (!accounts.TryGetValue(oldUsername, out account) || accounts.ContainsKey(newUsername))
            {
                return false;
            }
            accounts.Remove(oldUsername);
            account.Name = newUsername;
            accounts.Add(newUsername, account);
            requests.Where(r => r.User == oldUsername).ToList().ForEach(r => r.User = newUsername);
            videos.Where(v => v.User == oldUsername).ToList().ForEach(v => v.User = newUsername);
            bookmarks.Where(b => b.User == oldUsername).ToList().ForEach(b => b.User = newUsername);
            if (raisedFlags.Remove(oldUsername))
            {
                raisedFlags.Add(newUsername);
            }
            return true;
        }

        int EnqueueDownloadUrlRequest(Dictionary<string, string> p)
        {
            if (Authenticate(p) == null)
            {
                return 0;
            }
            UrlRequest request = new UrlRequest
            {
                Id = requests.Count + 1,
                User = p["username"],
                Machine = Value(p, "machinename"),
                Url = p["url"],
                ActionType = ActionType(p["actionType"]),
                OutputType = Value(p, "outputType"),
                ScheduleBeginTime = DateTime.Parse(p["scheduleBeginTime"]).ToUniversalTime(),
                Status = "W"
            };
            requests.Add(request);
            raisedFlags.Add(request.User);
            return request.Id;
        }

        string DequeueDownloadUrlRequest(Dictionary<string, string> p)
        {
            if (Authenticate(p) == null)
            {
                return "2";
            }
            UrlRequest request = requests.FirstOrDefault(r => r.User == p["username"] && r.Status == "W" && r.ScheduleBeginTime <= DateTime.UtcNow);
            if (request == null)
            {
                raisedFlags.Remove(p["username"]);
                return null;
            }
            request.Status = "D";
            return new XElement("DownloadUrlRequest",
                new XElement("Id", request.Id),
                new XElement("Url", request.Url),
                new XElement("ActionType", request.ActionType),
                new XElement("OutputType", request.OutputType)).ToString(SaveOptions.DisableFormatting);
        }

        int BookmarkList(Dictionary<string, string> p)
        {
            if (Authenticate(p) == null)
            {
                return 0;
            }
            Bookmark bookmark = new Bookmark
            {
                Id = bookmarks.Count + 1,
                RequestId = int.Parse(p["downloadUrlRequestId"]),
                User = p["username"],
                DownloadType = int.Parse(p["downloadType"]),
                Name = Value(p, "downloadTypeName"),
                TypeId = Value(p, "downloadTypeId"),
                Thumbnail = Value(p, "thumbnailVideoIdUrl")
            };
            bookmarks.Add(bookmark);
            return bookmark.Id;
        }

        int EnqueueVideos(Dictionary<string, string> p, string status)
        {
            if (Authenticate(p) == null)
            {
                return 0;
            }
            string[] ids = Value(p, "comma_delimited_videoIds").Split(',');
            string[] titles = Value(p, "comma_delimited_videoTitles").Split(',');
            string[] categories = Value(p, "comma_delimited_videoCategories").Split(',');
            string[] keywords = Value(p, "comma_delimited_videoKeywords").Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0)
                {
                    continue;
                }
                videos.Add(new QueuedVideo
                {
                    Id = videos.Count + 1,
                    RequestId = int.Parse(p["downloadUrlRequestId"]),
                    User = p["username"],
                    DownloadId = ids[i].Split('|')[0],
                    Name = i < titles.Length ? titles[i] : string.Empty,
                    Category = i < categories.Length ? categories[i] : string.Empty,
                    Keywords = i < keywords.Length ? keywords[i] : string.Empty,
                    DownloadType = int.Parse(p["downloadType"]),
                    DownloadTypeName = Value(p, "downloadTypeName"),
                    DownloadTypeId = Value(p, "downloadTypeId"),
                    ActionType = p.ContainsKey("actionType") ? ActionType(p["actionType"]) : 0,
                    OutputType = Value(p, "outputType"),
                    ParentVideoId = int.Parse(p["parentVideoId"]),
                    Status = status
                });
            }
            return 1;
        }

        string DequeueDownloadVideo(Dictionary<string, string> p)
        {
            Account account = Authenticate(p);
            if (account == null)
            {
                return "2";
            }
            QueuedVideo video = videos.FirstOrDefault(v => v.User == account.Name && v.Status == "W");
            if (video == null)
            {
                return null;
            }
            video.Status = "D";
            List<QueuedVideo> group = videos.Where(v => v.RequestId == video.RequestId && v.ParentVideoId == video.ParentVideoId && v.User == video.User
                && v.Status != "Public" && v.Status != "Private").ToList();
            bool join = JoinActionTypes.Contains(video.ActionType);
            return new XElement("DownloadVideo",
                new XElement("Id", video.Id),
                new XElement("DownloadUrlRequestId", video.RequestId),
                new XElement("UserId", account.Id),
                new XElement("DownloadId", video.DownloadId),
                new XElement("DownloadName", new XCData(video.Name)),
                new XElement("DownloadType", video.DownloadType),
                new XElement("DownloadTypeName", new XCData(video.DownloadTypeName)),
                new XElement("DownloadTypeId", video.DownloadTypeId),
                new XElement("LastItemInGroup", join && group.Last() == video ? 1 : 0),
                new XElement("ActionType", video.ActionType),
                new XElement("OutputType", video.OutputType),
                new XElement("RemainingDownloads", videos.Count(v => v.User == account.Name && v.Status == "W")),
                new XElement("JoinDownloadIds", join ? group.Select(v => new XElement("JoinDownloadId", v.DownloadId)) : null)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The flag service's answer for a user: raised by an enqueued request or by f=1, lowered
        /// when the user's queue of requests is found empty.
        /// </summary>
        public bool DownloadRequestFlag(string user, bool raise)
        {
            lock (sync)
            {
                if (raise)
                {
                    raisedFlags.Add(user);
                }
                return raisedFlags.Contains(user);
            }
        }

        /// <summary>
        /// The queues as they are, for a person or a test to look at.
        /// </summary>
        public string StateXml()
        {
            lock (sync)
            {
                return new XElement("State",
                    accounts.Values.Select(a => new XElement("Account", new XAttribute("name", a.Name), new XAttribute("email", a.Email ?? string.Empty), new XAttribute("confirmed", a.Confirmed), new XAttribute("code", a.ConfirmationCode ?? string.Empty))),
                    requests.Select(r => new XElement("DownloadUrlRequest", new XAttribute("id", r.Id), new XAttribute("user", r.User), new XAttribute("url", r.Url),
                        new XAttribute("actionType", r.ActionType), new XAttribute("status", r.Status))),
                    bookmarks.Select(b => new XElement("Bookmark", new XAttribute("id", b.Id), new XAttribute("requestId", b.RequestId), new XAttribute("user", b.User),
                        new XAttribute("downloadType", b.DownloadType), new XAttribute("name", b.Name), new XAttribute("typeId", b.TypeId), new XAttribute("thumbnail", b.Thumbnail))),
                    videos.Select(v => new XElement("DownloadVideo", new XAttribute("id", v.Id), new XAttribute("requestId", v.RequestId), new XAttribute("user", v.User),
                        new XAttribute("downloadId", v.DownloadId), new XAttribute("name", v.Name), new XAttribute("status", v.Status))),
                    errors.Select(e => new XElement("Error", e)),
                    new XElement("Experiments", experiments)).ToString();
            }
        }
    }
}
