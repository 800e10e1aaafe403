namespace BelteRio.WellaRix.DesktopModules.Components

{

    public partial class FotografSecim

    {

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel MesajBLabel;

        protected global::System.Web.UI.WebControls.Image image;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel DosyaAdiBLabel;

        protected global::BelteRio.Web.ToolboxControls.Component.bUpload bUploadResim;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;

        protected global::BelteRio.Web.ToolboxControls.Component.bCustomValidator DosyaBCustomValidator;

        protected global::BelteRio.Web.ToolboxControls.Component.bCustomValidator KaydetBCustomValidator;

    }

}
