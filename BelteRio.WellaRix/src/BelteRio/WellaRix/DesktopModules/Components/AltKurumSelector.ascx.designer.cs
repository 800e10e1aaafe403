namespace BelteRio.WellaRix.DesktopModules.Components
{
    public partial class AltKurumSelector
    {
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox;
        protected System.Web.UI.HtmlControls.HtmlTableCell trIlce;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBoxIlce;
        protected System.Web.UI.HtmlControls.HtmlTableCell trOkulGurubu;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBoxOkulGrubu;
        protected System.Web.UI.HtmlControls.HtmlTableCell trDevletOzel;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList bdropdownListDevletOzel;
        protected BelteRio.Web.ToolboxControls.Component.bTreeView TV;
    }
}
