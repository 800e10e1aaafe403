namespace BelteRio.WellaRix.INSTALL
{
    public partial class NewInstall
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected LisansKurumBilgileri lKurumBilgileriIO;

        protected LisansKurumBilgileri lKurumBilgileriLise;
    }
}
