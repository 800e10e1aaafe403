using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Student definitions (Menu_SinavYonetimi_OgrenciTanimlari, DesktopModules/Sinav/OgrenciTanimlari.ascx)
    /// through the running site, as the seeded administrator: pick grade 5 and its class 5-A
    /// (db/44_ogrenci.sql), type a new TC no (the page offers it as number, user name and password),
    /// fill the name, Save; the student is in the class tree and in GNL_Ogrenciler, and can sign in.
    /// </summary>
    public class OgrenciTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=6";
        private const string OkulSeviyeID = "6b1d2f3a-3201-4c5e-8a9b-000000000005";
        private const string SinifID = "6b1d2f3a-4401-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniOgrenci_SinifaKaydedilirListelenirVeGirisYapabilir()
        {
            string tc = TcKimlikNo();
            string sayfa = TcGirilmisForm(tc);

            string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtAdi", "Ayşe" }, { "txtSoyadi", "Yılmaz" }, { "ddlCinsiyeti", "2" }, { "txtNumarasi", "517" },
                { "ddlSeviyeler", OkulSeviyeID }, { "ddlSiniflar", SinifID }
            }, "actionBar$__Save"));

            try
            {
                Assert.Contains("alert('OgrenciTanimlari_KayitBasarili')", sonuc);
                // The saved student is loaded back into the form.
                Assert.Contains("(" + tc + "-Ayşe Yılmaz)", sonuc);

                DataRow ogrenci = Ogrenci(tc);
                Assert.NotNull(ogrenci);
                Assert.Equal("Ayşe", ogrenci["Adi"].ToString());
                Assert.Equal(517L, Convert.ToInt64(ogrenci["OgrenciNumarasi"]));
                Assert.Equal(tc, ogrenci["UserName"].ToString());

                // Sınıf opens the class tree; expanding 5-A lists the student.
                string agac = Read(site.Post(Modul, sonuc, new Dictionary<string, string>(), "bButton_Sinif"));
                Match sinif = Regex.Match(agac, "__doPostBack\\('([^']*bTreeView_OkulOgrencileri)','(Expand:[^']*)'\\)\">\\+</a>\\s*<span[^>]*'"
                    + SinifID + "'\\)\">5-A \\((\\d+)\\)");
                Assert.True(sinif.Success, "the tree has no node for 5-A");
                string liste = Read(site.Post(Modul, agac, new Dictionary<string, string>
                {
                    { "__EVENTTARGET", sinif.Groups[1].Value }, { "__EVENTARGUMENT", sinif.Groups[2].Value }
                }));
                Assert.Contains("Ayşe Yılmaz - 517", liste);

                // The student signs in with the user name and password the page gave (the TC no).
                SiteClient ogrenciSitesi = new SiteClient();
                HttpResponseMessage giris = ogrenciSitesi.SignIn(SiteClient.KurumKodu, tc, tc);
                Assert.EndsWith("/Main.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(tc);
            }
        }

        [Fact]
        public void YeniOgrenci_BaskaKisininTcKimlikNosuylaKaydedilmez()
        {
            // The seeded teacher's TC no (db/33_sinav.sql): a person who is not a student.
            const string ogretmenTc = "10000000214";
            string sayfa = TcGirilmisForm(ogretmenTc);

            string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtNumarasi", "518" }, { "ddlSeviyeler", OkulSeviyeID }, { "ddlSiniflar", SinifID }
            }, "actionBar$__Save"));

            try
            {
                Assert.Contains("alert('OgrenciTanimlari_TCKimlikNoKullanimda')", sonuc);
                Assert.Null(Ogrenci(ogretmenTc));
            }
            finally
            {
                DataRow ogrenci = Ogrenci(ogretmenTc);
                if (ogrenci != null)
                    new OgrencilerBLL().Delete(ogrenci["OgrenciID"].ToString());
            }
        }

        /// <summary>
        /// The student loaded into the form after Save does not have the stored password written
        /// into the page; saved again with the box left empty, the password is kept; a password
        /// typed in is saved, and the student signs in with it.
        /// </summary>
        [Fact]
        public void YukluOgrenci_SifreSayfayaYazilmazBosKutuSifreyiKorur()
        {
            string tc = TcKimlikNo(), ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string sonuc = Read(site.Post(Modul, TcGirilmisForm(tc), new Dictionary<string, string>
            {
                { "txtAdi", "Ali" }, { "txtSoyadi", "Kaya" }, { "ddlCinsiyeti", "1" }, { "txtNumarasi", "519" },
                { "ddlSeviyeler", OkulSeviyeID }, { "ddlSiniflar", SinifID }, { "txtSifre", "sifre" + ek }
            }, "actionBar$__Save"));
            try
            {
                Assert.Contains("(" + tc + "-Ali Kaya)", sonuc);
                Assert.DoesNotContain("sifre" + ek, sonuc);

                sonuc = Read(site.Post(Modul, sonuc, new Dictionary<string, string> { { "txtNumarasi", "520" }, { "txtSifre", "" } }, "actionBar$__Save"));
                Assert.Contains("alert('OgrenciTanimlari_KayitBasarili')", sonuc);
                Assert.Equal(520L, Convert.ToInt64(Ogrenci(tc)["OgrenciNumarasi"]));
                Assert.EndsWith("/Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, tc, "sifre" + ek).RequestMessage.RequestUri.AbsolutePath);

                Read(site.Post(Modul, sonuc, new Dictionary<string, string> { { "txtSifre", "yeni" + ek } }, "actionBar$__Save"));
                Assert.EndsWith("/Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, tc, "yeni" + ek).RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(tc);
            }
        }

        /// <summary>Signs in, opens the module, picks grade 5, types the TC no: the form it fills in.</summary>
        private string TcGirilmisForm(string tc)
        {
            site.SignIn();
            string sayfa = site.Get(Modul);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlSeviyeler", OkulSeviyeID } }, "ddlSeviyeler"));
            Assert.Contains("<option value=\"" + SinifID + "\">5-A</option>", sayfa);

            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtTCKimlikNo", tc }, { "ddlSeviyeler", OkulSeviyeID }, { "ddlSiniflar", SinifID }
            }, "txtTCKimlikNo"));
            Assert.Matches("<input[^>]*value=\"" + tc + "\"[^>]*name=\"[^\"]*\\$txtKullaniciAdi\"", sayfa);
            return sayfa;
        }

        /// <summary>A TC no no person has yet.</summary>
        private static string TcKimlikNo()
        {
            return "8" + (DateTime.UtcNow.Ticks % 10000000000L).ToString("D10");
        }

        private static DataRow Ogrenci(string tc)
        {
            return new OgrencilerBLL().FindBySinifID(SinifID, false).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["TCKimlikNo"].ToString() == tc);
        }

        /// <summary>Removes the student, its user (with its roles) and the person.</summary>
        private static void Sil(string tc)
        {
            DataRow ogrenci = Ogrenci(tc);
            if (ogrenci == null)
                return;
            new OgrencilerBLL().Delete(ogrenci["OgrenciID"].ToString());
            using (DbTransaction trans = OgrencilerBLL.DAL.GetTransaction())
            {
                new PortalRolesBLL().DeleteByUserId(ogrenci["UserID"].ToString(), trans);
                new PortalUsersBLL().Delete(ogrenci["UserID"].ToString(), trans);
                new KisilerBLL().Delete(ogrenci["KisiID"].ToString(), trans);
                trans.Commit();
            }
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
