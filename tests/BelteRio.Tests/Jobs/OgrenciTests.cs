using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// An exam student's data (Menu_OD_Ogrenci, DesktopModules/OD/Ogrenci.ascx with the exam's
    /// student tree SinavOgrencileri) through the running site, as the seeded teacher on a new exam
    /// (made on the exam page, so the active one) with two students in its class: the class opened
    /// in the tree lists them; a click on the class shows nobody; a click on each student shows his
    /// T.C. number, name, number and class.
    /// </summary>
    public class OgrenciTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=2";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenSinavOgrencisininBilgileriGosterilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sinavID = site.YeniSinav("O" + DateTime.Now.ToString("MMddHHmmssfff"));
            try
            {
                string sinifID = new SinavSiniflariBLL().Find(sinavID).Tables[0].Rows[0]["SinavSinifID"].ToString();
                string sinavOkulID = SinavKurumlariBLL.FindBySinavIDSinavOkullari(sinavID).Tables[0].Rows[0]["SinavOkulID"].ToString();
                // The seeded students of class 5-A (db/46_sinifogrenci.sql, db/47_duyuru.sql) in the exam.
                foreach (var ogrenci in new[] { new { UserID = "c4600000-0002-4c5e-8a9b-000000000001", No = 468 }, new { UserID = "c4700000-0002-4c5e-8a9b-000000000001", No = 478 } })
                    new SinavOgrencileriBLL(string.Empty, sinifID, ogrenci.UserID, string.Empty, "6b1d2f3a-0002-4c5e-8a9b-000000000001", ogrenci.No, 0)
                    { SinavOkulID = sinavOkulID }.Save();

                string sayfa = site.Get(Modul);
                sayfa = Agac(sayfa, "SINIF (2)", "Expand");
                // A click on the class is no student's: the form stays empty.
                sayfa = Agac(sayfa, "SINIF (2)", "Click");
                Assert.Equal("", Deger(sayfa, "txtTcKimlikNo"));

                sayfa = Agac(sayfa, "Deneme Öğrenci - 10000000468", "Click");
                Assert.Equal("10000000468", Deger(sayfa, "txtTcKimlikNo"));
                Assert.Equal("Deneme", Deger(sayfa, "txtAdi"));
                Assert.Equal("468", Deger(sayfa, "txtNo"));
                Assert.Matches("<option selected=\"selected\" value=\"SINIF\">|<option value=\"SINIF\" selected=\"selected\">", sayfa);

                sayfa = Agac(sayfa, "Duyuru Öğrenci - 10000000478", "Click");
                Assert.Equal("10000000478", Deger(sayfa, "txtTcKimlikNo"));
                Assert.Equal("Duyuru", Deger(sayfa, "txtAdi"));
                Assert.Equal("478", Deger(sayfa, "txtNo"));
            }
            finally
            {
                using (DbTransaction trans = SinavOgrencileriBLL.DAL.GetTransaction())
                {
                    new SinavOgrencileriBLL().DeleteBySinavID(sinavID, trans);
                    trans.Commit();
                }
                new SinavlarBLL().Delete(sinavID);
            }
        }

        /// <summary>Posts the tree's Click or Expand of the node with this text, as its script does.</summary>
        private string Agac(string sayfa, string dugum, string olay)
        {
            Match m = olay == "Expand"
                ? Regex.Match(sayfa, "__doPostBack\\('([^']*)','Expand:([^']*)'\\)\">\\+</a> <span[^>]*>" + Regex.Escape(dugum) + "<")
                : Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*','([^']*)',[^,]*,event,'([^']*)'[^>]*>" + Regex.Escape(dugum) + "<");
            Assert.True(m.Success, "the tree has no " + olay + " for " + dugum);
            string agac = olay == "Expand" ? m.Groups[1].Value : m.Groups[2].Value, yol = olay == "Expand" ? m.Groups[2].Value : m.Groups[1].Value;
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", agac }, { "__EVENTARGUMENT", olay + ":" + yol }
            }));
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no " + id);
            Match v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }
    }
}
