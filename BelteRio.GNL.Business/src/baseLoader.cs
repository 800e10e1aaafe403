using System;
using System.Web;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Base of the pages that host a module (DesktopDefault, bWindowLoader, Popup): on Init it
    /// loads the module(s) of the request's active tab (PortalSettings, built by Global from the
    /// tabid and tabIndex query values) into the pane that each names (ContentPane), found in the
    /// page or in the content of its master page. A user outside the tab's or the module's roles
    /// is sent to the access denied page.
    /// </summary>
    public class baseLoader : Page
    {
        /// <summary>
        /// The title (a "Menu" resource key) of the loaded module.
        /// </summary>
        protected string pageTitle = string.Empty;

        /// <summary>
        /// Compress the response (HttpCompressor) when the "enableGZIPCompression" app setting is
        /// "true".
        /// </summary>
        protected bool enableGZIPCompression = System.Configuration.ConfigurationManager.AppSettings["enableGZIPCompression"] == "true";

        protected override void OnInit(EventArgs e)
        {
            PortalSettings portalSettings = (PortalSettings)HttpContext.Current.Items["PortalSettings"];

            if (!PortalSecurity.IsInRoles(portalSettings.ActiveTab.AuthorizedRoles))
                Response.Redirect("~/Admin/AccessDenied.aspx", true);

            foreach (ModuleSettings moduleSettings in portalSettings.ActiveTab.Modules)
            {
                if (!PortalSecurity.IsInRoles(moduleSettings.VisibleRoles))
                    Response.Redirect("~/Admin/AccessDenied.aspx", true);

                pageTitle = moduleSettings.ModuleTitle;
                Control pane = FindPane(this, moduleSettings.PaneName);
                pane.Controls.Add(this.LoadControl(moduleSettings.DesktopSrc));
            }

            base.OnInit(e);
        }

        /// <summary>
        /// The control with the pane's ID under parent, looked up through the naming containers
        /// (a master page's content place holders are ones).
        /// </summary>
        private Control FindPane(Control parent, string paneName)
        {
            Control pane = parent.FindControl(paneName);
            for (int i = 0; pane == null && i < parent.Controls.Count; i++)
                pane = FindPane(parent.Controls[i], paneName);
            return pane;
        }
    }
}
