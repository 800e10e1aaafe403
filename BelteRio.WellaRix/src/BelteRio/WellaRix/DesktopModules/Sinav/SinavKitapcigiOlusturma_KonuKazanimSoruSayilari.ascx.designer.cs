namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavKitapcigiOlusturma_KonuKazanimSoruSayilari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid gKn;

        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnKaydet;

        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentID;

        protected global::System.Web.UI.WebControls.HiddenField hdnLastSoruSay;

        protected global::System.Web.UI.WebControls.HiddenField hdnLastKalanSoruSay;
    }
}
