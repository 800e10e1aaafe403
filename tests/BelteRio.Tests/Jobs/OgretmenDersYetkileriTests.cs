using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A teacher's course permissions (the DersYetkileri panel of Menu_OgretmenTanimlari,
    /// DesktopModules/SB/Ogretmenler.ascx) through the running site, as the administrator: click the
    /// seeded teacher's row, tick two school courses, Save; they are granted
    /// (SB_OgretmenDersYetkileri) and show ticked when the teacher is opened again; untick one, Save:
    /// it is taken back.
    /// </summary>
    public class OgretmenDersYetkileriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=8";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        /// <summary>The seeded teacher "ogretmen" of the school (db/33_sinav.sql).</summary>
        private const string OkulOgretmenID = "c3300000-0004-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public OgretmenDersYetkileriTests()
        {
            site.SignIn();
        }

        [Fact]
        public void OgretmeneIkiDersYetkisiVerilirListelenirBiriAlinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = "Fizik " + ek, kimya = "Kimya " + ek;
            string fizikOkulDersi = OkulDersi(fizik), kimyaOkulDersi = OkulDersi(kimya);
            try
            {
                string sayfa = OgretmeniAc(site.Get(Modul));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { KutuAdi(sayfa, fizik), "on" }, { KutuAdi(sayfa, kimya), "on" }
                }, "actionBarOgretmenDersYetkileri$__Save"));
                Assert.Contains("alert('Ogretmenler_KayitBasarili');", sayfa);
                Assert.True(Yetkili(fizikOkulDersi));
                Assert.True(Yetkili(kimyaOkulDersi));

                // Opened again, the teacher's two courses show ticked.
                sayfa = OgretmeniAc(site.Get(Modul));
                Assert.Contains("checked=\"checked\"", Kutu(sayfa, fizik));
                Assert.Contains("checked=\"checked\"", Kutu(sayfa, kimya));

                // Kimya unticked (its box is not posted), Save: only Fizik stays granted.
                sayfa = sayfa.Replace(Kutu(sayfa, kimya), Kutu(sayfa, kimya).Replace("checked=\"checked\"", ""));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarOgretmenDersYetkileri$__Save"));
                Assert.True(Yetkili(fizikOkulDersi));
                Assert.False(Yetkili(kimyaOkulDersi));
                sayfa = OgretmeniAc(site.Get(Modul));
                Assert.DoesNotContain("checked=\"checked\"", Kutu(sayfa, kimya));
            }
            finally
            {
                Sil(fizikOkulDersi);
                Sil(kimyaOkulDersi);
            }
        }

        [Fact]
        public void OgretmenSecilmedenKaydetYetkiVermez()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizikOkulDersi = OkulDersi("Fizik " + ek);
            try
            {
                // Save with no teacher's row clicked: no course is listed, nothing is granted.
                string sayfa = site.Get(Modul);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarOgretmenDersYetkileri$__Save"));
                Assert.DoesNotContain(">Fizik " + ek + "<", sayfa);
                Assert.False(Yetkili(fizikOkulDersi));
            }
            finally
            {
                Sil(fizikOkulDersi);
            }
        }

        /// <summary>Clicks the seeded teacher's row: the course permissions panel lists the school's courses.</summary>
        private string OgretmeniAc(string sayfa)
        {
            MatchCollection satirlar = Regex.Matches(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>((?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            Match satir = satirlar.Cast<Match>().First(m => m.Value.Contains(">ogretmen<"));
            string grid = SiteClient.FieldName(sayfa, "OGR");
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { grid, satir.Groups[1].Value }, { "divOgretmenDersYetkileriHF", "1" }
            }, grid, "RowClick:" + satir.Groups[1].Value));
        }

        /// <summary>The check box of the course's row in the permissions grid.</summary>
        private static string Kutu(string sayfa, string dersAdi)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*>(?:(?!</tr>).)*>" + Regex.Escape(dersAdi) + "<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(satir.Success, "the permissions grid has no row for " + dersAdi);
            return Regex.Match(satir.Value, "<input[^>]*type=\"checkbox\"[^>]*>").Value;
        }

        private static string KutuAdi(string sayfa, string dersAdi)
        {
            return Regex.Match(Kutu(sayfa, dersAdi), "name=\"([^\"]+)\"").Groups[1].Value;
        }

        /// <summary>A course of the test's own, given to the school (the catalogue's and the school courses' Save).</summary>
        private static string OkulDersi(string dersAdi)
        {
            string dersID = new DersBLL(string.Empty, dersAdi, string.Empty, "T" + dersAdi.Substring(dersAdi.Length - 8)).Save();
            return new OkulDersleriBLL(string.Empty, OkulID, dersID).Save();
        }

        private static bool Yetkili(string okulDersID)
        {
            return OgretmenDersYetkileriBLL.Find(OkulOgretmenID).Tables[0].Rows.Cast<DataRow>()
                .Any(r => r["OkulDersID"].ToString() == okulDersID && r["OgretmenDersYetkiID"] != DBNull.Value);
        }

        private static void Sil(string okulDersID)
        {
            new OgretmenDersYetkileriBLL { OkulOgretmenID = OkulOgretmenID, OkulDersID = okulDersID }.Delete();
            OkulDersleriBLL okulDersi = new OkulDersleriBLL();
            okulDersi.Get(okulDersID);
            new OkulDersleriBLL().Delete(okulDersID);
            new DersBLL().Delete(okulDersi.DersID);
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
