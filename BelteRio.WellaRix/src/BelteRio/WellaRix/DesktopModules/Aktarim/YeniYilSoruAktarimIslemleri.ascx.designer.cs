namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    public partial class YeniYilSoruAktarimIslemleri
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgretmenler;

        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox chkOgretmenSbSorulari;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar abSoruAktarimIslemleri;

        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox chkOgretmenOkulSbSorulari;
    }
}
