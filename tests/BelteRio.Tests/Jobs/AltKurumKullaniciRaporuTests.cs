using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The sub-institutions' user report (Menu_AltKurumKullaniciRaporu, DesktopModules/Reports/Sabit/AltKurumKullaniciRaporu.ascx
    /// with the sub-institution picker Components/AltKurumSelector.ascx) through the running site,
    /// as the administrator: the picker's tree lists the schools of two new sub-institutions
    /// (PRC_GNL_Kurumlar_FindForKurumSelector); both ticked, admins only: the report window gets
    /// /BelteRio.SNV.Reports/KullanimRaporu_KullanicilarAltKurumlarRpt with the two schools in its
    /// XML. With nothing ticked the report gets an empty list.
    /// </summary>
    public class AltKurumKullaniciRaporuTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=9";

        [Fact]
        public void SecilenAltKurumlarinRaporuAlinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod1 = BagliOkullarTests.YeniKod(), kod2 = kod1 + 1;
            try
            {
                SiteClient site = new SiteClient();
                site.SignIn();
                BagliOkullarTests.AltKurumTanimla(site, "Alt Kurum A " + ek, kod1);
                BagliOkullarTests.AltKurumTanimla(site, "Alt Kurum B " + ek, kod2);
                string okul1 = OkulID(kod1), okul2 = OkulID(kod2);

                string sayfa = site.Get(Modul);
                Assert.Contains(kod1 + " - Alt Kurum A " + ek, sayfa);
                string rapor = Rapor(site, sayfa, new Dictionary<string, string>
                {
                    { "TV$cb", Kutu(sayfa, okul1) + "\0" + Kutu(sayfa, okul2) }, { "bcheckBoxSadeceAdmin", "on" }
                });
                Assert.Matches("<th>xml</th><td>[^<]*OkulID=&quot;" + okul1 + "&quot;[^<]*OkulID=&quot;" + okul2 + "&quot;", rapor);
                Assert.Contains("<th>isOnlyAdmin</th><td>1</td>", rapor);
                Assert.Contains("<th>NewPageEachIlce</th><td>0</td>", rapor);

                // Nothing ticked: the picker hands on an empty list.
                Assert.Contains("<th>xml</th><td></td>", Rapor(site, site.Get(Modul), new Dictionary<string, string>()));
            }
            finally
            {
                BagliOkullarTests.Sil(kod1);
                BagliOkullarTests.Sil(kod2);
            }
        }

        private static string OkulID(long kod)
        {
            return OkulBLL.Find_ByKurumID(KurumBLL.FindByAlriniaKodu(kod).KurumID).Tables[0].Rows[0]["OkulID"].ToString();
        }

        /// <summary>The tree box (its node's path) of the school.</summary>
        private static string Kutu(string sayfa, string okulID)
        {
            Match kutu = Regex.Match(sayfa, "<input type=\"checkbox\" name=\"[^\"]*TV\\$cb\" value=\"([^\"]+)\"[^>]*data-value=\"" + okulID + "\"");
            Assert.True(kutu.Success, "the picker does not list " + okulID);
            return kutu.Groups[1].Value;
        }

        private static string Rapor(SiteClient site, string sayfa, Dictionary<string, string> alanlar)
        {
            string sonuc = BagliOkullarTests.Read(site.Post(Modul, sayfa, alanlar, "bButton1"));
            Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            string rapor = site.Get(pencere.Groups[1].Value.TrimStart('/'));
            Assert.Contains("<caption>/BelteRio.SNV.Reports/KullanimRaporu_KullanicilarAltKurumlarRpt</caption>", rapor);
            return rapor;
        }
    }
}
