// Site helper written from its callers (the Word exports of booklets and questions:
// KitapcikSorulariKayit, OgretmenSorulariGunluk, DownloadKitapcik, Giris_1280x1024,
// SinavKitapcikViewer, SinavKitapcigiOlusturma_*). Makes a .docx from a Word template (.dotx) in
// the given folder and returns its path:
// - properties: package properties by name (Title, Subject, Creator, Keywords, Description...);
// - texts: each key written in the template (body, headers, footers; in one run) is replaced by
//   its value, e.g. BASLIK;
// - htmls: the paragraph that holds only the key (e.g. HtmlContent) is replaced by the HTML,
//   imported by Word as an altChunk; without such a paragraph the HTML goes at the body's end.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BelteRio.GNL.Business
{
    public static class WordML
    {
        public static string CreateWordDocument(string templatePath, string folder, Dictionary<string, string> properties, Dictionary<string, string> texts, Dictionary<string, string> htmls)
        {
            string documentPath = Path.Combine(folder, Path.GetFileNameWithoutExtension(templatePath) + ".docx");
            File.Copy(templatePath, documentPath, true);

            using (WordprocessingDocument document = WordprocessingDocument.Open(documentPath, true))
            {
                document.ChangeDocumentType(WordprocessingDocumentType.Document);

                foreach (KeyValuePair<string, string> property in properties)
                {
                    System.Reflection.PropertyInfo info = document.PackageProperties.GetType().GetProperty(property.Key);
                    if (info != null && info.PropertyType == typeof(string))
                        info.SetValue(document.PackageProperties, property.Value, null);
                }

                MainDocumentPart main = document.MainDocumentPart;
                List<OpenXmlPartRootElement> roots = new List<OpenXmlPartRootElement>();
                roots.Add(main.Document);
                roots.AddRange(main.HeaderParts.Select(p => (OpenXmlPartRootElement)p.Header));
                roots.AddRange(main.FooterParts.Select(p => (OpenXmlPartRootElement)p.Footer));
                foreach (OpenXmlPartRootElement root in roots)
                    foreach (Text text in root.Descendants<Text>())
                        foreach (KeyValuePair<string, string> pair in texts)
                            if (text.Text.Contains(pair.Key))
                                text.Text = text.Text.Replace(pair.Key, pair.Value);

                Body body = main.Document.Body;
                int chunk = 0;
                foreach (KeyValuePair<string, string> pair in htmls)
                {
                    string id = "htmlChunk" + (++chunk);
                    AlternativeFormatImportPart part = main.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Html, id);
                    byte[] html = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(pair.Value)).ToArray();
                    using (MemoryStream stream = new MemoryStream(html))
                        part.FeedData(stream);

                    AltChunk altChunk = new AltChunk() { Id = id };
                    Paragraph placeholder = body.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText.Trim() == pair.Key);
                    if (placeholder != null)
                        placeholder.Parent.ReplaceChild(altChunk, placeholder);
                    else if (body.LastChild is SectionProperties)
                        body.InsertBefore(altChunk, body.LastChild);
                    else
                        body.AppendChild(altChunk);
                }

                foreach (OpenXmlPartRootElement root in roots)
                    root.Save();
            }
            return documentPath;
        }
    }
}
