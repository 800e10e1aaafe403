using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's relatives (Menu_OgrenciYakinlari, DesktopModules/Sinav/OgrenciYakinlari.ascx, the
    /// window the student page's New opens with the student's OgrenciID) through the running site, as
    /// the seeded administrator, for the student seeded in db/45_yakin.sql: fill the person, the
    /// degree (Anne), the home address and the login, Save; the relative is the student's
    /// (GNL_OgrenciYakinlari), has the role and the address, and signs in.
    /// </summary>
    public class OgrenciYakinlariTests
    {
        private const string OgrenciID = "c4500000-0004-4c5e-8a9b-000000000001";
        private const string OgrenciTc = "10000000452";
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=7&OgrenciID=" + OgrenciID;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniYakin_OgrenciyeKaydedilirVeGirisYapabilir()
        {
            string tc = "7" + (DateTime.UtcNow.Ticks % 10000000000L).ToString("D10");
            site.SignIn();
            string form = site.Get(Modul);
            // The home address's province lists its districts.
            form = Read(site.Post(Modul, form, new Dictionary<string, string> { { "EvAddresser$bdropdownlist_Il", "6" } },
                "EvAddresser$bdropdownlist_Il"));
            Assert.Contains("<option value=\"601\">", form);

            string sonuc = Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtTCKimlikNo", tc }, { "txtAdi", "Fatma" }, { "txtSoyadi", "Öğrenci" }, { "ddlCinsiyeti", "2" },
                { "ddlYakinlikDerecesi", ((int)Roller.Anne).ToString() }, { "chkVeli", "on" }, { "chkAktifMi", "on" },
                { "txtKullaniciAdi", "yakin" + tc }, { "txtPassword", "yakin123" },
                { "EvAddresser$bdropdownlist_Il", "6" }, { "EvAddresser$bdropdownlist_Ilce", "601" }, { "EvAddresser$AdresTextBox", "Deneme Sokak 45" }
            }, "actionBar$__Save"));

            try
            {
                // The saved relative is loaded back into the form.
                Assert.Matches("<input[^>]*value=\"yakin" + tc + "\"[^>]*name=\"[^\"]*\\$txtKullaniciAdi\"", sonuc);
                Assert.Contains("Deneme Sokak 45", sonuc);

                DataRow yakin = Yakin(tc);
                Assert.NotNull(yakin);
                Assert.Equal("Fatma", yakin["Adi"].ToString());
                Assert.True(Convert.ToBoolean(yakin["Veli"]));
                string userId = yakin["UserID"].ToString();
                Assert.Contains(new PortalRolesBLL().FindByUserID(userId), r => r.RoleID == (int)Roller.Anne);
                Assert.Equal(1, new KisiAdresBLL().find(yakin["KisiID"].ToString(), KisiAdresTurleri.EvAdresi).Tables[0].Rows.Count);

                // The relative signs in with the login given.
                HttpResponseMessage giris = new SiteClient().SignIn(SiteClient.KurumKodu, "yakin" + tc, "yakin123");
                Assert.EndsWith("/Main.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(tc);
            }
        }

        [Fact]
        public void OgrencininTcKimlikNosu_YakinOlarakKullanilmaz()
        {
            site.SignIn();
            string form = site.Get(Modul);

            // Leaving the TC box raises RAM's request "TC", as the box's script posts it.
            Match ram = Regex.Match(form, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$RAM)',a\\)");
            Assert.True(ram.Success, "the module has no RAM");
            string sonuc = Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtTCKimlikNo", OgrenciTc }, { "__EVENTTARGET", ram.Groups[1].Value }, { "__EVENTARGUMENT", "TC" }
            }));

            Assert.Contains("alert('OgrenciTanimlari_TCKimlikNoKullanimda')", sonuc);
            Match tcKutusu = Regex.Match(sonuc, "<input[^>]*name=\"[^\"]*\\$txtTCKimlikNo\"[^>]*>");
            Assert.True(tcKutusu.Success);
            Assert.DoesNotContain(OgrenciTc, tcKutusu.Value);
        }

        private static DataRow Yakin(string tc)
        {
            return new OgrenciYakinlariBLL().FindByOgrenciId(OgrenciID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["TCKimlikNo"].ToString() == tc);
        }

        /// <summary>Removes the link, the addresses, the user (with its roles) and the person.</summary>
        private static void Sil(string tc)
        {
            DataRow yakin = Yakin(tc);
            if (yakin == null)
                return;
            new OgrenciYakinlariBLL().Delete(yakin["OgrenciYakinlariID"].ToString());
            using (DbTransaction trans = OgrenciYakinlariBLL.DAL.GetTransaction())
            {
                foreach (DataRow adres in new KisiAdresBLL().find(yakin["KisiID"].ToString(), KisiAdresTurleri.EvAdresi).Tables[0].Rows)
                    new KisiAdresBLL().Delete(adres["KisiAdresID"].ToString(), trans);
                new PortalRolesBLL().DeleteByUserId(yakin["UserID"].ToString(), trans);
                new PortalUsersBLL().Delete(yakin["UserID"].ToString(), trans);
                new KisilerBLL().Delete(yakin["KisiID"].ToString(), trans);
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
