/*
 * Declares an empty Profile type with no members or behavior.
 */
#region


#endregion

namespace Almevik.YouTube.Lib.User
{
    public class Profile
    {}
}
