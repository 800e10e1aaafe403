using System.Collections.Generic;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teachers' question statistics for a date range (Menu_OgretmenTarihIstatistikleri,
    /// DesktopModules/Reports/SB/OgretmenTarihIstatistik.ascx) through the running site, as the
    /// administrator: both dates start at today; two dates of the user's own reach the report with
    /// the school's name in its header.
    /// </summary>
    public class OgretmenTarihIstatistikTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=19";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenTarihAraligiRaporaGider()
        {
            site.SignIn();
            string sayfa = site.Get(Modul);
            Assert.Matches("name=\"[^\"]*\\$bDateTimePicker_ilkTarih\" value=\"" + System.DateTime.Now.ToString("yyyy-MM-dd") + "\"", sayfa);

            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "bDateTimePicker_ilkTarih", "2012-02-01" }, { "BDateAndTimePicker_SonTarih", "2012-06-15T17:30" }
            }));
            Assert.Equal("/BelteRio.SB.Reports/OgretmenTarihIstatistikleri", SoruIstatistikleriTests.Rapor(site, Modul, sayfa, "actionBar$__Worksheet",
                "IlkTarih", "2/1/2012 12:00:00 AM", "SonTarih", "6/15/2012 5:30:00 PM",
                "ReportHeader", "Belterio Deneme İlköğretim Okulu\nOgretmenTarihIstatistik_Rpt_Baslik"));
        }
    }
}
