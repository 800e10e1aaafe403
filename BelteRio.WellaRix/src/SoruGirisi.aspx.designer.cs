using System.Web.UI.HtmlControls;

public partial class DesktopModules_SB_SoruGirisi
{
    protected HtmlForm form1;
}
