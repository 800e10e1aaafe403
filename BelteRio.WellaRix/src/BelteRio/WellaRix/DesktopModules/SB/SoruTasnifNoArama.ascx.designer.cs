using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.SB
{
    public partial class SoruTasnifNoArama
    {
        protected bLegendLabel BLegendLabel2;
        protected bTextBox txtBilgisayarNo;
        protected bButton btnBilgisayarNoAra;
        protected bLegendLabel BLegendLabel1;
        protected bDropDownList ddlKullanimYeri;
        protected bDropDownList ddlUnite;
        protected bDropDownList ddlTest;
        protected bDropDownList ddlSoruNo;
        protected bButton btnTasnifNoAra;
        protected bLegendLabel BLegendLabel3;
        protected bTextBox txtSoruIcerik;
        protected bButton btnSoruIcerikAra;
        protected bGrid grdSorular;
        protected bActionBar abTasnifNoBilgisayarNoArama;
        protected HtmlGenericControl divSoru;
        protected bLinkButton lnkKapat;
        protected HtmlTableCell tdSoruMetni;
        protected Panel PanelCevapSiklariAltAlta;
        protected HtmlTableCell secenekNoTdAltAlta1;
        protected HtmlTableCell tdCevapAltAlta1;
        protected HtmlTableCell secenekNoTdAltAlta2;
        protected HtmlTableCell tdCevapAltAlta2;
        protected HtmlTableCell secenekNoTdAltAlta3;
        protected HtmlTableCell tdCevapAltAlta3;
        protected HtmlTableCell secenekNoTdAltAlta4;
        protected HtmlTableCell tdCevapAltAlta4;
        protected HtmlTableCell secenekNoTdAltAlta5;
        protected HtmlTableCell tdCevapAltAlta5;
        protected Panel PanelCevapSiklariIkili;
        protected HtmlTableCell secenekNoTdIkili1;
        protected HtmlTableCell tdCevapIkili1;
        protected HtmlTableCell secenekNoTdIkili2;
        protected HtmlTableCell tdCevapIkili2;
        protected HtmlTableCell secenekNoTdIkili3;
        protected HtmlTableCell tdCevapIkili3;
        protected HtmlTableCell secenekNoTdIkili4;
        protected HtmlTableCell tdCevapIkili4;
        protected HtmlTableCell secenekNoTdIkili5;
        protected HtmlTableCell tdCevapIkili5;
        protected Panel PanelCevapSiklariYanYana;
        protected HtmlTableCell secenekNoTdYanYana1;
        protected HtmlTableCell tdCevapYanYana1;
        protected HtmlTableCell secenekNoTdYanYana2;
        protected HtmlTableCell tdCevapYanYana2;
        protected HtmlTableCell secenekNoTdYanYana3;
        protected HtmlTableCell tdCevapYanYana3;
        protected HtmlTableCell secenekNoTdYanYana4;
        protected HtmlTableCell tdCevapYanYana4;
        protected HtmlTableCell secenekNoTdYanYana5;
        protected HtmlTableCell tdCevapYanYana5;
        protected Panel PanelCevapSiklariSutunlu;
        protected PlaceHolder sutunluPH;
        protected bLegendLabel lblSoruKazanimlari;
        protected Telerik.WebControls.RadAjaxManager RAM;
    }
}
