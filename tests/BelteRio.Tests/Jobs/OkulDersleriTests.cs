using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The school's courses (Menu_OkulDersBilgisi, DesktopModules/Sabitler/OkulDersleri.ascx) through
    /// the running site, as the administrator: pick a catalogue course, Ekle; it moves to the
    /// school's list (GNL_OkulDersleri) with its exam course constant of the primary-school category;
    /// pick a school course, Çıkar; it goes back with its constant.
    /// </summary>
    public class OkulDersleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=7";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiDersOkulaEklenirListelenirBiriCikarilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = YeniDers("Fizik " + ek), kimya = YeniDers("Kimya " + ek);
            try
            {
                site.SignIn();
                string sayfa = site.Get(Modul);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "lbDersler", fizik } }, "BButton1"));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "lbDersler", kimya } }, "BButton1"));

                // Both stand in the school's list, no more in the catalogue's, each with its constant.
                Assert.NotNull(Secenek(sayfa, "lbOkulDersleri", "Fizik " + ek));
                Assert.NotNull(Secenek(sayfa, "lbOkulDersleri", "Kimya " + ek));
                Assert.Null(Secenek(sayfa, "lbDersler", "Fizik " + ek));
                Assert.NotNull(OkulDersi(fizik));
                Assert.NotNull(OkulDersi(kimya));
                Assert.Equal("FZK" + ek, Sabit(kimya).DersKodu);

                // Çıkar: Kimya goes back to the catalogue's list, its school course and constant go.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "lbOkulDersleri", Secenek(sayfa, "lbOkulDersleri", "Kimya " + ek) } }, "btnCikar"));
                Assert.Null(Secenek(sayfa, "lbOkulDersleri", "Kimya " + ek));
                Assert.NotNull(Secenek(sayfa, "lbDersler", "Kimya " + ek));
                Assert.NotNull(Secenek(sayfa, "lbOkulDersleri", "Fizik " + ek));
                Assert.Null(OkulDersi(kimya));
                Assert.Equal(0, Sabit(kimya).SinavDersSabitID);
                Assert.NotEqual(0, Sabit(fizik).SinavDersSabitID);
            }
            finally
            {
                Sil(fizik);
                Sil(kimya);
            }
        }

        [Fact]
        public void BaskaOkuldaDaOlanDersCikarilinca_SinavSabitiKalir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = YeniDers("Fizik " + ek);
            // Another primary school (609001's) has the course too.
            string digerOkulDersi = new OkulDersleriBLL(string.Empty, "6b1d2f3a-6092-4c5e-8a9b-000000000002", fizik).Save();
            try
            {
                site.SignIn();
                string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "lbDersler", fizik } }, "BButton1"));
                int sabitID = Sabit(fizik).SinavDersSabitID;
                Assert.NotEqual(0, sabitID);

                // Çıkar in this school: the course goes from this school only; the other school's
                // exam constant and its optical form field stay.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "lbOkulDersleri", Secenek(sayfa, "lbOkulDersleri", "Fizik " + ek) } }, "btnCikar"));
                Assert.NotNull(Secenek(sayfa, "lbDersler", "Fizik " + ek));
                Assert.Null(OkulDersi(fizik));
                Assert.Equal(sabitID, Sabit(fizik).SinavDersSabitID);
                Assert.Contains(OptikFormDetaylariBLL.FindByOptikFormID(10).Tables[0].Rows.Cast<DataRow>(), r => r["SinavDersSabitID"].ToString() == sabitID.ToString());
            }
            finally
            {
                new OkulDersleriBLL().Delete(digerOkulDersi);
                Sil(fizik);
            }
        }

        [Fact]
        public void DersSecilmedenEkleHicbirSeyYapmaz()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = YeniDers("Fizik " + ek);
            try
            {
                site.SignIn();
                string sayfa = site.Get(Modul);
                // Ekle with no course picked: the code returns; the course stays in the catalogue's list.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "BButton1"));
                Assert.NotNull(Secenek(sayfa, "lbDersler", "Fizik " + ek));
                Assert.Null(Secenek(sayfa, "lbOkulDersleri", "Fizik " + ek));
                Assert.DoesNotContain("alert(", sayfa);
                Assert.Null(OkulDersi(fizik));
            }
            finally
            {
                Sil(fizik);
            }
        }

        [Fact]
        public void SabitiOlanDersSinavaEklenince_SabitiDegismez()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = YeniDers("Fizik " + ek);
            try
            {
                site.SignIn();
                string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "lbDersler", fizik } }, "BButton1"));
                // The exam set-up has given the constant its question count.
                SinavDersSabitleriBLL sabit = Sabit(fizik);
                sabit.SoruSayisi = 20;
                using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
                {
                    sabit.Save(trans);
                    trans.Commit();
                }

                // Pick the school course and click the add-to-exam link: the constant stays as it is.
                Match hedef = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$lnkBtnStsSinavinaEkle)&#39;");
                Assert.True(hedef.Success, "the page has no add-to-exam link");
                Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "lbOkulDersleri", Secenek(sayfa, "lbOkulDersleri", "Fizik " + ek) }, { "__EVENTTARGET", hedef.Groups[1].Value }, { "__EVENTARGUMENT", "" }
                }));
                Assert.Equal(20, Sabit(fizik).SoruSayisi);
                Assert.Equal(sabit.Sira, Sabit(fizik).Sira);
            }
            finally
            {
                Sil(fizik);
            }
        }

        /// <summary>A catalogue course of the test's own (the course catalogue's Save).</summary>
        private static string YeniDers(string adi)
        {
            return new DersBLL(string.Empty, adi, string.Empty, "FZK" + adi.Substring(adi.Length - 8)).Save();
        }

        /// <summary>The value of the list's option with that text, or null.</summary>
        private static string Secenek(string sayfa, string liste, string metin)
        {
            Match select = Regex.Match(sayfa, "<select[^>]*name=\"[^\"]*\\$" + liste + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            Assert.True(select.Success, "the page has no list " + liste);
            Match option = Regex.Match(select.Groups[1].Value, "<option[^>]*value=\"([^\"]+)\"[^>]*>" + Regex.Escape(metin) + "</option>");
            return option.Success ? option.Groups[1].Value : null;
        }

        private static DataRow OkulDersi(string dersID)
        {
            return OkulDersleriBLL.Find_ByOkulID(OkulID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["DersID"].ToString() == dersID);
        }

        private static SinavDersSabitleriBLL Sabit(string dersID)
        {
            SinavDersSabitleriBLL sabit = new SinavDersSabitleriBLL();
            using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
            {
                sabit.FindByBolumKategoriIdDersId(BolumKategorileri.Ilkogretim, dersID, trans);
                trans.Commit();
            }
            return sabit;
        }

        /// <summary>Takes the course from the school as Çıkar does, then from the catalogue.</summary>
        private static void Sil(string dersID)
        {
            DataRow okulDersi = OkulDersi(dersID);
            using (System.Data.Common.DbTransaction trans = OkulDersleriBLL.DAL.GetTransaction())
            {
                if (okulDersi != null)
                    new OkulDersleriBLL().Delete(okulDersi["OkulDersID"].ToString(), trans);
                SinavDersSabitleriBLL sabit = new SinavDersSabitleriBLL();
                sabit.FindByBolumKategoriIdDersId(BolumKategorileri.Ilkogretim, dersID, trans);
                OptikFormDetaylariBLL.Delete(sabit.SinavDersSabitID, trans);
                sabit.DeleteByBolumKategoriIdDersId(BolumKategorileri.Ilkogretim, dersID, trans);
                trans.Commit();
            }
            new DersBLL().Delete(dersID);
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
