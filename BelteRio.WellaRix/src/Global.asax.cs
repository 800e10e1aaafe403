using System;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using BelteRio.GNL.Business;

namespace BelteRio.WellaRix
{
    /// <summary>
    /// The site's application class (Global.asax). Written from what the code leaves to it: the
    /// portal settings of each request, the connections it left open, the user's roles from the
    /// "portalroles" cookie that the login writes, and GetApplicationPath.
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// The site's path without a trailing "/": "" at the root, else e.g. "/Portal".
        /// </summary>
        public static string GetApplicationPath(HttpRequest request)
        {
            string path = request.ApplicationPath;
            if (path == "/")
                path = string.Empty;
            return path;
        }

        /// <summary>
        /// Puts the request's PortalSettings (from its tabid and tabIndex query values; 0 when
        /// missing) and the SiteConfiguration into Context.Items, where Redirect, the pages and
        /// PortalSecurity read them.
        /// </summary>
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            int tabIndex = 0;
            int tabId = 0;

            if (Request.QueryString["tabindex"] != null)
                tabIndex = Int32.Parse(Request.QueryString["tabindex"]);
            if (Request.QueryString["tabid"] != null)
                tabId = Int32.Parse(Request.QueryString["tabid"]);

            Context.Items.Add("PortalSettings", new PortalSettings(tabIndex, tabId));
            Context.Items.Add("SiteSettings", Configuration.GetSiteSettings());
        }

        /// <summary>
        /// Gives back to the pool the connections of the readers and connections that the request's
        /// code left open (DAL keeps them for the request).
        /// </summary>
        protected void Application_EndRequest(Object sender, EventArgs e)
        {
            BelteRio.GNL.Data.DAL.CloseRequestConnections(Context);
        }

        /// <summary>
        /// A signed-in user gets the roles that the login put, ";"-separated, in the user data of
        /// the "portalroles" ticket.
        /// </summary>
        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
            if (Request.IsAuthenticated && Request.Cookies["portalroles"] != null && Request.Cookies["portalroles"].Value != "")
            {
                FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(Request.Cookies["portalroles"].Value);
                string[] roles = ticket.UserData.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                Context.User = new GenericPrincipal(Context.User.Identity, roles);
            }
        }
    }
}
