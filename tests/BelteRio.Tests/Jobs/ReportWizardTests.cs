using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The report wizard (Menu_OD_ReportWizard, DesktopModules/Reports/OD/ReportWizard.ascx with the
    /// class selector Reports/OD/SinifSelector.ascx and the category selector) through the running
    /// site, on an exam of the main institution's user merkez that the two institutions under it
    /// take part in, with the students of the three schools' classes 5-A (db/615_sinavkurumlari.sql,
    /// made as SinavKurumlariTests does). The tree depends on the user; a leaf shows its options,
    /// its report button hands the report and the parameters it computed to the report window (the
    /// report stand-in).
    /// </summary>
    public class ReportWizardTests : IClassFixture<ReportWizardTests.Sinav>
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=17";
        private const string MerkezOkulID = "6b1d2f3a-6151-4c5e-8a9b-000000000001";
        private const string SubeBirOkulID = "6b1d2f3a-6151-4c5e-8a9b-000000000002";
        private const string SubeIkiOkulID = "6b1d2f3a-6151-4c5e-8a9b-000000000003";

        private readonly Sinav sinav;

        public ReportWizardTests(Sinav sinav)
        {
            this.sinav = sinav;
        }

        /// <summary>The exam, made once for the class's tests.</summary>
        public sealed class Sinav
        {
            public readonly string SinavID;

            public Sinav()
            {
                SiteClient site = new SiteClient();
                site.SignIn("615000", "merkez", "admin123");
                SinavID = site.YeniSinav("R" + Guid.NewGuid().ToString("N").Substring(0, 8));
                const string kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";
                string sayfa = site.Get(kurumlar);
                sayfa = SiteClient.Read(site.Post(kurumlar, sayfa, new Dictionary<string, string>
                {
                    { Kutu(sayfa, "Şube Bir Okulu"), "on" }, { Kutu(sayfa, "Şube İki Okulu"), "on" }
                }, "__Save"));
                Assert.Contains("alert('SinavKurumlari_SinavOgrenciSaveMSG')", SiteClient.Read(site.Post(kurumlar, sayfa, new Dictionary<string, string>(), "__Custom")));
            }

            private static string Kutu(string sayfa, string okulAdi)
            {
                return Regex.Match(sayfa, "name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*" + okulAdi, RegexOptions.Singleline).Groups[1].Value;
            }
        }

        [Fact]
        public void RaporAgaciKullaniciyaGoreDegisir()
        {
            // The exam's institution: the province, district and school comparisons and the
            // in-school lists.
            string sayfa = Ac("615000", "merkez");
            Assert.Equal(new[] { "@0", "0", "4", "1", "5", "2", "3", "6", "@100" }, Dugumler(sayfa).Take(9));
            Assert.Contains("@200", Dugumler(sayfa));

            // A school taking part: only the in-school lists, on its own class.
            sayfa = Ac("615001", "sube");
            Assert.Equal("@300", Dugumler(sayfa).First());
            Assert.DoesNotContain("@0", Dugumler(sayfa));
            sayfa = Dugum(sayfa, "600");
            string[] kutular = Regex.Matches(sayfa, "data-value=\"([^\"]+@5-A)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            string rapor = Rapor(sayfa, "bLinkButton7", new Dictionary<string, string> { { "SinifSelector$TV$cb", SinifKutusu(sayfa, SubeBirOkulID) } });
            Assert.Contains("<caption>/BelteRio.OD.Reports/OkulIciListeler_SinavaGirmeyenOgrenciler</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinav.SinavID + "</td>", rapor);
            Assert.Contains("<th>SiniflarXML</th><td>&lt;VALUES&gt;&lt;ID SinavOkulID=&quot;" + Assert.Single(kutular).Split('@')[0] + "&quot; SinifKodu=&quot;5-A&quot; /&gt;&lt;/VALUES&gt;</td>", rapor);

            // A group node shows no report's options.
            sayfa = Dugum(sayfa, "@300");
            Assert.Matches("id=\"[^\"]*divBlank\"", sayfa);
            Assert.DoesNotMatch("id=\"[^\"]*_div600\"", sayfa);

            // A teacher of the exam's school: no lists of the best students and classes, no
            // participation rates.
            SiteClient ogretmen = new SiteClient();
            ogretmen.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            ogretmen.YeniSinav("R" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Assert.Equal(new[] { "@0", "2", "3", "6" }, Dugumler(ogretmen.Get(Modul)).Take(4));
        }

        [Fact]
        public void IlIlceVeOkulKarsilastirmalari()
        {
            // The participation rates of the province's schools, ordered by the rate.
            string sayfa = Dugum(Ac("615000", "merkez"), "5");
            string rapor = Rapor(sayfa, "bLinkButton3", new Dictionary<string, string> { { "bDropDownList_KatilimOraniOrder", "1" } });
            Assert.Contains("<caption>/BelteRio.OD.Reports/OkulListeleri_OkulBazinda_SinavKatilimOranlari</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinav.SinavID + "</td>", rapor);
            Assert.Contains("<th>IlceID</th><td>-1</td>", rapor);
            Assert.Contains("<th>Order</th><td>1</td>", rapor);

            // The schools' averages in the past exams: no class ticked, the page asks for one.
            sayfa = Dugum(sayfa, "203");
            Assert.Contains("alert('ReportWizard_OkulSeciniz')", Tikla(sayfa, "bLinkButton_OkulListeleri_GecmisSinavlar", new Dictionary<string, string>()));
            rapor = Rapor(sayfa, "bLinkButton_OkulListeleri_GecmisSinavlar", Siniflar(sayfa, SubeBirOkulID, SubeIkiOkulID));
            Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_OkulBazindaOrtalama_Puan_GecmisSinavlar_Rpt_A4</caption>", rapor);
            Assert.Equal(new[] { SubeBirOkulID, SubeIkiOkulID }.Select(o => SinavOkulu(sayfa, o)), SecilenSiniflar(rapor, "xml"));
        }

        [Fact]
        public void OkulIciOgrenciListeleri()
        {
            // The best students: no class ticked, the page asks for one.
            string sayfa = Dugum(Ac("615000", "merkez"), "301");
            Assert.Contains("alert('ReportWizard_OkulSeciniz')", Tikla(sayfa, "bLinkButton_OkulIciListeler_EnBasariliOgrenciler", new Dictionary<string, string>()));

            // Each student's feedback report of two classes, ordered by the net count, on every category.
            sayfa = Dugum(sayfa, "354");
            Dictionary<string, string> alanlar = Siniflar(sayfa, MerkezOkulID, SubeBirOkulID);
            alanlar["bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu"] = "2";
            string rapor = Rapor(sayfa, "bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda__BireyselGeriBeslemeRaporu</caption>", rapor);
            Assert.Equal(new[] { MerkezOkulID, SubeBirOkulID }.Select(o => SinavOkulu(sayfa, o)), SecilenSiniflar(rapor, "xml"));
            Assert.Matches("<th>kxml</th><td>&lt;VALUES&gt;&lt;ID [^<]*/&gt;&lt;/VALUES&gt;</td>", rapor);
            Assert.Contains("<th>Order</th><td>2</td>", rapor);
        }

        [Fact]
        public void OkulIciAnalizler()
        {
            // The item analysis of two classes.
            string sayfa = Dugum(Ac("615000", "merkez"), "501");
            string rapor = Rapor(sayfa, "bLinkButton_OkulIciListeler_MaddeAnalizleri_SinifBazinda", Siniflar(sayfa, MerkezOkulID, SubeIkiOkulID));
            Assert.Contains("<caption>/BelteRio.OD.Reports/OkulIciListeler_MaddeAnalizleriRpt</caption>", rapor);
            Assert.Equal(new[] { MerkezOkulID, SubeIkiOkulID }.Select(o => SinavOkulu(sayfa, o)), SecilenSiniflar(rapor, "xml"));
            Assert.Contains("<th>genel</th><td>0</td>", rapor);

            // The topic analysis of the school's classes, with the exam's wrong answers per cancelled right one.
            sayfa = Dugum(sayfa, "454");
            rapor = Rapor(sayfa, "bLinkButton6", Siniflar(sayfa, MerkezOkulID));
            Assert.Contains("<caption>/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulRpt</caption>", rapor);
            Assert.Equal(new[] { SinavOkulu(sayfa, MerkezOkulID) }, SecilenSiniflar(rapor, "xml"));
            Assert.Contains("<th>DogruSilenYanlisSayisi</th><td>3</td>", rapor);
        }

        [Fact]
        public void OgrenciBazindaKazanimAnalizi_YaziliSinavinRaporunuAlir()
        {
            object tur = SinavTuru(null);
            try
            {
                // A target YKS exam gets the standard layout, a written exam the written one.
                SinavTuru((int)BelteRio.SNV.Enumeration.SinavTurleri.HedefYks);
                string sayfa = Dugum(Ac("615000", "merkez"), "551");
                string rapor = Rapor(sayfa, "bLinkButton2", Siniflar(sayfa, MerkezOkulID));
                Assert.Equal("/BelteRio.OD.Reports/OkulIciListeler_OgrenciKazanimAnalizi", Regex.Match(rapor, "<caption>([^<]*)</caption>").Groups[1].Value);

                SinavTuru((int)BelteRio.SNV.Enumeration.SinavTurleri.YAZILI_SINAV);
                sayfa = Dugum(Ac("615000", "merkez"), "551");
                rapor = Rapor(sayfa, "bLinkButton2", Siniflar(sayfa, MerkezOkulID));
                Assert.Equal("/BelteRio.OD.Reports/OkulIciListeler_OgrenciKazanimAnalizi_Yazili", Regex.Match(rapor, "<caption>([^<]*)</caption>").Groups[1].Value);
                Assert.Equal(new[] { SinavOkulu(sayfa, MerkezOkulID) }, SecilenSiniflar(rapor, "xml"));
            }
            finally
            {
                SinavTuru(tur);
            }
        }

        /// <summary>Sets the exam's type (null: only reads it); returns the type it had.</summary>
        private object SinavTuru(object tur)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = new BelteRio.GNL.Data.DAL().DALDatabase;
            System.Data.Common.DbCommand oku = db.GetSqlStringCommand("SELECT SinavTurID FROM SNV_Sinavlar WHERE SinavID = @p0");
            db.AddInParameter(oku, "p0", System.Data.DbType.String, sinav.SinavID);
            object eski = db.ExecuteScalar(oku);
            if (tur != null)
            {
                System.Data.Common.DbCommand yaz = db.GetSqlStringCommand("UPDATE SNV_Sinavlar SET SinavTurID = @p0 WHERE SinavID = @p1");
                db.AddInParameter(yaz, "p0", System.Data.DbType.Int32, tur);
                db.AddInParameter(yaz, "p1", System.Data.DbType.String, sinav.SinavID);
                db.ExecuteNonQuery(yaz);
            }
            return eski;
        }

        /// <summary>Signs in, picks the exam on the main page (the active one), opens the wizard.</summary>
        private string Ac(string kurumKodu, string kullaniciAdi)
        {
            site = new SiteClient();
            site.SignIn(kurumKodu, kullaniciAdi, "admin123");
            Oku(site.Post("Main.aspx", site.Get("Main.aspx"), new Dictionary<string, string> { { "sinavlarDdl", sinav.SinavID } }, "sinavlarDdl"));
            return site.Get(Modul);
        }

        private SiteClient site;

        /// <summary>The values of the report tree's nodes, in the tree's order.</summary>
        private static IEnumerable<string> Dugumler(string sayfa)
        {
            return Regex.Matches(sayfa, "RadTreeStub\\.select\\(this,'[^']*bTRW','[^']+',(?:true|false),event,'[^']+','[^']*','([^']+)'\\)").Cast<Match>().Select(m => m.Groups[1].Value);
        }

        /// <summary>Clicks the report tree's node of the value, as the tree's script does.</summary>
        private string Dugum(string sayfa, string deger)
        {
            Match m = Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*bTRW','([^']+)',(?:true|false),event,'([^']+)','[^']*','" + Regex.Escape(deger) + "'\\)");
            Assert.True(m.Success, "the report tree has no node " + deger);
            return Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", m.Groups[2].Value }, { "__EVENTARGUMENT", "Click:" + m.Groups[1].Value } }));
        }

        /// <summary>Clicks a panel's link button with the fields given.</summary>
        private string Tikla(string sayfa, string dugme, Dictionary<string, string> alanlar)
        {
            Match m = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + dugme + ")&#39;");
            Assert.True(m.Success, "the panel has no button " + dugme);
            alanlar["__EVENTTARGET"] = m.Groups[1].Value;
            alanlar["__EVENTARGUMENT"] = "";
            return Oku(site.Post(Modul, sayfa, alanlar));
        }

        /// <summary>Clicks the report button, opens the report window that the page opens.</summary>
        private string Rapor(string sayfa, string dugme, Dictionary<string, string> alanlar)
        {
            Match pencere = Regex.Match(Tikla(sayfa, dugme, alanlar), "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            return site.Get(pencere.Groups[1].Value.TrimStart('/'));
        }

        /// <summary>The class selector's boxes of the schools' classes 5-A, ticked.</summary>
        private static Dictionary<string, string> Siniflar(string sayfa, params string[] okullar)
        {
            return new Dictionary<string, string> { { "SinifSelector$TV$cb", string.Join("\0", okullar.Select(o => SinifKutusu(sayfa, o))) } };
        }

        /// <summary>The path of the class selector's box of the school's class 5-A.</summary>
        private static string SinifKutusu(string sayfa, string okulID)
        {
            Match m = Regex.Match(sayfa, "data-value=\"" + okulID + "\"(?:(?!</li>).)*?name=\"[^\"]*SinifSelector\\$TV\\$cb\" value=\"([^\"]+)\" data-value=\"[^\"]+@5-A\"", RegexOptions.Singleline);
            Assert.True(m.Success, "the class selector has no class 5-A of " + okulID);
            return m.Groups[1].Value;
        }

        /// <summary>The exam school (SinavOkulID) of the school's class 5-A in the selector.</summary>
        private static string SinavOkulu(string sayfa, string okulID)
        {
            return Regex.Match(sayfa, "data-value=\"" + okulID + "\"(?:(?!</li>).)*?data-value=\"([^\"@]+)@5-A\"", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>The exam schools of the classes in the report's class XML parameter.</summary>
        private static IEnumerable<string> SecilenSiniflar(string rapor, string parametre)
        {
            string xml = WebUtility.HtmlDecode(Regex.Match(rapor, "<th>" + parametre + "</th><td>([^<]*)</td>").Groups[1].Value);
            Assert.StartsWith("<VALUES>", xml);
            return Regex.Matches(xml, "<ID SinavOkulID=\"([^\"]+)\" SinifKodu=\"5-A\" />").Cast<Match>().Select(m => m.Groups[1].Value);
        }

        private static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            Assert.Equal(HttpStatusCode.OK, yanit.StatusCode);
            return SiteClient.Read(yanit);
        }
    }
}
