using System;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Base of the site's plain pages that work for the signed-in user (KurumSecimi, bottom,
    /// FotografSecim). Written from its callers: only currentUser.
    /// </summary>
    public class MainPage : Page
    {
        /// <summary>
        /// The signed-in user: the session's CurrentUser, or, when the session has none, the one
        /// rebuilt from the CookieUser cookie and kept in the session from then on (null when
        /// there is no cookie either).
        /// </summary>
        public CurrentUser currentUser
        {
            get
            {
                if (Session[CurrentUser.SESSION_KEY] == null)
                    Session[CurrentUser.SESSION_KEY] = CurrentUser.LoadSessionFromCookie(this);
                return (CurrentUser)Session[CurrentUser.SESSION_KEY];
            }
        }
    }
}
