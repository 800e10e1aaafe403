using System;
using System.Web;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Base of the pages that host a module (DesktopDefault, bWindowLoader, Popup): on Init it
    /// loads the module(s) of the request's active tab (PortalSettings, built by Global from the
    /// tabid and tabIndex query values) into the pane that each names (ContentPane), found in the
    /// page, or in its master page when it has one. A user outside the tab's or the module's roles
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

        /// <summary>
        /// Context.Items key of PortalModuleControl.EnableServerSideViewState.
        /// </summary>
        internal const string SERVER_SIDE_VIEWSTATE = "EnableServerSideViewState";

        private PageStatePersister pageStatePersister;

        /// <summary>
        /// The session when a module asked for server-side view state before the state was first
        /// loaded or saved, else the page's hidden field; the choice holds for the request.
        /// </summary>
        protected override PageStatePersister PageStatePersister
        {
            get
            {
                if (pageStatePersister == null)
                    pageStatePersister = Context.Items[SERVER_SIDE_VIEWSTATE] != null ? new SessionPageStatePersister(this) : base.PageStatePersister;
                return pageStatePersister;
            }
        }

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
                Control pane = (this.Master != null ? (Control)this.Master : this).FindControl(moduleSettings.PaneName);
                pane.Controls.Add(this.LoadControl(moduleSettings.DesktopSrc));
            }

            base.OnInit(e);
        }
    }
}
