using System;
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
    /// Curriculum models (Menu_ModelBilgisi, DesktopModules/KA/ModelEkleme.ascx) through the running
    /// site, as the administrator uses it: add a level, put levels into the model's chain, press
    /// Tamam (PRC_KA_ModelDuzey_Find / _Save / _Get, PRC_KA_ModelDetay_FindWithModelID / _Save_Xml,
    /// PRC_KA_OgretimProgrami_FindByModelID).
    /// </summary>
    public class ModelEklemeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=13";

        private readonly SiteClient site = new SiteClient();

        public ModelEklemeTests()
        {
            site.SignIn();
        }

        [Fact]
        public void DuzeyleriyleModelTanimlanir()
        {
            string unite = "Ünite " + Guid.NewGuid().ToString("N").Substring(0, 8);

            // A new level: type its name, press the add-level button; the level list shows it.
            string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>
            {
                { "txtDuzeyEkle", unite }, { "btnYeniDuzeyEkle", "Ekle" }
            }));
            string uniteID = Secenek(sayfa, unite), kazanimID = Secenek(sayfa, "Kazanım");

            // The chain: pick the new level, then the outcome level, each moved into the model.
            sayfa = Ekle(sayfa, uniteID);
            sayfa = Ekle(sayfa, kazanimID);
            Assert.Contains(unite, WebUtility.HtmlDecode(Regex.Match(sayfa, "<div[^>]*rTreeViewYeniModelDuzeyleri.*?</div>", RegexOptions.Singleline).Value));

            // Tamam saves the model: its levels in order, and the model list offers it.
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bBtnTamam", "Tamam" } }));
            List<DataRow> satirlar = ModelDetaylariBLL.FindAllModels().Tables[0].Rows.Cast<DataRow>().ToList();
            DataRow ilk = satirlar.Single(r => r["DuzeyID"].ToString() == uniteID);
            List<DataRow> model = satirlar.Where(r => r["ModelID"].ToString() == ilk["ModelID"].ToString()).OrderBy(r => Convert.ToInt32(r["Sira"])).ToList();
            Assert.Equal(new[] { uniteID, kazanimID }, model.Select(r => r["DuzeyID"].ToString()).ToArray());
            Assert.Matches("<option[^>]*value=\"" + ilk["ModelID"] + "\"[^>]*>" + Regex.Escape(unite + " -> Kazanım") + "</option>", WebUtility.HtmlDecode(sayfa));
            Assert.Contains("geriyeDon('" + ilk["ModelID"] + "')", sayfa);
        }

        [Fact]
        public void SonDuzeyKazanimDegilseKaydedilmez()
        {
            string konu = "Konu " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>
            {
                { "txtDuzeyEkle", konu }, { "btnYeniDuzeyEkle", "Ekle" }
            }));
            string konuID = Secenek(sayfa, konu);

            // A chain ending in a topic: Tamam warns (ModelEkleme_SonDuzeyKazanim) and saves nothing.
            sayfa = Read(site.Post(Modul, Ekle(sayfa, konuID), new Dictionary<string, string> { { "bBtnTamam", "Tamam" } }));
            Assert.Contains("ModelEkleme_SonDuzeyKazanim", sayfa);
            Assert.DoesNotContain(ModelDetaylariBLL.FindAllModels().Tables[0].Rows.Cast<DataRow>(), r => r["DuzeyID"].ToString() == konuID);
        }

        /// <summary>Picks a level in the list and presses the move-into-the-model image button.</summary>
        private string Ekle(string sayfa, string duzeyID)
        {
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ltbDuzeyler", duzeyID } }, "ibtnModeleEkle"));
        }

        /// <summary>The value of the level list's option that shows <paramref name="metin"/>.</summary>
        private static string Secenek(string sayfa, string metin)
        {
            string liste = Regex.Match(sayfa, "<select[^>]*ltbDuzeyler\".*?</select>", RegexOptions.Singleline).Value;
            Match m = Regex.Matches(liste, "<option[^>]*value=\"([^\"]+)\">([^<]*)</option>").Cast<Match>()
                .FirstOrDefault(o => WebUtility.HtmlDecode(o.Groups[2].Value) == metin);
            Assert.True(m != null, "the level list does not show " + metin);
            return m.Groups[1].Value;
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
