using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.Web.ToolboxControls.Component;

public partial class UserControls_KazanimIliskilendirme
{
    protected Panel Panel1;
    protected bTabStript dhTabs;
    protected Panel grdPanel;
    protected bLabel bLabelDersAdi;
    protected bDropDownList ddlDersler;
    protected bLabel bLabel1;
    protected bTextBox txtAranacakKelime;
    protected bButton btnAra;
    protected bLoadingPanel loadingPanelIslem;
    protected HtmlGenericControl divIslem;
    protected HtmlTable pnlIslem;
    protected bLabel lblKazanimKodu;
    protected bLabel lblKazanim;
    protected bLabel lblBeceri;
    protected bTextBox txtKazanimKodu;
    protected bTextBox txtKazanim;
    protected bRequiredFieldValidator rfvKazanim;
    protected bTextBox txtBeceri;
    protected bActionBar actionBarIslem;
    protected bGrid grdKazanim;
    protected bActionBar actionBarKazanim;
}
