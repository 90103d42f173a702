/*
 * Holds the shared enums and constant values the library uses: download and publish action kinds,
 * query, privacy, output-format, download and safety choices, and string and number constants for
 * web pages, registry lookup, email text, window titles, helper program names and timing. Three
 * URL fields are built once at type initialization from the domain constant with string.Format, so
 * they are static fields rather than const. IRemoting declares a single call that returns a bool.
 */
using System;
using System.Linq;

namespace utdlib
{
    /// <summary>
    /// Only Regular and Join carry explicit values, and each later member takes the previous value
    /// plus one, so PublishPublic is 2 and DownloadOnlyWithJoin is 9. Reordering members changes
    /// these numbers for anything that stores or compares them as integers.
    /// </summary>
    public enum ActionType
    {
        Regular = 0, Join = 1, PublishPublic, PublishPrivate,
        DownloadAndPublishPublic, DownloadAndPublishPrivate,
        DownloadOnly,
        DownloadAndPublishWithJoinPublic,
        DownloadAndPublishWithJoinPrivate,
        DownloadOnlyWithJoin
    }

    /// <summary>
    /// Members are numbered from 0 in declaration order, so User is 0 and None is 6, unlike
    /// DownloadType, where None is -1.
    /// </summary>
    public enum QueryKeyType { User, Playlist, Group, Favorite, Quicklist, SingleVideos, None }

    //Everyone, Friends, Me
    public enum WhoCanSeePrivacyType { Everyone, Friends, Me }

    /// <summary>
    /// wmv is fixed at 0 and the rest count up by one in declaration order, so ipod is 5, mp3 is
    /// 10, flv 11 and xvid 12.
    /// </summary>
    public enum OutputType {

        wmv = 0,

        avi,

        mp4,

        mov,

        mpg,

        ipod,

        zune,

        psp,

        nokia770,

        nokia800,

        mp3,
        flv,

        xvid

    }

    /// <summary>
    /// None is -1, so SingleVideos starts at 0, then Favorite 1, Playlist 2, User 3 and Group 4.
    /// </summary>
    public enum DownloadType { None = -1, SingleVideos, Favorite, Playlist, User, Group }
    public enum ContentSafetyLevel { Safe, Moderate, Restricted }

    public class Constants
    {
        public const string ProgrammableWebAppDomain = "www.ZendaLia.com";

		/// <summary>
		/// string.Format runs when the type is initialized, so a change to ProgrammableWebAppDomain
		/// reaches all three addresses.
		/// </summary>
		public static string MyTubeUrl = string.Format("http://{0}/user/", ProgrammableWebAppDomain);
        public static string ManageDownloadUrl = string.Format("http://{0}/Login.aspx?showyta=1", ProgrammableWebAppDomain);
        public static string ForgotPasswordUrl = string.Format("http://{0}/ForgetPassword.aspx", ProgrammableWebAppDomain);

        /// <summary>
        /// Subkey name that RegistryWrapper opens under HKLM\SOFTWARE before it opens Settings.
        /// </summary>
        public const string RegistryApplicationRootKey = "Almevik.com";
        public const string WebSite = "Almevik.com";
        public const int NumOfRetries = 3;
        public const string NoReplyEmail = "noreply@Almevik.com";
        public const string HTMLEmailFooter = "Service provided by <a href='http://www.Almevik.com/download.html'>1-Click YouTubeAssistant</a>";

        public const string ConfirmationEmailSubject = "Registration Confirmation from 1-Click YouTubeAssistant";
        public const string ConfirmationEmailBodyHeader = "Welcome to Almevik.com. <br/><br/>";
        /// <summary>
        /// Placeholders {0} and {1} each appear twice, in the link target and in its visible text,
        /// so one string.Format call with two arguments fills both.
        /// </summary>
        public const string ConfirmationEmailBodyContent = "Please click the confirmation link below to complete your registration:<br/><br/> <a href='http://www.ZendaLia.com/Confirmation.aspx?un={0}&cc={1}'>http://www.ZendaLia.com/Confirmation.aspx?un={0}&cc={1}</a><br/><br/><br/>";
        public const string ConfirmationEmailBodyFooter = "Service provided by <a href='http://www.Almevik.com/download.html'>1-Click YouTubeAssistant</a>";

        // forget password email
        public const string ForgetPasswordEmailSubject = "Forget Password from 1-Click YouTube Downloader";
        public const string ForgetPasswordEmailBodyHeader = "Welcome to Almevik.com. <br/><br/>";
        /// <summary>
        /// {0} takes the new password.
        /// </summary>
        public const string ForgetPasswordEmailBodyContent = "Your New Password is: {0} <br/><br/>";
        public const string ForgetPasswordEmailBodyFooter = "Service provided by <a href='http://www.Almevik.com/download.html'>1-Click YouTubeAssistant</a>";

        public const string AppTitle = "1-Click YouTube";
        public const string youTubeBrowserTitle = "1-Click YouTubeAssistant - ";
        public const string YouTubeDownloadManagerTitle = "1-Click YouTubeDownloader from Almevik.com";

        public const string HomePage = "http://www.Almevik.com";
        public const string EmailForumSupport = "almevik@googlegroups.com";
        public const string EmailDirectSupport = "support@Almevik.com";

        public const string TutorialVideosMainPage = "http://www.Almevik.com/download.html#videos";

        public const string AccountInfoTitle = "My Account at Almevik.com";
        public const string LoginTitle = "Welcome to Almevik.com";
        public const string Copyright = "Copyright © 2008 Almevik.com";

        public const string AutoUpdateConfigURL = "http://www.Almevik.com/download/YouTubeBatchDownloader/AutoUpdate/UpdateVersion.xml";

        /// <summary>
        /// Format string with two placeholders, filled into the un and url query values.
        /// </summary>
        public const string BrowserUrlHistory = "http://www.Almevik.com/url.aspx?un={0}&url={1}";

        public const string AssemblyVersion = "2.3.4.0";
        public const string AssemblyFileVersion = "2.3.4.0";

        // root file name for utdman-2.1.9.0.zip, utd-2.1.9.0.zip, JoinVideos-2.1.9.0.zip,
        // for the base class implementation        
        public const string AppUtdmanFilename = "utdman";
        public const string AppUtdFilename = "utd";
        public const string AppJoinVideosFilename = "JoinVideos";
        public const string AppGetPageVideoIds = "GetPageVideoIds";
        public const string AppFFmpeg = "ffmpeg";
        public const string AppYouTubeBatchDownloader = "YouTubeBatchDownloader";
        public const string AppWebBrowser = "wb";

        // for the index download implementation
        public const string IndexFolder = "Index";

        /// <summary>
        /// Takes three arguments in order: gravatar_id, size and default.
        /// </summary>
        public const string GravatarUrlFormatString = "http://www.gravatar.com/avatar.php?gravatar_id={0}&size={1}&default={2}";
        public const int IdenticonSize = 30;

        public const int YouTubeQueryThresholdWarningInMs = 15000;

        // request help url
        public const string GoogleAppEngineDownloadRequestFlagUrl = "http://download-requests.example/";

        public const int EnqueueDownloadVideosChunkSize = 100;

        public const int BackgroundTaskSeedTime = 5000;

        /// <summary>
        /// 0xA100 lies in the WM_APP range (0x8000 to 0xBFFF) that Windows sets aside for
        /// application-defined window messages.
        /// </summary>
        public const Int32 DEQUEUEDOWNLOADURLREQUEST_WND_MESSAGE = 0xA100;

    }

    public interface IRemoting
    {
        bool DequeueDownloadUrlRequest();
    }

}
