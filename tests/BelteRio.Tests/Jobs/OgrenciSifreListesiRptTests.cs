using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The student password lists (Menu_SinavYonetimi_OgrenciSifreListesi, Reports/Sinav/OgrenciSifreListesiRpt.ascx)
    /// through the running site, as the seeded administrator with two new classes of grade 6 of his
    /// school (saved as SinifTanimlari saves them): Run with no class chosen prints nothing; with both
    /// chosen and the addresses typed it hands the school's name, the classes and the addresses to
    /// the report window.
    /// </summary>
    public class OgrenciSifreListesiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=2";
        /// <summary>Grade 6 of the seeded school in the teaching year 2011 (db/32_sinif.sql).</summary>
        private const string AltinciSinifSeviyesi = "6b1d2f3a-3201-4c5e-8a9b-000000000006";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenSiniflarinSifreListesiYazdirilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinifX = new SiniflarBLL(string.Empty, AltinciSinifSeviyesi, string.Empty, "X" + ek, 30, null).Save();
            string sinifY = new SiniflarBLL(string.Empty, AltinciSinifSeviyesi, string.Empty, "Y" + ek, 30, null).Save();
            try
            {
                site.SignIn();
                string sayfa = site.Get(Modul);
                string x = Kutu(sayfa, "X" + ek + " (0)"), y = Kutu(sayfa, "Y" + ek + " (0)");

                // No class chosen: nothing is printed.
                Assert.DoesNotContain("window.open(", SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Run")));

                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "SinifSelector$TV$cb", x + "\0" + y }, { "bTextBox_wwwAdres", "www.okul" + ek + ".test" }, { "bTextBox_okulAdres", "Okul Sokak " + ek }
                }, "actionBar$__Run"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/OgrenciSifreListesiRpt</caption>", rapor);
                Assert.Matches("<th>ReportHeader</th><td>[^<]+</td>", rapor);
                Assert.Contains("<ID SinavSinifID=\"" + sinifX + "\" />", rapor);
                Assert.Contains("<ID SinavSinifID=\"" + sinifY + "\" />", rapor);
                Assert.Contains("<th>wwwadresi</th><td>www.okul" + ek + ".test</td>", rapor);
                Assert.Contains("<th>okuladresi</th><td>Okul Sokak " + ek + "</td>", rapor);
            }
            finally
            {
                new SiniflarBLL().Delete(sinifX);
                new SiniflarBLL().Delete(sinifY);
            }
        }

        /// <summary>The tree path of the checkbox of the node with the text.</summary>
        private static string Kutu(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "name=\"[^\"]*SinifSelector\\$TV\\$cb\" value=\"([0-9_]+)\"[^>]*data-text=\"" + Regex.Escape(metin) + "\"");
            Assert.True(m.Success, "the selector does not offer " + metin);
            return m.Groups[1].Value;
        }
    }
}
