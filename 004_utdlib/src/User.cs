/*
 * Pairs a user name, empty by default, with a provider key that starts as a new random GUID for
 * each instance.
 */
#region using directives

using System;

#endregion

namespace utdlib
{
    public class User
    {
        private Guid providerUserKey = Guid.NewGuid();

        public Guid ProviderUserKey { get { return providerUserKey; } set { providerUserKey = value; } }

        private string username = string.Empty;

        public string Username { get { return username; } set { username = value; } }
    }
}
