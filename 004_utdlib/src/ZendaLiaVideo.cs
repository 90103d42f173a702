/*
 * Carries one video download record: who requested it, what to fetch, how to process it, its
 * status and retry count, where the request came from, and its links to a download request and a
 * parent video. It is a plain property bag with no logic.
 */
using System;

namespace utdlib
{
    /// <summary>
    /// Serializable lets instances pass through .NET runtime serialization, which stores their
    /// fields, anonymousUser included.
    /// </summary>
    [Serializable()]
	public class ZendaLiaVideo
	{
		public int Id
        {
            get;
            set;
        }

        public Guid UserId
        {
            get;
            set;
        }

        /// <summary>
        /// Null when the record is not tied to a download URL request.
        /// </summary>
        public Nullable<int> DownloadUrlRequestId 
        {
            get;
            set;
        }

        // e.g. QRJxlbDAg_k
        public string DownloadId 
        {
            get;
            set;
        }

        public string DownloadName  
        {
            get;
            set;
        }

        // e.g. 10
        public int DownloadType  
        {
            get;
            set;
        }
        
        // e.g. user
        public string DownloadTypeName  
        {
            get;
            set;
        }

        public string DownloadTypeId  
        {
            get;
            set;
        }

        public bool LastItemInGroup
        {
            get;
            set;
        }
        
        public int ActionType  
        {
            get;
            set;
        }

        public string OutputType
        {
            get;
            set;
        }

        public int Retry
        {
            get;
            set;
        }

        public string Status
        {
            get;
            set;
        }

        public DateTime DateTime  
        {
            get;
            set;
        }

        public string Ip
        {
            get;
            set;
        }

        public string CountryCode
        {
            get;
            set;
        }

        public int Weight  
        {
            get;
            set;
        }

        /// <summary>
        /// Null for a video without a parent record.
        /// </summary>
        public Nullable<int> ParentVideoId 
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public string Keywords
        {
            get;
            set;
        }
        /// <summary>
        /// The only field declared by hand; AnonymousUser reads and writes it with no extra logic.
        /// </summary>
        private bool anonymousUser;

        public bool AnonymousUser
        {
            get
            {
                return anonymousUser;

            }
            set
            {
                anonymousUser = value;
            }

        }
	}
}
