using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Showing a programme (Menu_OgretimProgramlari, DesktopModules/KA/OgretimProgramiGosterme.ascx)
    /// through the running site: the curriculum tab's first module opens for a teacher with the
    /// programme panel, its tree and its close button; its code fills nothing (an empty Page_Load).
    /// </summary>
    public class OgretimProgramiGostermeTests
    {
        [Fact]
        public void ProgramPaneliAcilir()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");

            string sayfa = site.Get("DesktopDefault.aspx?tabid=8&tabindex=0");
            Assert.Matches("<div[^>]*id=\"[^\"]*bPnlPlanGoster\"", sayfa);
            Assert.Matches("<div[^>]*id=\"[^\"]*rTreeViewPlanGoster\"", sayfa);
            Assert.Matches("<input[^>]*name=\"[^\"]*bBtnKapat\"", sayfa);
        }
    }
}
