namespace BelteRio.WellaRix
{
    public partial class KurumSecimi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblGenelBilgiler;

        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdKurumlar;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar abKurumSecimi;
    }
}
