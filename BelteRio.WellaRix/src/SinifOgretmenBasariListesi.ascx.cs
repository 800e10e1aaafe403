/*
 * User control whose Page_Load is empty, adding no server-side behaviour.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class DesktopModules_Reports_OD_SinifOgretmenBasariListesi : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
