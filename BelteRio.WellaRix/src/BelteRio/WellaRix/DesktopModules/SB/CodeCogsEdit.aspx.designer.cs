namespace BelteRio.WellaRix.DesktopModules.SB
{
    public partial class CodeCogsEdit
    {
        protected global::System.Web.UI.WebControls.HiddenField hiddenFieldEditorName;

        protected global::System.Web.UI.WebControls.HiddenField eqMLHidden;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar abCodeCogsEdit;
    }
}
