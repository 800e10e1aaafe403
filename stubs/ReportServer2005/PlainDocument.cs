// Part of the stand-in for the ReportExecution2005 web-service proxy: writes a report's title and
// rows as a plain document in the format asked (PDF, EXCEL as an HTML table, MHTML, CSV, XML).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace BelteRio.WellaRix.ReportExecution2005
{
    internal static class PlainDocument
    {
        public static byte[] Render(string format, string title, List<string[]> rows, out string extension, out string mimeType)
        {
            switch ((format ?? string.Empty).ToUpperInvariant())
            {
                case "PDF":
                    extension = "pdf"; mimeType = "application/pdf";
                    return Pdf(title, rows);
                // Unlike the EXCEL extension of Reporting Services, which returns a binary
                // workbook, this stub returns an HTML table under the xls extension and Excel MIME
                // type.
                case "EXCEL":
                    extension = "xls"; mimeType = "application/vnd.ms-excel";
                    return Encoding.UTF8.GetBytes(Html(title, rows));
                case "MHTML":
                    extension = "mhtml"; mimeType = "multipart/related";
                    return Encoding.UTF8.GetBytes("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"part\"\r\n\r\n--part\r\n"
                        + "Content-Type: text/html; charset=utf-8\r\n\r\n" + Html(title, rows) + "\r\n--part--\r\n");
                case "CSV":
                    extension = "csv"; mimeType = "text/csv";
                    StringBuilder csv = new StringBuilder(Csv(title) + "\r\n");
                    foreach (string[] row in rows)
                        csv.Append(Csv(row[0]) + "," + Csv(row[1]) + "\r\n");
                    return Encoding.UTF8.GetBytes(csv.ToString());
                case "XML":
                    extension = "xml"; mimeType = "text/xml";
                    MemoryStream stream = new MemoryStream();
                    using (XmlWriter xml = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    {
                        xml.WriteStartElement("Report");
                        xml.WriteAttributeString("Name", title);
                        foreach (string[] row in rows)
                        {
                            xml.WriteStartElement("Parameter");
                            xml.WriteAttributeString("Name", row[0]);
                            xml.WriteString(row[1]);
                            xml.WriteEndElement();
                        }
                        xml.WriteEndElement();
                    }
                    return stream.ToArray();
                default:
                    throw new NotSupportedException("The rendering extension " + format + " is not available here.");
            }
        }

        private static string Html(string title, List<string[]> rows)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(title)
                + "</title></head><body><table border=\"1\"><caption>" + HttpUtility.HtmlEncode(title) + "</caption>");
            foreach (string[] row in rows)
                html.Append("<tr><th>" + HttpUtility.HtmlEncode(row[0]) + "</th><td>" + HttpUtility.HtmlEncode(row[1]) + "</td></tr>");
            return html.Append("</table></body></html>").ToString();
        }

        private static string Csv(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// A PDF of text lines in Helvetica, 60 lines a page. Letters outside WinAnsi are written
        /// as their nearest Latin letter (the Turkish g, s, dotless i and dotted I) or as '?'.
        /// </summary>
        private static byte[] Pdf(string title, List<string[]> rows)
        {
            // The PDF renderer of Reporting Services lays out the report design with embedded
            // fonts; this stub writes only the title and the name and value lines, with no layout.
            List<string> lines = new List<string>();
            lines.Add(title);
            lines.Add(string.Empty);
            foreach (string[] row in rows)
                foreach (string line in (row[0] + ": " + row[1]).Replace("\r", string.Empty).Split('\n'))
                    lines.Add(line);

            const int linesPerPage = 60;
            int pageCount = Math.Max(1, (lines.Count + linesPerPage - 1) / linesPerPage);
            List<string> objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pageCount; p++)
                kids.Append((4 + 2 * p) + " 0 R ");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int p = 0; p < pageCount; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                for (int i = p * linesPerPage; i < Math.Min(lines.Count, (p + 1) * linesPerPage); i++)
                    content.Append("(" + PdfText(lines[i]) + ") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            // Every character is one byte here (PdfText keeps them below 256), so string lengths
            // are byte offsets.
            return Encoding.GetEncoding("iso-8859-1").GetBytes(pdf.ToString());
        }

        private static string PdfText(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                char d = c == 'ğ' ? 'g' : c == 'Ğ' ? 'G' : c == 'ş' ? 's' : c == 'Ş' ? 'S' : c == 'ı' ? 'i' : c == 'İ' ? 'I' : c;
                if (d == '(' || d == ')' || d == '\\')
                    result.Append('\\').Append(d);
                else if (d < ' ' || d > 'ÿ' || (d >= '\u007f' && d < '\u00a0'))
                    result.Append('?');
                else
                    result.Append(d);
            }
            return result.ToString();
        }
    }
}
