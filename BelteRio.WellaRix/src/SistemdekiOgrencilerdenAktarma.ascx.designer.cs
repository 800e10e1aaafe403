using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Sinav_SistemdekiOgrencilerdenAktarma
{
    protected bLegendLabel lLblOgrenciAktarma;

    protected HtmlTable mainTable;

    protected bLabel BLabel1;

    protected bDropDownList BDropDownList_Okul;

    protected bLabel lblSeviye;

    protected bDropDownList ddlSeviye;

    protected bLabel lblSinif;

    protected bDropDownList ddlSinif;

    protected Panel pnlOgrenciler;

    protected bActionBar actionBar;
}
