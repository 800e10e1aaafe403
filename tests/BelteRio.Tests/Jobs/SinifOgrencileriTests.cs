using System.Collections;
using System.Collections.Generic;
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
    /// A class's students (Menu_SinavYonetimi_SinifOgrencileri, DesktopModules/Sinav/SinifOgrencileri.ascx)
    /// through the running site, as the seeded administrator: opened for class 5-A it lists the student
    /// seeded there (db/46_sinifogrenci.sql); opened without a class, searching by surname finds them;
    /// a student row selected in the class list and deleted leaves the list and GNL_Ogrenciler.
    /// </summary>
    public class SinifOgrencileriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=4";
        private const string OkulSeviyeID = "6b1d2f3a-3201-4c5e-8a9b-000000000005";
        private const string SinifID = "6b1d2f3a-4401-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void Sinif_OgrencileriListelenir()
        {
            site.SignIn();
            string sayfa = site.Get(Modul + "&sid=" + SinifID + "&osid=" + OkulSeviyeID);

            Assert.Contains("10000000468", sayfa);
            Assert.Contains("Deneme", sayfa);
            Assert.Contains("Öğrenci", sayfa);
            Assert.Contains(">461<", sayfa);
        }

        [Fact]
        public void Arama_SoyadinaGoreOgrenciyiBulur()
        {
            site.SignIn();
            string sayfa = site.Get(Modul);
            Assert.DoesNotContain("10000000468", sayfa);

            // Search criterion 3 = surname (KisiAramaKriterleri.Soyadi).
            string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "ddlAramaKriteri", "3" }, { "txtArananDeger", "Öğren" }
            }, "btnAra"));

            Assert.Contains("10000000468", sonuc);
            Assert.Contains(">461<", sonuc);
        }

        [Fact]
        public void Sil_SeciliOgrenciSinifListesindenSilinir()
        {
            // A second student row (number 462) for the seeded student's user, to delete.
            const string SilinecekID = "c4600000-0003-4c5e-8a9b-000000000002";
            var ogrenciDAL = OgrencilerBLL.DAL;
            using (DbTransaction trans = ogrenciDAL.GetTransaction())
            {
                ogrenciDAL.Save(new Hashtable
                {
                    { ogrenciDAL.FIELD_OGRENCIID, SilinecekID }, { ogrenciDAL.FIELD_USERID, "c4600000-0002-4c5e-8a9b-000000000001" },
                    { ogrenciDAL.FIELD_SINIFID, SinifID }, { ogrenciDAL.FIELD_OGRENCINUMARASI, "462" }, { ogrenciDAL.FIELD_OSYMSIFRE, "" }
                }, trans);
                trans.Commit();
            }
            try
            {
                site.SignIn();
                string url = Modul + "&sid=" + SinifID + "&osid=" + OkulSeviyeID;
                string sayfa = site.Get(url);
                Match satir = Regex.Match(sayfa, "data-idx=\"(\\d+)\">\\s*<td>\\d+</td><td>[^<]*</td><td>5-A</td><td>462</td>");
                Assert.True(satir.Success, "the list has no row 462");

                // The row selected in the grid (its hidden field) and Delete pressed.
                string sonuc = Read(site.Post(url, sayfa, new Dictionary<string, string> { { "GRD_OGR", satir.Groups[1].Value } }, "actionBar$__DELETE"));

                Assert.DoesNotContain("<td>462</td>", sonuc);
                Assert.Contains("<td>461</td>", sonuc);
                Assert.DoesNotContain(new OgrencilerBLL().FindBySinifID(SinifID, false).Tables[0].Rows.Cast<System.Data.DataRow>(),
                    r => r["OgrenciID"].ToString() == SilinecekID);
            }
            finally
            {
                new OgrencilerBLL().Delete(SilinecekID);
            }
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
