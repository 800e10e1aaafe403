using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Class definitions (Menu_SinavYonetimi_SinifTanimlari, DesktopModules/Sinav/SinifTanimlari.ascx)
    /// through the running site, as the seeded administrator: pick a grade of the school, New, fill
    /// the class code and capacity, Save; the class shows in the grid and is in GNL_Siniflar.
    /// </summary>
    public class SinifTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=3";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniSinif_KoduVeKapasitesiyleKaydedilirVeListelenir()
        {
            string sinifKodu = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string okulSeviyeID;
            string sayfa = YeniSinifFormu(out okulSeviyeID);

            string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtSinifSinifKodu", sinifKodu }, { "BTextBox_SinifKapasitesi", "32" }
            }, "actionBarSinif$__Save"));

            try
            {
                // The grid lists the new class with its capacity.
                Match satir = Regex.Match(sonuc, "<tr[^>]*>(?:(?!</tr>).)*>" + sinifKodu + "<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
                Assert.True(satir.Success, "the grid has no row for " + sinifKodu);
                Assert.Contains(">32<", satir.Value);
                // A class with no room shows no room text.
                Assert.DoesNotContain("()", satir.Value);

                DataRow sinif = Sinif(okulSeviyeID, sinifKodu);
                Assert.NotNull(sinif);
                Assert.Equal(32, Convert.ToInt32(sinif["SinifKapasitesi"]));
            }
            finally
            {
                Sil(okulSeviyeID, sinifKodu);
            }
        }

        [Fact]
        public void YeniSinif_SayiOlmayanKapasiteyleKaydedilmezMesajGosterilir()
        {
            string sinifKodu = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string okulSeviyeID;
            string sayfa = YeniSinifFormu(out okulSeviyeID);

            string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtSinifSinifKodu", sinifKodu }, { "BTextBox_SinifKapasitesi", "otuz" }
            }, "actionBarSinif$__Save"));

            try
            {
                // Save's catch shows the error as a message and stores nothing.
                Assert.Matches("alert\\('[^']+'\\);", sonuc);
                Assert.DoesNotContain(">" + sinifKodu + "<", sonuc);
                Assert.Null(Sinif(okulSeviyeID, sinifKodu));
            }
            finally
            {
                Sil(okulSeviyeID, sinifKodu);
            }
        }

        /// <summary>Signs in, opens the module and presses New: the page with the empty class form.</summary>
        private string YeniSinifFormu(out string okulSeviyeID)
        {
            site.SignIn();
            string modul = site.Get(Modul);
            // The module offers the school's grades; the last one is selected.
            Match secili = Regex.Match(modul, "<option value=\"([^\"]+)\" selected=\"selected\">([^<]+)</option>");
            Assert.True(secili.Success, "no grade is offered");
            okulSeviyeID = secili.Groups[1].Value;

            string form = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string>(), "actionBar$__New"));
            Assert.Contains("setVisibleSinif(true);", form);
            // The form shows the selected grade.
            Match seviye = Regex.Match(form, "<input[^>]*name=\"[^\"]*\\$txtSinifSeviye\"[^>]*>");
            Assert.Contains("value=\"" + secili.Groups[2].Value + "\"", seviye.Value);
            return form;
        }

        private static DataRow Sinif(string okulSeviyeID, string sinifKodu)
        {
            return new SiniflarBLL().FindByOkulSeviyeID(okulSeviyeID).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => (string)r["SinifKodu"] == sinifKodu);
        }

        private static void Sil(string okulSeviyeID, string sinifKodu)
        {
            DataRow sinif = Sinif(okulSeviyeID, sinifKodu);
            if (sinif != null)
                new SiniflarBLL().Delete(sinif["SinifID"].ToString());
        }
    }
}
