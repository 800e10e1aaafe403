using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "choose which teachers may see / change the exam" (Menu_SinavYonetimi_SinaviGorebilecekOgretmenler,
    /// DesktopModules/SinaviGorebilecekOgretmenler.ascx) through the running site, as the seeded teacher
    /// (db/33_sinav.sql) does it on the active exam: the school's other teacher (db/48_sinavogretmen.sql)
    /// is listed, pressing Add without a selected row does nothing, with the row selected gives the teacher
    /// the right to see the exam, Save with its box ticked the right to change it, Remove takes it back.
    /// </summary>
    public class SinaviGorebilecekOgretmenlerTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=15";
        private const string OkulOgretmenID = "c4800000-0004-4c5e-8a9b-000000000001";
        private const string Ogretmen = "Ayşe Yıldız";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinaviGorebilecekOgretmenler_OgretmenEklenirDegistirebilirVeCikarilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            int once = Yetkiler().Count;

            // Add with no teacher selected: nothing is saved.
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnEkle"));
            Assert.Equal(once, Yetkiler().Count);

            string satir = Satir(sayfa, "GRD_SR");
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "GRD_SR", satir } }, "btnEkle"));
            Assert.Equal(once + 1, Yetkiler().Count);
            Assert.DoesNotContain(Ogretmen, Grid(sayfa, "GRD_SR"));
            Assert.Contains(Ogretmen, Grid(sayfa, "GRD_SINAV"));
            SinaviGorebilecekOgretmenlerBLL yetki = Yetkiler().Single(r => !r.IsDegistirebilir);

            // The box of the teacher's row ticked and saved: the teacher may change the exam.
            string kutu = Regex.Match(Satir(sayfa, "GRD_SINAV", true), "name=\"([^\"]*chkSec)\"").Groups[1].Value;
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { kutu, "on" } }, "__Save"));
            Assert.True(Yetkiler().Single(r => r.SinaviGorebilecekOgretmenID == yetki.SinaviGorebilecekOgretmenID).IsDegistirebilir);

            satir = Satir(sayfa, "GRD_SINAV");
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "GRD_SINAV", satir } }, "btnCikar"));
            Assert.Equal(once, Yetkiler().Count);
            Assert.Contains(Ogretmen, Grid(sayfa, "GRD_SR"));
            Assert.DoesNotContain(Ogretmen, Grid(sayfa, "GRD_SINAV"));
        }

        /// <summary>The grid's markup, from its hidden field back to the previous one.</summary>
        private static string Grid(string sayfa, string grid)
        {
            int son = sayfa.IndexOf("name=\"" + SiteClient.FieldName(sayfa, grid) + "\"");
            int bas = grid == "GRD_SR" ? 0 : sayfa.IndexOf("name=\"" + SiteClient.FieldName(sayfa, "GRD_SR") + "\"");
            return sayfa.Substring(bas, son - bas);
        }

        /// <summary>The teacher's row in the grid: its index (or its markup).</summary>
        private static string Satir(string sayfa, string grid, bool markup = false)
        {
            Match m = Regex.Match(Grid(sayfa, grid), "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*" + Regex.Escape(Ogretmen) + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(m.Success, grid + " does not list " + Ogretmen);
            return markup ? m.Value : m.Groups[1].Value;
        }

        private static List<SinaviGorebilecekOgretmenlerBLL> Yetkiler()
        {
            return new SinaviGorebilecekOgretmenlerBLL().FindByOkulOgretmenID(OkulOgretmenID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => { SinaviGorebilecekOgretmenlerBLL y = new SinaviGorebilecekOgretmenlerBLL(); y.ConvertToEntity(r); return y; }).ToList();
        }
    }
}
