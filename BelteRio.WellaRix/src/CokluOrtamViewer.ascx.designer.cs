public partial class DesktopModules_SB_CokluOrtamViewer
{
    protected global::System.Web.UI.WebControls.Panel pnlViewer;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblTxtAdi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblIzlenme;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblTxtIzlenme;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblOysayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblTxtOySayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblOyVer;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton img1;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton img2;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton img3;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton img4;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton img5;
    protected global::BelteRio.Web.ToolboxControls.Component.bHyperLink hlYorumYaz;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtYorum;
    protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lbkBtnYorumGonder;
    protected global::System.Web.UI.WebControls.Repeater rptYorumlar;
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
    protected global::Telerik.WebControls.RadAjaxManager RAM;
    protected global::System.Web.UI.WebControls.HiddenField hdnStar1;
    protected global::System.Web.UI.WebControls.HiddenField hdnStar2;
    protected global::System.Web.UI.WebControls.HiddenField hdnStar3;
    protected global::System.Web.UI.WebControls.HiddenField hdnStar4;
    protected global::System.Web.UI.WebControls.HiddenField hdnStar5;
    protected global::System.Web.UI.WebControls.HiddenField hdnCikis;
}
