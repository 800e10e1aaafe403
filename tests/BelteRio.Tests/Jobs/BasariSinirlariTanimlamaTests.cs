using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using BelteRio.GNL.Enumeration;
using BelteRio.YNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The school's success bands (Menu_Yonlendirme_BasariSinirlariTanimlama,
    /// DesktopModules/Yonlendirme/BasariSinirlariTanimlama.ascx) through the running site, as the seeded
    /// administrator: the grid offers the general bands (db/624_basarisinirlari.sql), two labels are
    /// changed and Save stores the five bands as the school's own; a start that is no number stops the
    /// save with the error text and keeps the bands as they were. The XML-fed bands page
    /// (DesktopModules/Yonlendirme/BasariAraliklari.ascx, BasariAraliklari.xml) lists its bands.
    /// </summary>
    public class BasariSinirlariTanimlamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=11";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void BasariSinirlari_KaydedilirSayiOlmayanBaslangicGeriAlinir()
        {
            string zayif = "Z" + Guid.NewGuid().ToString("N").Substring(0, 8), iyi = "I" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            try
            {
                Assert.Contains("value=\"Geçmez\"", sayfa);
                Assert.Contains("value=\"Pekiyi\"", sayfa);

                string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { Alan(sayfa, 0, "Aciklama"), zayif }, { Alan(sayfa, 3, "Aciklama"), iyi }
                }, "bActionBar$__Save"));
                Assert.Contains("BasariSinirlariTanimlama_Save", sonuc);

                List<DataRow> bantlar = Bantlar();
                Assert.Equal(5, bantlar.Count);
                Assert.Equal(zayif, bantlar[0]["Aciklama"]);
                Assert.Equal(44.99m, Convert.ToDecimal(bantlar[0]["Bitis"]));
                Assert.Equal(iyi, bantlar[3]["Aciklama"]);
                Assert.Equal("Pekiyi", bantlar[4]["Aciklama"]);

                // The first row's change is saved in the transaction before the third row's start
                // fails to convert: the label shows the error and nothing is kept.
                string hata = SiteClient.Read(site.Post(Modul, sonuc, new Dictionary<string, string>
                {
                    { Alan(sonuc, 0, "Aciklama"), "Değişmez" }, { Alan(sonuc, 2, "Baslangic"), "elli" }
                }, "bActionBar$__Save"));
                Assert.Contains("Input string was not in a correct format.", hata);
                Assert.Equal(zayif, Bantlar()[0]["Aciklama"]);
            }
            finally
            {
                foreach (DataRow bant in Bantlar())
                    new OkulBasariYuzdesiAraliklariBLL().Delete(bant["OkulBasariYuzdesiAraliklariID"].ToString());
            }
        }

        [Fact]
        public void BasariAraliklari_ListelenirGeriAnaSayfayaDoner()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            const string araliklar = "DesktopDefault.aspx?tabid=7&tabindex=12";
            string sayfa = site.Get(araliklar);
            Assert.Contains(">45</td><td>54.99</td><td>Geçer<", sayfa);
            System.Net.Http.HttpResponseMessage geri = site.Post(araliklar, sayfa, new Dictionary<string, string>(), "abBasariAraliklari$__Back");
            Assert.Contains("tabid=1&tabIndex=1", geri.RequestMessage.RequestUri.Query);
        }

        /// <summary>The posted name of the text box <paramref name="id"/> in the grid's row <paramref name="satir"/>.</summary>
        private static string Alan(string sayfa, int satir, string id)
        {
            return System.Text.RegularExpressions.Regex.Matches(sayfa, "name=\"([^\"]*\\$C2\\$[^\"]*\\$" + id + ")\"")[satir].Groups[1].Value;
        }

        /// <summary>The school's own bands in the year, lowest first.</summary>
        private static List<DataRow> Bantlar()
        {
            return new OkulBasariYuzdesiAraliklariBLL().Find(OkulID, EgitimYillari._2011).Tables[0].Rows.Cast<DataRow>()
                .Where(r => r["OkulBasariYuzdesiAraliklariID"] != DBNull.Value).ToList();
        }
    }
}
