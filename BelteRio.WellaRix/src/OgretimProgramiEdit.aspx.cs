/*
 * Hosts a module control inside this page. On every request, postbacks included, it loads the
 * control at ~/DesktopModules/KA/ plus the EditURL result and adds it to phModells. Re-adding it
 * on each request is what dynamically loaded controls need for their events and ViewState to work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.Enumeration;

using BelteRio.Web.ToolboxControls.Component;

using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;
using BelteRio.YNL.Business;
using BelteRio.SB.Enumeration;
using BelteRio.KA.Business;
using BelteRio.KA.Data;

public partial class OgretimProgramiEdit : PageBase
{
    private PortalModuleControl PortalModuleControl = null;
    protected PlaceHolder phModells;

    #region PAGE_LOAD
    protected void Page_Load(object sender, EventArgs e)
    {
        PortalModuleControl = (PortalModuleControl)this.LoadControl("~/DesktopModules/KA/" + EditURL("//", "", false));
        phModells.Controls.Add(PortalModuleControl);
    }
    #endregion
}
