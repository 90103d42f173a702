/*
 * Wraps calls on one shared web-service client so that callers get a plain value instead of an
 * exception. Nearly every wrapper first tries to set the client's proxy from
 * Utility.GetProxyWithCredential, ignores any failure there, and then calls the matching remote
 * method. The simple lookups try once and fall back to a fixed default. The account calls retry
 * once after a fixed pause, and the download-queue and publishing calls retry with growing pauses.
 * When the retries run out, most wrappers report the failure through ReportError and return a
 * sentinel such as false, -1 or "-1".
 */
namespace wswlib {
    using System;
    using wswlib.almevik.asp.net.webservice;
    using utdlib;
    using System.Web;
    using System.Windows.Forms;
    using ActionType = utdlib.ActionType;
    using DownloadType = utdlib.DownloadType;

    /// <summary>
    /// Holds no instance state of its own. Every instance uses the one static client below, so
    /// creating several wrappers does not create several clients.
    /// </summary>
    public class AlmevikWSWrapper {
        /// <summary>
        /// Pause in milliseconds before the single retry in CreateUser and the boolean account
        /// wrappers. The queue wrappers use their own growing pauses instead.
        /// </summary>
        const int DELAY = 3000;

        /// <summary>
        /// Shared by every instance and every call. Each wrapper overwrites its Proxy before
        /// calling, so if a call's own proxy lookup throws, the proxy left by the previous call
        /// stays in effect.
        /// </summary>
        private static MainService almevikWS = new MainService();

        #region WebMethodWrappers

        public AlmevikWSWrapper() {
        }

        /// <summary>
        /// Sends one record of experiment steps. The proxy lookup and the remote call are each
        /// tried once, and any failure is dropped, so the caller never learns whether the record
        /// arrived.
        /// </summary>
        public void Experiment(Guid UserUID, string ExperimentName, string AppVersion, bool step1, bool step2, bool step3, bool step4, bool step5, bool step6, bool step7, bool step8, bool step9) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                almevikWS.Experiment(UserUID, ExperimentName, AppVersion, step1, step2, step3, step4, step5, step6, step7, step8, step9);
            } catch (Exception) { }
        }

        /// <summary>
        /// Tried once. 0 stands for any failure, so a caller cannot tell a failed call from a real
        /// remote result of 0.
        /// </summary>
        public int MktME() {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.MktME();
            } catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// Returns String.Empty when the call throws, because s keeps its initial value. A null
        /// returned by the service is passed through unchanged.
        /// </summary>
        public string MktVID() {
            string s = String.Empty;
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                s = almevikWS.MktVID();
            } catch (Exception) { }
            return s;
        }

        /// <summary>
        /// Tried once. Any exception turns into a weight of 1000, so a caller comparing against a
        /// threshold sees an unreachable service as that fixed weight.
        /// </summary>
        public int MeasureContentNaughtynessWeight(string text) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.MeasureContentNaughtynessWeight(text);
            } catch (Exception) { }
            return 1000;
        }

        /// <summary>
        /// ReportErrorAsync starts the request without waiting for it, and every failure, including
        /// the username lookup, is swallowed. No proxy is set here, so the report goes through
        /// whatever proxy the last wrapper call left on the shared client.
        /// </summary>
        public void ReportError(string message) {
            try {
                string un = String.Empty;
                try {
                    // If the lookup throws, un stays empty and the message is sent with a bare
                    // leading dot, as ".message".
                    un = Utility.GetUsername();
                } catch (Exception) { }
                almevikWS.ReportErrorAsync(String.Format("{0}.{1}", un, message));
            } catch (Exception) { }
        }

        /// <summary>
        /// Tries once; on an exception it waits DELAY and tries once more. A null result is not
        /// retried. It is reported through the client's synchronous ReportError instead, without
        /// the username prefix that this class's ReportError adds. If both attempts throw, the
        /// method returns null, so callers must treat null as failure and read error.
        /// </summary>
        public string CreateUser(string username, string password, string email, out string error) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            try {
                string retval = almevikWS.CreateUser(username, password, email, out error);
                // This report runs inside the same try as the first call. An exception from it
                // therefore also sends control to the catch, which calls CreateUser a second time.
                if (retval == null) {
                    almevikWS.ReportError(String.Format("CreateUser Failed: un:{0}. returns null", username));
                }
                return retval;
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    string retval = almevikWS.CreateUser(username, password, email, out error);
                    if (retval == null) {
                        almevikWS.ReportError(String.Format("CreateUser Failed: un:{0}. returns null", username));
                    }
                    return retval;
                } catch (Exception e) {
                    // The out parameter must be assigned before returning, and the failed call
                    // cannot be relied on to have set it. So the exception text is written here,
                    // and the same text is reported.
                    error = e.Message;
                    ReportError(String.Format("CreateUser Exception: un:{0} err:{1}", username, error));
                    return null;
                }
            }
        }

        /// <summary>
        /// Two attempts, DELAY apart. After the second exception the failure is reported and false
        /// is returned, so false covers both a false answer from the service and a failure to reach
        /// it. The boolean wrappers below through ChangePassword follow the same shape.
        /// </summary>
        public Boolean Login(string username, string password) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.Login(username, password);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.Login(username, password);
                } catch (Exception e) {
                    ReportError(String.Format("Login Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        public Boolean IsCodeConfirmed(string username) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.IsCodeConfirmed(username);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.IsCodeConfirmed(username);
                } catch (Exception e) {
                    ReportError(String.Format("IsCodeConfirmed Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        public Boolean ConfirmCode(string username, string confirmationCode) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.ConfirmCode(username, confirmationCode);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.ConfirmCode(username, confirmationCode);
                } catch (Exception e) {
                    ReportError(String.Format("ConfirmCode Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        public Boolean MigrateTempUser(string oldUsername, string newUsername) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.MigrateTempUser(oldUsername, newUsername);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.MigrateTempUser(oldUsername, newUsername);
                } catch (Exception e) {
                    ReportError(String.Format("MigrateTempUser Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Here false reads as "not available", so while the service is unreachable every name
        /// looks taken.
        /// </summary>
        public Boolean IsUsernameAvailable(string username) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.IsUsernameAvailable(username);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.IsUsernameAvailable(username);
                } catch (Exception e) {
                    ReportError(String.Format("IsUsernameAvailable Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        public Boolean EmailConfirmationForWinApp(string username, string password, string toEmailAddress) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.EmailConfirmationForWinApp(username, password, toEmailAddress);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.EmailConfirmationForWinApp(username, password, toEmailAddress);
                } catch (Exception e) {
                    ReportError(String.Format("EmailConfirmationForWinApp Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        public Boolean ChangePassword(string username, string oldPassword, string newPassword) {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.ChangePassword(username, oldPassword, newPassword);
            } catch (Exception) {
                try {
                    System.Threading.Thread.Sleep(DELAY);
                    return almevikWS.ChangePassword(username, oldPassword, newPassword);
                } catch (Exception e) {
                    ReportError(String.Format("ChangePassword Failed. Exception: {0}", e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Tried once. Whenever the call throws, 60 is returned as the interval.
        /// </summary>
        public int GetPingDownloadRequestFlagIntervalMin() {
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }
            try {
                return almevikWS.GetPingDownloadRequestFlagIntervalMin();
            } catch (Exception) { }
            return 60;
        }

        /// <summary>
        /// Makes two attempts and sleeps 2^i seconds before each: 1 s before the first and 2 s
        /// before the second, so even a successful call waits at least 1 s. This is the only
        /// wrapper that also shows a modal error box after the report, which blocks the calling
        /// thread until the user closes it.
        /// </summary>
        public int EnqueueDownloadUrlRequest3(string machinename, string username, string password, string url, ActionType actionType, String outputType, DateTime scheduleBeginTime) {
            // A placeholder so that the variable is definitely assigned. If the loop ends without
            // returning, every attempt threw, so the variable then holds the last exception.
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 2; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(2, i) * 1000);
                try {
                    // The cast keeps the numeric value. The library ActionType and the service's
                    // ActionType (0 to 9) must therefore give each member the same number.
                    return almevikWS.EnqueueDownloadUrlRequest3(machinename, username, password, url, (almevik.asp.net.webservice.ActionType)actionType, outputType, scheduleBeginTime);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            // The reported text includes the exception message. The dialog below leaves the
            // message out and shows only the method name and the contact note.
            String error = String.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "EnqueueDownloadUrlRequest3", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            MessageBox.Show(String.Format("Network problem {0}. Please try again later. If problem persists, please email to {1}", "EnqueueDownloadUrlRequest3", "support@helpdesk.example"), "Network problem.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return -1;
        }

        /// <summary>
        /// Makes five attempts and sleeps 3^i seconds before each: 1, 3, 9, 27 and 81 s. A call
        /// that never succeeds blocks for about 121 s, plus the time of the failed requests, before
        /// returning the string "-1". The proxy is set once, before the loop, and the later
        /// wrappers except DequeueDownloadVideo4 use the same schedule and setup.
        /// </summary>
        public string DequeueDownloadUrlRequest3(string machinename, string username, string password) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.DequeueDownloadUrlRequest3(machinename, username, password);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "DequeueDownloadUrlRequest3", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return "-1";
        }

        /// <summary>
        /// Returns -1 only after all five attempts threw, so any other value came from the service.
        /// </summary>
        public int UpdateDownloadUrlRequestStatus2(string username, string password, int requestId, String status) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.UpdateDownloadUrlRequestStatus2(username, password, requestId, status);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "UpdateDownloadUrlRequestStatus2", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }


        /// <summary>
        /// downloadType is passed as its integer value, because the remote call takes an int here
        /// rather than an enum.
        /// </summary>
        public int BookmarkList2(int downloadUrlRequestId, string username, string password, DownloadType downloadType, string downloadTypeName, string downloadTypeId, string thumbnailVideoIdUrl) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.BookmarkList2(downloadUrlRequestId, username, password, (int)downloadType, downloadTypeName, downloadTypeId, thumbnailVideoIdUrl);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "BookmarkList2", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }

        /// <summary>
        /// The comma_delimited arguments go through as single strings. This wrapper neither splits
        /// them nor checks that the lists have equal lengths.
        /// </summary>
        public int PublishPublicVideos3(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, DownloadType downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.PublishPublicVideos3(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, (int)downloadType, downloadTypeName, downloadTypeId, parentVideoId);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "PublishPublicVideos3", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }

        /// <summary>
        /// Matches PublishPublicVideos3 except for the remote method called, including the
        /// five-attempt schedule and -1 on failure.
        /// </summary>
        public int PublishPrivateVideos3(int downloadUrlRequestId, string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, DownloadType downloadType, string downloadTypeName, string downloadTypeId, int parentVideoId) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.PublishPrivateVideos3(downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, (int)downloadType, downloadTypeName, downloadTypeId, parentVideoId);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "PublishPrivateVideos3", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }

        /// <summary>
        /// Uses both conversions: downloadType goes as an int, and actionType is cast to the
        /// service enum by number.
        /// </summary>
        public int EnqueueDownloadVideos4(string machinename, int downloadUrlRequestId,
            string username, string password, string comma_delimited_videoIds, string comma_delimited_videoTitles, string comma_delimited_videoCategories, string comma_delimited_videoKeywords, DownloadType downloadType, string downloadTypeName, string downloadTypeId, ActionType actionType, string outputType, int parentVideoId) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.EnqueueDownloadVideos4(machinename, downloadUrlRequestId, username, password, comma_delimited_videoIds, comma_delimited_videoTitles, comma_delimited_videoCategories, comma_delimited_videoKeywords, (int)downloadType, downloadTypeName, downloadTypeId, (almevik.asp.net.webservice.ActionType)actionType, outputType, parentVideoId);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "EnqueueDownloadVideos4", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }

        /// <summary>
        /// Unlike the other queue wrappers, this one fetches the proxy again before every attempt.
        /// A proxy failure does not stop the attempt; its message is kept in ex1 for that round.
        /// </summary>
        public String DequeueDownloadVideo4(string machinename, string username, string password) {
            Exception eexception = null;
            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                string ex1 = String.Empty;
                try {
                    almevikWS.Proxy = Utility.GetProxyWithCredential();
                } catch (Exception e) { ex1 = e.Message; }
                try {
                    return almevikWS.DequeueDownloadVideo4(machinename, username, password);
                } catch (Exception e) {
                    // Wraps the call's exception with the same round's proxy error text, which is
                    // empty if the proxy was set, and keeps the original as the inner exception.
                    // Only the last round's wrapper survives the loop.
                    eexception = new Exception(String.Format("{0} - Proxy Exception: {1}", e.Message, ex1), e);
                }
            }

            // The loop only falls through after five failures, each of which assigns eexception,
            // so this check always passes when reached.
            if (eexception != null) {
                String error = String.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "DequeueDownloadVideo4", eexception.Message, "support@helpdesk.example");
                ReportError(error);
            }
            return "-1";
        }

        /// <summary>
        /// Uses the same 1 to 81 s five-attempt schedule as UpdateDownloadUrlRequestStatus2. -1 is
        /// returned only after every attempt threw.
        /// </summary>
        public int UpdateDownloadVideoStatus2(string username, string password, int id, String status) {
            Exception eexception = new Exception("");
            try {
                almevikWS.Proxy = Utility.GetProxyWithCredential();
            } catch (Exception) { }

            for (int i = 0; i < 5; i++) {
                System.Threading.Thread.Sleep((int)Math.Pow(3, i) * 1000);
                try {
                    return almevikWS.UpdateDownloadVideoStatus2(username, password, id, status);
                } catch (Exception e) {
                    eexception = e;
                }
            }

            String error = string.Format("Network problem {0} {1}. Please try again later. If problem persists, please email to {2}", "UpdateDownloadVideoStatus2", eexception.Message, "support@helpdesk.example");
            ReportError(error);
            return -1;
        }

        #endregion
    }
}
