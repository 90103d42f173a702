namespace utdlib
{
    /// <summary>
    /// Each setter only forwards to the matching Utility method; how values are stored is decided
    /// there.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Set the download root folder.
        /// </summary>
        /// <param name="folderPath">
        /// local folder. must be an absolute path.
        /// </param>
        public static void SetMyDownloadRootFolder(string folderPath)
        {
            Utility.SetMyYouTubeParentFolder(folderPath);
        }

        public static void SetIsAppendVideoId(bool isAppendVideoId)
        {
            Utility.SetIsAppendVideoId(isAppendVideoId);
        }

        public static void SetIsHighQualityVideo(bool isHighQualityVideo)
        {
            Utility.SetIsHighQualityVideo(isHighQualityVideo);
        }
    }
}
