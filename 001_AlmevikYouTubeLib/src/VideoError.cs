/*
 * Represents an error as a Video. VideoTitle carries the message, and the other display properties
 * return empty strings or zero.
 */
#region


#endregion

namespace Almevik.YouTube.Lib
{
    public class VideoError : Video
    {
        #region  Constructors

        /// <summary>
        /// Relies on Video having an accessible parameterless constructor, which runs before the
        /// message is stored.
        /// </summary>
        public VideoError(string message)
        {
            this.message = message;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// These members are declared with new, not override. They apply only when the object is
        /// used through a VideoError reference; through a Video reference, the base properties are
        /// read instead.
        /// </summary>
        public new string VideoTitle
        {
            get
            {
                return message;
            }
        }

        public new string VideoThumbnailUrl
        {
            get
            {
                return string.Empty;
            }
        }
        public new string Description
        {
            get
            {
                return string.Empty;
            }
        }
        public new string Published
        {
            get
            {
                return string.Empty;
            }
        }
        public new string Author
        {
            get
            {
                return string.Empty;
            }
        }
        public new string NumberOfViews
        {
            get
            {
                return string.Empty;
            }
        }
        public new int NumberOfComments
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region Member Variables

        private string message;

        #endregion
    }
}
