using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A question printed to Word from the question entry (Print): the entry fetches
    /// DesktopModules/SB/SoruViewerWord.aspx from its own site and puts the question into the Word
    /// template (WordDocs/Templates); the teacher gets the .docx.
    /// </summary>
    public class SoruViewerWordTests
    {
        private const string Dugum = SoruGirisi.Yuzdeler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_WordBelgesineYazdirilir_KaydedilmemisSoruMesajVerir()
        {
            string birinci = "Word " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Word " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "3", "40");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                // The second, shown after its save, printed: its text and choices, not the first's.
                string belge = Word(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Print"));
                Assert.Contains(ikinci, belge);
                Assert.Contains("C" + ikinci, belge);
                Assert.DoesNotContain(birinci, belge);

                // The first, chosen, printed.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[0])));
                belge = Word(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Print"));
                Assert.Contains(birinci, belge);
                Assert.DoesNotContain(ikinci, belge);

                // A new question not saved yet has no computer number: the page's alert, no file.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__New"));
                HttpResponseMessage yanit = site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Print");
                Assert.Equal("text/html", yanit.Content.Headers.ContentType.MediaType);
                Assert.Contains("alert(\"Input string was not in a correct format.\");", SiteClient.Read(yanit));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>The text of the .docx the response sends.</summary>
        private static string Word(HttpResponseMessage yanit)
        {
            Assert.Equal("application/vnd.ms-word.document.12", yanit.Content.Headers.ContentType.MediaType);
            return Metin(yanit.Content.ReadAsByteArrayAsync().Result);
        }

        /// <summary>The text of a .docx, the HTML it takes in included.</summary>
        internal static string Metin(byte[] dosya)
        {
            using (MemoryStream akim = new MemoryStream(dosya))
            using (WordprocessingDocument belge = WordprocessingDocument.Open(akim, false))
            {
                StringBuilder metin = new StringBuilder(belge.MainDocumentPart.Document.Body.InnerText);
                foreach (AlternativeFormatImportPart parca in belge.MainDocumentPart.AlternativeFormatImportParts)
                    using (StreamReader okuyucu = new StreamReader(parca.GetStream()))
                        metin.Append(okuyucu.ReadToEnd());
                return metin.ToString();
            }
        }
    }
}
