public partial class DesktopModules_KA_IliskilendirmeArama
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblAramaAciklama;
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblAnahtarKelime;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox bTxtAra;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bChkAgacSol;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bChkAgacSag;
    protected BelteRio.Web.ToolboxControls.Component.bButton bBtnAra;
    protected BelteRio.Web.ToolboxControls.Component.bButton bBtnIptal;
    protected BelteRio.Web.ToolboxControls.Component.bLiteral bLitArama;
    protected BelteRio.Web.ToolboxControls.Component.bCustomValidator bCvArama;
    protected BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRfvTxtKelime;
}
