/*
 * Portal module control with an empty Page_Load; any behavior comes from its markup or its
 * PortalModuleControl base.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;

public partial class OgrenciOgretimProgramlari : BelteRio.GNL.Business.PortalModuleControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
