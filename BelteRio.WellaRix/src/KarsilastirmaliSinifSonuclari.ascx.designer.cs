public partial class DesktopModules_Reports_OD_KarsilastirmaliSinifSonuclari
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSinifSelector;
    protected global::DesktopModules_Reports_OD_SinifSelector SinifSelector;
    protected global::BelteRio.Web.ToolboxControls.Component.bRadioButton bRadioButton2;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel1;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton_TestBazindaBasariListesi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel2;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel5;
    protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox chkTestBazindaBasariA4;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel5;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton2;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel6;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel3;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel2;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox bTextBox_Baraj;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton1;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel blegendLabel4;
}
