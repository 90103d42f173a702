/*
 * Tells whether a given name matches the ASP.NET membership user of the current web request.
 */
using System.Web;
using System.Web.Security;

namespace utdlib
{
    public class MembershipHelper
    {
        /// <summary>
        /// Returns null when the request has no principal; otherwise Membership.GetUser() resolves
        /// the user of the current request.
        /// </summary>
        private static MembershipUser GetLoggedInUser()
        {
            if (HttpContext.Current.User != null)
            {
                return Membership.GetUser();
            }
            
            return null;
        }

        public static bool IsSameAsLoggedInUser(string username)
        {
            MembershipUser loggedInUser = GetLoggedInUser();

            if (loggedInUser == null)
            {
                return false;
            }

            // Both sides are trimmed and compared case-insensitively, so a logged-in "Admin1 "
            // matches "admin1". The username argument must not be null, because it is trimmed.
            if (string.Compare(loggedInUser.UserName.Trim(), username.Trim(), true) == 0)
            {
                return true;
            }

            return false;
        }
    }
}
