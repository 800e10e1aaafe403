public partial class Component_Addresser
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel AdresBLabel;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox AdresTextBox;
    protected BelteRio.Web.ToolboxControls.Component.bLabel PostaKoduBLabel;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox PostaKoduTextBox;
    protected BelteRio.Web.ToolboxControls.Component.bLabel BLabel1;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bdropdownlist_Il;
    protected BelteRio.Web.ToolboxControls.Component.bLabel BLabel2;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bdropdownlist_Ilce;
    protected BelteRio.Web.ToolboxControls.Component.bLabel SemtBLabel;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox SemtTextBox;
    protected System.Web.UI.HtmlControls.HtmlTableRow IrtibatRow;
    protected BelteRio.Web.ToolboxControls.Component.bLabel IrtibatLabel;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox IrtibatBCheckBox;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox AdresIDTextBox;
}
