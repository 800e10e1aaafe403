using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A question's sources (Menu_SB_SoruKaynakcalariniSecme, DesktopModules/SB/SoruKaynakcalariniSecme.ascx),
    /// opened from the question entry as the teacher does: two new sources are added and ticked for
    /// the second of two questions of the teacher's own; the entry shows them with that question
    /// only. The new source's name is required.
    /// </summary>
    public class SoruKaynakcalariniSecmeTests
    {
        private const string Dugum = SoruGirisi.Kesirler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiKaynakEklenirSoruyaSecilir_AdiGerekir()
        {
            string birinci = "Kaynak " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Kaynak " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] kaynaklar = { "Kitap " + Guid.NewGuid().ToString("N").Substring(0, 8), "Dergi " + Guid.NewGuid().ToString("N").Substring(0, 8) };
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "btnKaynakEkle")));
                Assert.Contains("SoruID=" + sorular[1], pencere);
                string kaynak = site.Get(pencere);

                // Add, the name, Save: the source is listed.
                foreach (string ad in kaynaklar)
                {
                    kaynak = SiteClient.Read(site.Post(pencere, kaynak, new Dictionary<string, string>(), "bActionBarSoruKaynakcalari$__Add"));
                    kaynak = SiteClient.Read(site.Post(pencere, kaynak, new Dictionary<string, string> { { "bTextBox_Kaynakca_Adi", ad } }, "bActionBarKaynakcaKaydet$__Save"));
                    Assert.Contains(">" + ad + "<", kaynak);
                }

                // Both ticked, Save: the question's sources; the window closes and the entry refreshes.
                Dictionary<string, string> secim = kaynaklar.ToDictionary(ad => Isaret(kaynak, ad), ad => "on");
                string kayit = SiteClient.Read(site.Post(pencere, kaynak, secim, "bActionBarSoruKaynakcalari$__Save"));
                Assert.Contains("radCloseWindowForSoruKaynakcaGuncelle('" + sorular[1] + "');", kayit);
                Assert.Equal(kaynaklar.OrderBy(a => a), Secili(sorular[1]).OrderBy(a => a));
                Assert.Empty(Secili(sorular[0]));
                Assert.Contains(5, SoruGirisi.Asamalar(sorular[1]));

                // The entry shows them with the second question.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), site.Get(SoruGirisi.Modul(Dugum)), new Dictionary<string, string>(),
                    "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[1])));
                foreach (string ad in kaynaklar)
                    Assert.Contains(">" + ad + "<", sayfa);

                // A new source with no name: the page marks the name as required (the browser's check
                // keeps it from the server).
                kaynak = SiteClient.Read(site.Post(pencere, site.Get(pencere), new Dictionary<string, string>(), "bActionBarSoruKaynakcalari$__Add"));
                Assert.DoesNotMatch("id=\"[^\"]*bRequiredFieldValidator_KaynakcaAdi\"", kaynak);
                kaynak = SiteClient.Read(site.Post(pencere, kaynak, new Dictionary<string, string> { { "bTextBox_Kaynakca_Adi", "" } }, "bActionBarKaynakcaKaydet$__Save"));
                Assert.Matches("id=\"[^\"]*bRequiredFieldValidator_KaynakcaAdi\"", kaynak);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
                DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand("DELETE FROM SB_Kaynakcalar WHERE Aciklama IN (@a, @b) OR Aciklama = ''");
                SorularBLL.DAL.DALDatabase.AddInParameter(komut, "a", DbType.String, kaynaklar[0]);
                SorularBLL.DAL.DALDatabase.AddInParameter(komut, "b", DbType.String, kaynaklar[1]);
                SorularBLL.DAL.DALDatabase.ExecuteNonQuery(komut);
            }
        }

        /// <summary>The posted name of the tick box in the row of the source.</summary>
        private static string Isaret(string sayfa, string ad)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*>((?:(?!</tr>).)*>" + Regex.Escape(ad) + "<(?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            Assert.True(satir.Success, "no row for " + ad);
            return Regex.Match(satir.Groups[1].Value, "type=\"checkbox\"[^>]*name=\"([^\"]+)\"|name=\"([^\"]+)\"[^>]*type=\"checkbox\"").Groups.Cast<Group>().Skip(1).First(g => g.Success).Value;
        }

        private static IEnumerable<string> Secili(string soruID)
        {
            return new SorularBLL().FindSoruKaynakcalari(soruID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["isSelected"]) == -1).Select(r => r["Aciklama"].ToString());
        }
    }
}
