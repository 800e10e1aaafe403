using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Institutions from a file (Menu_DosyadanKurumAktarim, DesktopModules/Aktarim/DosyadanKurumAktarim.ascx)
    /// through the running site, as the seeded administrator: a Latin-5 text file with two
    /// institutions (code, name, province, district, type; ";" or "," between, a blank line among
    /// them) is uploaded; the grid lists the two with the province, district and type the texts
    /// name; saved, they are institutions under the administrator's, in that district.
    /// </summary>
    public class DosyadanKurumAktarimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=3&tabindex=1";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DosyadakiKurumlarAktarilirBosSatirAtlanir()
        {
            int kod = 611000000 + new Random().Next(9000000);
            string ad = Guid.NewGuid().ToString("N").Substring(0, 6);
            string dosya = kod + ";\"Deneme Okulu " + ad + "\";Ankara;Çankaya;Anadolu Lisesi\r\n\r\n"
                + (kod + 1) + ",\"Deneme Lisesi " + ad + "\",İzmir,Karşıyaka,Genel Lise\r\n";
            try
            {
                site.SignIn();
                string sayfa = site.Get(Modul);
                sayfa = SiteClient.Read(site.PostFile(Modul, sayfa, new Dictionary<string, string>(), "kurumDosya$file0",
                    "kurumlar.txt", Encoding.GetEncoding("iso-8859-9").GetBytes(dosya), "btnDosyaAktar"));

                // Two rows (the blank line is skipped), each with its province, district and type chosen.
                Assert.Equal(new[] { "1", "2" }, Regex.Matches(sayfa, "<tr[^>]*data-idx=\"[^\"]*\">\\s*<td>(\\d+)</td>")
                    .Cast<Match>().Select(m => m.Groups[1].Value));
                Assert.Contains(">Deneme Okulu " + ad + "<", sayfa);
                Assert.Contains("<option value=\"601\" selected=\"selected\">", sayfa);
                Assert.Contains("<option value=\"3502\" selected=\"selected\">", sayfa);
                Assert.Contains("<option value=\"3\" selected=\"selected\">Anadolu Lisesi</option>", sayfa);

                site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnKaydet");

                Assert.Equal("Deneme Okulu " + ad, Kurum(kod)["KurumAdi"]);
                Assert.Equal(3, Convert.ToInt32(Kurum(kod)["AlriniaKurumTurID"]));
                Assert.Equal(601, Ilce(kod));
                Assert.Equal("Deneme Lisesi " + ad, Kurum(kod + 1)["KurumAdi"]);
                Assert.Equal(2, Convert.ToInt32(Kurum(kod + 1)["AlriniaKurumTurID"]));
                Assert.Equal(3502, Ilce(kod + 1));
            }
            finally
            {
                foreach (long k in new long[] { kod, kod + 1 })
                {
                    DataRow kurum = AltKurum(k);
                    if (kurum != null)
                        new KurumBLL().Remove(kurum["KurumID"].ToString());
                }
            }
        }

        /// <summary>A file whose first line names the columns: that line is skipped, the institution below it is listed.</summary>
        [Fact]
        public void BaslikSatiriAtlanir()
        {
            int kod = 611000000 + new Random().Next(9000000);
            string ad = Guid.NewGuid().ToString("N").Substring(0, 6);
            string dosya = "Kod;Ad;Il;Ilce;Tur\r\n" + kod + ";\"Deneme Okulu " + ad + "\";Ankara;Çankaya;Anadolu Lisesi\r\n";
            site.SignIn();
            string sayfa = SiteClient.Read(site.PostFile(Modul, site.Get(Modul), new Dictionary<string, string>(), "kurumDosya$file0",
                "kurumlar.txt", Encoding.GetEncoding("iso-8859-9").GetBytes(dosya), "btnDosyaAktar"));

            Assert.Equal(new[] { "1" }, Regex.Matches(sayfa, "<tr[^>]*data-idx=\"[^\"]*\">\\s*<td>(\\d+)</td>")
                .Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains(">Deneme Okulu " + ad + "<", sayfa);
        }

        /// <summary>The institution under the administrator's with this code, or null.</summary>
        private static DataRow AltKurum(long kod)
        {
            return new BagliKurumBLL().FindAltKurumlarByKurumId(KurumID).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => Convert.ToInt64(r["ALRINIAKodu"]) == kod && r["KurumID"].ToString() != KurumID);
        }

        private static DataRow Kurum(long kod)
        {
            DataRow altKurum = AltKurum(kod);
            Assert.True(altKurum != null, "no institution " + kod + " under the administrator's");
            return KurumBLL.Get(altKurum["KurumID"].ToString());
        }

        /// <summary>The district of the institution's address.</summary>
        private static int Ilce(long kod)
        {
            DataRow iletisim = IletisimBilgiBLL.Get(Kurum(kod)["IletisimBilgiID"].ToString());
            return Convert.ToInt32(AdresBLL.Get(iletisim["AdresID"].ToString())["IlceID"]);
        }
    }
}
