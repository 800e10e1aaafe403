/*
 * Code-behind for a standalone page holding one form; its load handler runs no logic, so the
 * output comes wholly from the page markup.
 */
#region Using Directives

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Enumeration;

#endregion Using Directives

public partial class DesktopModules_SB_SoruGirisi : Page
{
    #region Events

    protected void Page_Load(Object sender, EventArgs e)
    {
    }

    #endregion Events
}
