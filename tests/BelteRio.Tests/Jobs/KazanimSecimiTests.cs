using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The outcome window of the programme entry (Menu_KazanimSecimi, DesktopModules/KA/KazanimSecimi.ascx,
    /// KazanimIliskilendirme.aspx.cs) through the running site, as the seeded teacher opens it for a
    /// programme's item (the course pool, the item's outcome and hours): the course's outcomes at the
    /// grade with the item's outcome chosen and its hours; a search; a new outcome saved and edited;
    /// an outcome the programme uses is kept with the list of its uses, an unused one is deleted.
    /// Edit, Delete and Select with no outcome chosen ask for one on the page.
    /// </summary>
    public class KazanimSecimiTests
    {
        private const string Pencere = "bWindowLoader.aspx?tabid=8&tabindex=13";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KazanimSecilirAranirEklenirDuzenlenirSilinir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                string url = Pencere + "&dhid=" + ornek.DersHavuzuID + "&kid=" + ornek.KazanimIDleri[0] + "&isg=1&sr=3.5";
                string sayfa = site.Get(url);
                Assert.Matches("<tr[^>]*class=\"[^\"]*SelectedRow[^\"]*\"[^>]*>(?:(?!</tr>).)*>" + ornek.KazanimIDleri[0] + "<", sayfa.Replace("\n", " "));
                Assert.Contains(ornek.KazanimIDleri[1], sayfa);
                Assert.Equal("3,5", Kutu(sayfa, "txtSure"));
                Assert.Contains("if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ alert('KazanimSecimi_LutfenKazanimSeciniz'); return false;}", WebUtility.HtmlDecode(sayfa));

                // A search by a word of the first outcome lists only it.
                sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "txtAranacakKelime", "toplar " + ornek.Ek } }, "btnAra"));
                Assert.Contains(ornek.KazanimIDleri[0], sayfa);
                Assert.DoesNotContain(ornek.KazanimIDleri[1], sayfa);

                // New: a third outcome of the course at the grade.
                sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string>(), "actionBar$__New"));
                sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string>
                {
                    { "txtKazanimKodu", "Y" + ornek.Ek }, { "txtKazanim", "Ondalıkları toplar " + ornek.Ek }, { "txtBeceri", "Toplama" }
                }, "btnKaydet"));
                DataRow yeni = Kazanimlar(ornek).Single(r => r["KazanimKodu"].ToString() == "Y" + ornek.Ek);
                string yeniID = yeni["KazanimID"].ToString();
                try
                {
                    Assert.Equal("Toplama", yeni["KazanilanBeceri"]);

                    // Edit: the new one picked; its texts are shown, and a new text saved.
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "grdKazanimlar", Sira(sayfa, yeniID) } }, "actionBar$__Edit"));
                    Assert.Equal("Y" + ornek.Ek, Kutu(sayfa, "txtKazanimKodu"));
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "txtKazanim", "Ondalıkları hızla toplar " + ornek.Ek } }, "btnKaydet"));
                    Assert.Equal("Ondalıkları hızla toplar " + ornek.Ek, Kazanimlar(ornek).Single(r => r["KazanimID"].ToString() == yeniID)["KazanimAciklama"]);

                    // The first outcome, in the programme, is not deleted: the page lists its use.
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "grdKazanimlar", Sira(sayfa, ornek.KazanimIDleri[0]) } }, "actionBar$__Delete"));
                    Assert.Contains("alert('KazanimIliskilendirme_DeleteMSG\\n\\n-> KazanimIliskilendirme_OgretimProgrami-2011-Matematik-" + ornek.KazanimAdlari[0] + "');", sayfa);
                    Assert.Contains(Kazanimlar(ornek), r => r["KazanimID"].ToString() == ornek.KazanimIDleri[0]);

                    // The new one, unused, is.
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "grdKazanimlar", Sira(sayfa, yeniID) } }, "actionBar$__Delete"));
                    Assert.DoesNotContain(Kazanimlar(ornek), r => r["KazanimID"].ToString() == yeniID);
                    Assert.DoesNotContain(yeniID, sayfa);
                }
                finally
                {
                    if (Kazanimlar(ornek).Any(r => r["KazanimID"].ToString() == yeniID))
                        KazanimlarBLL.Delete(yeniID);
                }
            }
        }

        /// <summary>
        /// One outcome edited, then another whose skill cell is empty: the skill box is empty, and
        /// the save leaves the second outcome without a skill.
        /// </summary>
        [Fact]
        public void BosHucreliKazanimDuzenlenince_OncekininMetniGelmez()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi(false))
            {
                site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                string url = Pencere + "&dhid=" + ornek.DersHavuzuID + "&kid=" + ornek.KazanimIDleri[0] + "&isg=1";
                string sayfa = site.Get(url);
                sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string>(), "actionBar$__New"));
                sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string>
                {
                    { "txtKazanimKodu", "Y" + ornek.Ek }, { "txtKazanim", "Ondalıkları toplar " + ornek.Ek }, { "txtBeceri", "Toplama" }
                }, "btnKaydet"));
                string yeniID = Kazanimlar(ornek).Single(r => r["KazanimKodu"].ToString() == "Y" + ornek.Ek)["KazanimID"].ToString();
                try
                {
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "grdKazanimlar", Sira(sayfa, yeniID) } }, "actionBar$__Edit"));
                    Assert.Equal("Toplama", Alan(sayfa, "txtBeceri"));

                    // The second of the example has no skill: its box is empty, and so is its saved skill.
                    sayfa = Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "grdKazanimlar", Sira(sayfa, ornek.KazanimIDleri[1]) } }, "actionBar$__Edit"));
                    Assert.Equal("K" + ornek.Ek, Kutu(sayfa, "txtKazanimKodu"));
                    Assert.Equal("", Alan(sayfa, "txtBeceri"));
                    Oku(site.Post(url, sayfa, new Dictionary<string, string> { { "txtKazanim", "Kesirleri çıkarır " + ornek.Ek } }, "btnKaydet"));
                    DataRow ikinci = Kazanimlar(ornek).Single(r => r["KazanimID"].ToString() == ornek.KazanimIDleri[1]);
                    Assert.Equal("Kesirleri çıkarır " + ornek.Ek, ikinci["KazanimAciklama"]);
                    // (Mono writes a multi-line box's text after a line break and a tab, which the form posts back.)
                    Assert.Equal("", ikinci["KazanilanBeceri"].ToString().Trim());
                }
                finally
                {
                    KazanimlarBLL.Delete(yeniID);
                }
            }
        }

        /// <summary>The text of the page's multi-line box.</summary>
        private static string Alan(string sayfa, string kutu)
        {
            Match alan = Regex.Match(sayfa, "<textarea[^>]*name=\"[^\"]*\\$" + kutu + "\"[^>]*>\\s*([^<]*)</textarea>");
            Assert.True(alan.Success, "the page has no box " + kutu);
            return WebUtility.HtmlDecode(alan.Groups[1].Value);
        }

        /// <summary>The value of the page's text box.</summary>
        private static string Kutu(string sayfa, string kutu)
        {
            return Regex.Match(Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + kutu + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>The grid row (its index) that holds the outcome.</summary>
        private static string Sira(string sayfa, string kazanimID)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>" + kazanimID + "<", RegexOptions.Singleline);
            Assert.True(satir.Success, "the grid does not list " + kazanimID);
            return satir.Groups[1].Value;
        }

        private static DataRow[] Kazanimlar(OgretimProgramiOrnegi ornek)
        {
            return KazanimlarBLL.Find(OgretimProgramiOrnegi.Matematik, (BelteRio.GNL.Enumeration.Seviyeler)ornek.Seviye).Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        private static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            return OgretimProgramiOrnegi.Oku(yanit);
        }
    }
}
