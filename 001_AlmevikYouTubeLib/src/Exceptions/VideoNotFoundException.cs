/*
 * Defines an exception whose message always starts with one fixed text. The overloads append a
 * caller's detail after " - " and can also wrap an inner exception.
 */
#region

using System;

#endregion

namespace Almevik.YouTube.Lib.Exceptions
{
    public class VideoNotFoundException : ApplicationException
    {
        #region Constants

        private const string message = "Video Removed by YouTube or Temporary Unavailable.";

        #endregion

        #region  Constructors

        public VideoNotFoundException()
            : base(message)
        {
        }

        /// <summary>
        /// An auxMessage of "gone" yields the fixed text followed by " - gone".
        /// </summary>
        public VideoNotFoundException(string auxMessage)
            : base(string.Format("{0} - {1}", message, auxMessage))
        {
        }

        public VideoNotFoundException(string auxMessage, Exception inner)
            : base(string.Format("{0} - {1}", message, auxMessage), inner)
        {
        }

        #endregion
    }
}
