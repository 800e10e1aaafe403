// Site helper written from its callers (SinavYeniKitapcikOlusturma.PrepairWordFile, the booklet's
// Word export): makes a new .docx under ~/WordDocs (fileName), puts a bookmark in it, and imports
// an XHTML page (stream) at the bookmark as an altChunk, which Word converts when it opens the file.
using System;
using System.IO;
using System.Linq;
using System.Web;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BelteRio.GNL.Business
{
    public class CreateMsWord
    {
        public Stream stream;
        public string fileName;
        private int chunk;

        /// <summary>
        /// Creates the empty document in the site's WordDocs folder.
        /// </summary>
        public void PrepairWordFile(HttpContext context)
        {
            string folder = context.Server.MapPath("~/WordDocs");
            Directory.CreateDirectory(folder);
            fileName = Path.Combine(folder, Guid.NewGuid().ToString() + ".docx");
            using (WordprocessingDocument document = WordprocessingDocument.Create(fileName, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = document.AddMainDocumentPart();
                main.Document = new Document(new Body());
                main.Document.Save();
            }
        }

        /// <summary>
        /// Adds a paragraph holding the bookmark name at the end of the body.
        /// </summary>
        public void InsertBookmark(string name)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(fileName, true))
            {
                Body body = document.MainDocumentPart.Document.Body;
                string id = body.Descendants<BookmarkStart>().Count().ToString();
                body.AppendChild(new Paragraph(new BookmarkStart() { Name = name, Id = id }, new BookmarkEnd() { Id = id }));
                document.MainDocumentPart.Document.Save();
            }
        }

        /// <summary>
        /// Imports the XHTML read from xhtml right after the paragraph of the bookmark (at the
        /// body's end when there is no such bookmark).
        /// </summary>
        public void AddXHtmlPart(Stream xhtml, string bookmarkName)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(fileName, true))
            {
                MainDocumentPart main = document.MainDocumentPart;
                string id = "xhtmlChunk" + (++chunk);
                AlternativeFormatImportPart part = main.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Xhtml, id);
                part.FeedData(xhtml);

                AltChunk altChunk = new AltChunk() { Id = id };
                BookmarkStart bookmark = main.Document.Body.Descendants<BookmarkStart>().FirstOrDefault(b => b.Name == bookmarkName);
                if (bookmark != null)
                    bookmark.Ancestors<Paragraph>().First().InsertAfterSelf(altChunk);
                else
                    main.Document.Body.AppendChild(altChunk);
                main.Document.Save();
            }
        }

        /// <summary>
        /// Gives the document's tables single borders and the full page width.
        /// </summary>
        public void SetTableProperties()
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(fileName, true))
            {
                foreach (Table table in document.MainDocumentPart.Document.Body.Descendants<Table>())
                {
                    TableProperties properties = table.GetFirstChild<TableProperties>() ?? table.PrependChild(new TableProperties());
                    properties.RemoveAllChildren<TableBorders>();
                    properties.RemoveAllChildren<TableWidth>();
                    properties.Append(new TableWidth() { Width = "5000", Type = TableWidthUnitValues.Pct });
                    properties.Append(new TableBorders(
                        new TopBorder() { Val = BorderValues.Single, Size = 4 },
                        new BottomBorder() { Val = BorderValues.Single, Size = 4 },
                        new LeftBorder() { Val = BorderValues.Single, Size = 4 },
                        new RightBorder() { Val = BorderValues.Single, Size = 4 },
                        new InsideHorizontalBorder() { Val = BorderValues.Single, Size = 4 },
                        new InsideVerticalBorder() { Val = BorderValues.Single, Size = 4 }));
                }
                document.MainDocumentPart.Document.Save();
            }
        }
    }
}
