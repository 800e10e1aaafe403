namespace BelteRio.WellaRix.DesktopModules.Reports.Izleme
{
    public partial class KazanimAnalizleriEkran
    {
        protected System.Web.UI.WebControls.HiddenField sinavURL;
        protected System.Web.UI.WebControls.HiddenField hdnSubPrint;
        protected System.Web.UI.WebControls.HiddenField hdnblinkPrepare;
        protected System.Web.UI.WebControls.HiddenField hdnblinkPrint;
        protected BelteRio.Web.ToolboxControls.Component.bLabel bLabelOkulAdi;
        protected BelteRio.Web.ToolboxControls.Component.bTabStript RadTabStrip1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSinav;
        protected BelteRio.Web.ToolboxControls.Component.bRadioButtonList bRadioButtonList_BasariSirasi;
        protected BelteRio.Web.ToolboxControls.Component.bLabel bLabelSinavTuru;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Sinavlar;
        protected BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButtonPrintPage;
        protected BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButtonPrint;
        protected BelteRio.Web.ToolboxControls.Component.bGrid C2;
        protected BelteRio.Web.ToolboxControls.Component.bGrid CD;
        protected System.Web.UI.HtmlControls.HtmlTable TableKurum;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGraphics;
        protected BelteRio.Web.ToolboxControls.Component.bGrid CK;
        protected BelteRio.Web.ToolboxControls.Component.bPanel bPanelGraphics;
        protected System.Web.UI.HtmlControls.HtmlTable TableSinif;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdSinifKurum;
        protected BelteRio.Web.ToolboxControls.Component.bGrid CS;
        protected BelteRio.Web.ToolboxControls.Component.bPanel bPanelSinif;
        protected BelteRio.WellaRix.DesktopModules.Ogrenci.OgrenciIzlemeDers OgrenciIzlemeDers;
    }
}
