// Stand-in for a user record of the server's database: the web user (as the client gets it) and
// the password that the server checks at login. The password never leaves the server.
using System;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed class ServerAccount
    {
        public ServerAccount(WebUser user, string password)
        {
            if (user == null)
                throw new ArgumentNullException("user");
            User = user;
            Password = password ?? string.Empty;
        }

        public WebUser User { get; private set; }

        public string Password { get; set; }

        /// <summary>
        /// Whether the account may log in at the time: not deleted, and inside its validity
        /// window when it has one (TimeValidityLimitation; the client only shows the window, the
        /// server enforces it). A bad payer may log in: the client locks its workspace.
        /// </summary>
        public bool MayLogIn(DateTime utcNow)
        {
            if (User.IsDeleted)
                return false;
            if (User.TimeValidityLimitation)
                return utcNow >= User.TimeValidityLimitationBegin.ToUniversalTime() && utcNow <= User.TimeValidityLimitationEnd.ToUniversalTime();
            return true;
        }
    }
}
