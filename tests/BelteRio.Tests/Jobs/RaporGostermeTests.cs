using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Viewing, exporting and mailing a generated report (Menu_RaporGosterme, DesktopModules/Reports/RaporGosterme.ascx;
    /// DesktopModules/Reports/ShowReport.aspx and ReportExporter.aspx) through the running site, as
    /// the admin of a new sub-institution with its mail settings saved (KurumBilgisi): the school
    /// usage report is shown in the report window; ShowReport shows it as a PDF (the report
    /// stand-in's text, flattened by iTextSharp into WordDocs); ReportExporter gives it as Excel;
    /// with an address the PDF is mailed into the folder that the site's MailPickupDirectory names.
    /// With no address the send button stays disabled.
    /// </summary>
    public class RaporGostermeTests
    {
        private const string Rapor = "/BelteRio.SNV.Reports/KullanimRaporu_KullanicilarOkulBazindaRpt";
        private const string ShowReport = "DesktopModules/Reports/ShowReport.aspx";

        [Fact]
        public void RaporGosterilirPdfVeExcelOlurPostaylaGider()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8), adres = "alici" + ek + "@belterio.example";
            long kod = BagliOkullarTests.YeniKod();
            try
            {
                SiteClient yonetici = new SiteClient();
                yonetici.SignIn();
                BagliOkullarTests.AltKurumTanimla(yonetici, "Alt Kurum " + ek, kod);
                string okulID = OkulBLL.Find_ByKurumID(KurumBLL.FindByAlriniaKodu(kod).KurumID).Tables[0].Rows[0]["OkulID"].ToString();
                SiteClient site = new SiteClient();
                site.SignIn(kod.ToString(), "admin", "12345");
                const string kurumBilgisi = "DesktopDefault.aspx?tabid=2&tabindex=0";
                BagliOkullarTests.Read(site.Post(kurumBilgisi, site.Get(kurumBilgisi), new Dictionary<string, string>
                {
                    { "txtSmtpUserName", "rapor" + ek + "@belterio.example" }, { "txtSmtpHost", "smtp.belterio.example" }, { "txtSmtpPort", "25" }
                }, "bactionBar$__Save"));

                // The report window shows the report that the usage report left.
                string sonuc = BagliOkullarTests.Read(site.Post(KullanimRaporuTests.Modul, site.Get(KullanimRaporuTests.Modul), new Dictionary<string, string>(), "bButtonSonKullanimRaporu"));
                string pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);").Groups[1].Value;
                Assert.Contains("<th>OkulID</th><td>" + okulID + "</td>", site.Get(pencere.TrimStart('/')));

                // As a PDF: the page shows the file; its text is the report with its parameters.
                string sayfa = site.Get(ShowReport);
                string pdf = PdfMetni(site.Client.GetByteArrayAsync(new Uri(new Uri(site.Site, ShowReport), Regex.Match(sayfa, "<iframe src=\"([^\"]+)\"").Groups[1].Value)).Result);
                Assert.Contains(Rapor, pdf);
                Assert.Contains("OkulID: " + okulID, pdf);
                Assert.Matches("<input(?=[^>]*BButton_SendEMail\")(?=[^>]*disabled)", sayfa);

                // As Excel.
                HttpResponseMessage excel = site.Client.GetAsync(new Uri(site.Site, "DesktopModules/Reports/ReportExporter.aspx?type=EXCEL")).Result;
                Assert.Contains("KullanimRaporu_KullanicilarOkulBazindaRpt.xls", excel.Content.Headers.GetValues("Content-Disposition").Single());
                Assert.Contains("<th>OkulID</th><td>" + okulID + "</td>", SiteClient.Read(excel));

                // By mail: the address enables Send; Send goes on to the exporter, which mails the PDF.
                sayfa = BagliOkullarTests.Read(site.Post(ShowReport, sayfa, new Dictionary<string, string> { { "bTextBoxEMail", adres } }, "bTextBoxEMail"));
                sayfa = BagliOkullarTests.Read(site.Post(ShowReport, sayfa, new Dictionary<string, string>(), "BButton_SendEMail"));
                string gonder = Regex.Match(sayfa, "window.location.href = \"([^\"]+)\"").Groups[1].Value;
                Assert.Contains("alert('SinavPuanHesaplama_MSGOK');", site.Get("DesktopModules/Reports/" + gonder));
                string posta = Directory.GetFiles(PostaKlasoru(), "*.eml").Select(File.ReadAllText).Single(p => p.Contains("To: " + adres + "\r\n"));
                Assert.Contains("From: rapor" + ek + "@belterio.example", posta);
                Match eklenti = Regex.Match(posta, "filename=[0-9a-f-]+\\.pdf\r\n\r\n([A-Za-z0-9+/=\r\n]+)");
                Assert.Contains("OkulID: " + okulID, PdfMetni(Convert.FromBase64String(eklenti.Groups[1].Value)));
            }
            finally
            {
                BagliOkullarTests.Sil(kod);
            }
        }

        /// <summary>The text lines ("(...) Tj") of the PDF's content streams, inflated where compressed.</summary>
        private static string PdfMetni(byte[] pdf)
        {
            string ham = Encoding.GetEncoding("iso-8859-1").GetString(pdf);
            StringBuilder metin = new StringBuilder();
            foreach (Match akis in Regex.Matches(ham, "stream\r?\n(.*?)\r?\nendstream", RegexOptions.Singleline))
            {
                string icerik = akis.Groups[1].Value;
                try
                {
                    byte[] veri = Encoding.GetEncoding("iso-8859-1").GetBytes(icerik);
                    using (DeflateStream acilan = new DeflateStream(new MemoryStream(veri, 2, veri.Length - 2), CompressionMode.Decompress))
                    using (StreamReader okuyucu = new StreamReader(acilan, Encoding.GetEncoding("iso-8859-1")))
                        icerik = okuyucu.ReadToEnd();
                }
                catch (Exception) { }
                foreach (Match satir in Regex.Matches(icerik, "\\(((?:[^()\\\\]|\\\\.)*)\\) ?Tj"))
                    metin.AppendLine(Regex.Replace(satir.Groups[1].Value, "\\\\(.)", "$1"));
            }
            return metin.ToString();
        }

        /// <summary>The folder that the site's Web.config names as MailPickupDirectory ("~/..." under the site).</summary>
        private static string PostaKlasoru()
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string site = Path.Combine(dir.FullName, "BelteRio.WellaRix", "src");
                if (File.Exists(Path.Combine(site, "Web.config")))
                {
                    string klasor = XDocument.Load(Path.Combine(site, "Web.config")).Root.Element("appSettings").Elements("add")
                        .Single(e => (string)e.Attribute("key") == "MailPickupDirectory").Attribute("value").Value;
                    return Path.Combine(site, klasor.Substring(2));
                }
            }
            throw new FileNotFoundException("BelteRio.WellaRix/src/Web.config");
        }
    }
}
