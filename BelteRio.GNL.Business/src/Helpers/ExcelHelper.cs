/*
 * Turns tabular data into Excel workbooks in two ways, and builds or extends the SpreadsheetML
 * stylesheets that workbook cells point to. CreateSimpleExcelReport writes each DataTable of a
 * list onto its own sheet through the project's Excel document wrapper and hands back the saved
 * workbook as an in-memory stream. ExportExcelForOgrenciTercihleri uses the Open XML SDK to write
 * a .xlsx file under the web application's ~/WordDocs folder and returns the generated file name.
 * That file has the given student's details in rows 1 and 2, a 17-column header in row 3, and one
 * row per record of the given result set from row 4 on. The other methods assemble stylesheets by
 * hand; a cell picks a style through StyleIndex, which is a zero-based position in the CellFormats
 * list, so the order in which formats are appended is part of their contract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;



namespace BelteRio.GNL.Business.Helpers
{
    /// <summary>
    /// Holds no fields and all of its methods are static, so calls need no set-up and can run in
    /// any order; the file export additionally needs an active HTTP request.
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Creates one sheet per DataTable, in list order, and returns the stream produced by the
        /// wrapper's Save. When addColumnNamesAsHeader is true, each sheet's first row holds the
        /// column names and the data rows follow it; when false, the data rows alone are added.
        /// Each cell receives the raw object stored in the DataRow, so the wrapper decides how it
        /// is typed. With an empty list no CreateSheet call is made before Save, and a null list
        /// throws at the foreach.
        /// </summary>
        public static System.IO.MemoryStream CreateSimpleExcelReport(List<DataTable> dataTables, bool addColumnNamesAsHeader = true)
        {
            Excel.ExcelDocument doc      = new Excel.ExcelDocument();

            // Running counter appended to every sheet name, starting at 1 for the first table, so
            // two tables with the same TableName still get different sheet names.
            var indexStyle = 0;
            foreach (var dataTable in dataTables)
            {
                bool headerAdded = false;
                indexStyle++;
                // Example: two tables both named "Rapor" give the sheets "Rapor1" and "Rapor2",
                // and a third table named "Ozet" gives "Ozet3".
                var sheet = doc.CreateSheet(dataTable.TableName + indexStyle);
                if (!headerAdded)
                {
                    // The header is built before the data loop, so it is the first AddRow call
                    // made on this sheet.
                    if (addColumnNamesAsHeader)
                    {
                        Excel.ExcelRow headerRow = sheet.AddRow();
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            // Header cells pass style 9 to the wrapper, the same index the file
                            // export gives its header cells; data cells below pass null as the
                            // style instead.
                            headerRow.AddCell(column.ColumnName, 9);
                        }
                        headerAdded = true;
                    }
                }

                // Rows and columns are walked in DataTable order, so the sheet mirrors the table:
                // the table's first row becomes the sheet row directly below the header, or the
                // first sheet row when no header is written.
                foreach (DataRow row in dataTable.Rows)
                {
                    Excel.ExcelRow r = sheet.AddRow();
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        // row[column] returns the stored object as is, which is DBNull.Value where
                        // the table holds no value.
                        r.AddCell(row[column], null);
                    }
                }
            }
            // Save runs once, after every sheet is filled; nothing here disposes the returned
            // stream, so releasing it is up to the caller.
            return doc.Save();
        }

        /// <summary>
        /// Writes the student's preference workbook to disk and returns only the generated file
        /// name, not the full path, so a caller must add the WordDocs folder back to reach the
        /// file. It needs a current HTTP request, because the path is resolved through
        /// HttpContext.Current, and a resultSet whose rows carry all seventeen column names read
        /// below; otherwise the DataRow indexer throws. Any failure is rethrown as a new Exception
        /// whose message names this class and method, with the original failure kept as
        /// InnerException.
        /// </summary>
        public static string ExportExcelForOgrenciTercihleri(OgrencilerBLL ogrenci, string realKurumId, EgitimYillari egitimYili, DataTable resultSet)
        {
            string fileName      = null;
            string randomFile    = null;
            // Declared before the try so the catch block can still reach the open document and
            // clear the names.
            DocumentFormat.OpenXml.Packaging.SpreadsheetDocument document = null;

            try
            {
                #region - OGRENCI BILGI -

                // Column letters by zero-based index: filter0[0] is "A" and filter0[16] is "Q".
                // Only single-letter columns exist here, so at most 26 columns can be addressed
                // this way; this export uses the first 17.
                var filter0 = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

                // The name carries the current local time to the second followed by a unique id,
                // so exports started in the same second get separate files.
                randomFile = String.Format("OgrenciTercihleri_{0}_{1}.xlsx", DateTime.Now.ToString("yyyyMMddHHmmss"), Guid.NewGuid().ToString("N"));
                // MapPath turns the application-relative path into a physical path on the server
                // under the site root; the WordDocs folder must already exist, because creating
                // the package opens a new file in it.
                fileName = HttpContext.Current.Server.MapPath("~/WordDocs/" + randomFile);

                // Create writes the file on disk at once and keeps it open until Close at the end
                // of the try or Dispose in the catch.
                document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Create(fileName, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
                // A spreadsheet package needs a workbook part holding a Workbook root before a
                // worksheet part can be added and registered under it.
                DocumentFormat.OpenXml.Packaging.WorkbookPart workbookpart1   = document.AddWorkbookPart();
                workbookpart1.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();

                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart1;
                DocumentFormat.OpenXml.Spreadsheet.Sheets sheets;
                DocumentFormat.OpenXml.Spreadsheet.Sheet sheet;
                DocumentFormat.OpenXml.Spreadsheet.SheetData sheetData;
               

                #region --> sheet1

                // The worksheet starts with one empty SheetData element, and every row written
                // below is appended to it.
                worksheetPart1 = workbookpart1.AddNewPart<DocumentFormat.OpenXml.Packaging.WorksheetPart>();
                worksheetPart1.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(new DocumentFormat.OpenXml.Spreadsheet.SheetData());

                // Sheets is the workbook's list of tabs; each Sheet entry links a tab name to a
                // worksheet part through the relationship id returned by GetIdOfPart.
                sheets = document.WorkbookPart.Workbook.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Sheets());

                // A single entry with SheetId 1 makes this a one-tab workbook; another tab would
                // need its own worksheet part, a unique SheetId and a unique name.
                sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet()
                {
                    Id = document.WorkbookPart.GetIdOfPart(worksheetPart1),
                    SheetId = 1,
                    Name = "mySheet"
                };
                sheets.Append(sheet);

                // Fetches the SheetData created together with the worksheet, so the rows land in
                // the very part that the Sheet entry points to.
                sheetData = worksheetPart1.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.SheetData>();

                // styling
                var workbookStylesPart1 = workbookpart1.AddNewPart<DocumentFormat.OpenXml.Packaging.WorkbookStylesPart>();

                // Cells below with StyleIndex 9 refer to position 9 of the CellFormats in this
                // stylesheet, so it has to hold at least ten cell formats; cells given no
                // StyleIndex use position 0.
                workbookStylesPart1.Stylesheet = Excel.ExcelStyleSheet.AddStandartStyleSheet();
                // Writes the stylesheet into its own part now; the workbook itself is saved
                // separately at the end of the try.
                workbookStylesPart1.Stylesheet.Save();

                #region -->

                // Current one-based row number; it also forms the cell references, so counter 1
                // with filter0[0] gives "A1".
                int counter = 1;

                // SATIR 1 - HEADER
                DocumentFormat.OpenXml.Spreadsheet.Row excelRow = new DocumentFormat.OpenXml.Spreadsheet.Row
                {
                    RowIndex = (DocumentFormat.OpenXml.UInt32Value)(uint)counter,
                    Spans = new DocumentFormat.OpenXml.ListValue<DocumentFormat.OpenXml.StringValue>() { InnerText = "1:7" },
                    DyDescent = 0.25
                };
                // These variables are reused for every row, but each assignment below creates a
                // new Cell, which matters because an Open XML element that already belongs to a
                // row cannot be appended to another one.
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell0;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell1;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell2;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell3;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell4;

                // A kolonu
                excelCell = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[0] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                // Header cells carry DataType String and StyleIndex 9; their texts are fixed and
                // written straight into the cell value rather than into a shared-string table.
                excelCell.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue("Okul"));

                // B kolonu
                excelCell0 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[1] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell0.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue("Sınıf"));

                // C kolonu
                excelCell1 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[2] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell1.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue("Ad"));

                // D kolonu
                excelCell2 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[3] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell2.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue("Soyad"));

                // E kolonu
                excelCell3 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[4] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell3.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue("TC Kimlik No"));

                // Cells are appended in column order A to E, because SpreadsheetML expects the
                // cells of a row in ascending column order.
                excelRow.Append(excelCell);
                excelRow.Append(excelCell0);
                excelRow.Append(excelCell1);
                excelRow.Append(excelCell2);
                excelRow.Append(excelCell3);

                // Rows must also reach SheetData in ascending RowIndex order, which the counter
                // keeps.
                sheetData.Append(excelRow);

                // SATIR 2 - İÇERİK 01
                counter++;
                excelRow = new DocumentFormat.OpenXml.Spreadsheet.Row
                {
                    RowIndex = (DocumentFormat.OpenXml.UInt32Value)(uint)counter,
                    Spans = new DocumentFormat.OpenXml.ListValue<DocumentFormat.OpenXml.StringValue>() { InnerText = "1:7" },
                    DyDescent = 0.25
                };

                // Searches persons by the student's TCKimlikNo, passed as text, together with the
                // given institution id and education year; only the first table of the result is
                // read, and only its first row.
                var resultke = new KisilerBLL().Find(KisiAramaTipleri.TCKimlikNo, KisiAramaKriterleri.Tamami_Esit, ogrenci.KisilerBLL.TCKimlikNo.ToString(), realKurumId, egitimYili, false, true);
                // New A and B cells are built only when the lookup found rows; otherwise excelCell
                // and excelCell0 still refer to the "Okul" and "Sınıf" header cells of row 1.
                if (resultke.Tables[0].Rows.Count != 0)
                {
                    // A kolonu
                    excelCell = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[0] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String
                    };
                    // Data cells have no StyleIndex, so they take cell format 0. School and class
                    // are read from the first result row through the field-name constants of the
                    // OkulBLL and SiniflarBLL data layers, and a DBNull value turns into an empty
                    // string through ToString.
                    excelCell.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(resultke.Tables[0].Rows[0][OkulBLL.DAL.FIELD_OKULADI].ToString()));

                    // B kolonu
                    excelCell0 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[1] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String
                    };
                    excelCell0.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(resultke.Tables[0].Rows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString()));
                }

                // C kolonu
                excelCell1 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[2] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String
                };
                // Name, surname and id come from the ogrenci object itself, so these three cells
                // are written even when the lookup returned nothing.
                excelCell1.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(ogrenci.KisilerBLL.Adi));

                // D kolonu
                excelCell2 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[3] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String
                };
                excelCell2.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(ogrenci.KisilerBLL.Soyadi));

                // E kolonu
                excelCell3 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[4] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String
                };
                // The id is stored as a string cell, so Excel shows it as text instead of
                // converting it to a number.
                excelCell3.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(ogrenci.KisilerBLL.TCKimlikNo.ToString()));

                // This repeats the check made at the lookup: without it, the header cells for A
                // and B, already children of row 1, would be appended again, and Open XML throws
                // InvalidOperationException for an element that already has a parent.
                if (resultke.Tables[0].Rows.Count != 0)
                {
                    excelRow.Append(excelCell);
                    excelRow.Append(excelCell0);
                }
                excelRow.Append(excelCell1);
                excelRow.Append(excelCell2);
                excelRow.Append(excelCell3);

                sheetData.Append(excelRow);

                #endregion -->
                
                #endregion

                #endregion

                #region - ÖĞRENCİ TERCIHLERI -
                
                // Header texts for the preference table in column order: columnHeaderN goes to the
                // Nth column, so columnHeader1 lands in A3 and columnHeader17 in Q3.
                string columnHeader1  = "Tercih Sırası";
                string columnHeader2  = "İl";
                string columnHeader3  = "Okul";
                string columnHeader4  = "Okul Türü";
                string columnHeader5  = "Fakülte";
                string columnHeader6  = "Bölüm Kodu";
                string columnHeader7  = "Bölüm Adı";
                string columnHeader8  = "Öğretim Süresi";
                string columnHeader9  = "Puan Tipi";
                string columnHeader10 = "Genel Kontenjan";
                string columnHeader11 = "Yerleştirme Puanı";
                string columnHeader12 = "Özel Koşullar";
                string columnHeader13 = "0.15'li Başarı Sırası";
                string columnHeader14 = "En Küçük Puan";
                string columnHeader15 = "Yerleştirme Başarı Sırası";
                string columnHeader16 = "Girebilir";
                string columnHeader17 = "Yeni Açılan Bölüm";
                
                // SATIR 3 - HEADER
                counter = 3;
                // counter was set to 3 outright rather than incremented, so this header always
                // sits on row 3, directly under the student row.
                excelRow = new DocumentFormat.OpenXml.Spreadsheet.Row
                {
                    RowIndex = (DocumentFormat.OpenXml.UInt32Value)(uint)counter,
                    Spans = new DocumentFormat.OpenXml.ListValue<DocumentFormat.OpenXml.StringValue>() { InnerText = "1:7" },
                    DyDescent = 0.25
                };

                // A kolonu
                excelCell = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[0] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader1));

                // B kolonu
                excelCell0 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[1] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell0.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader2));

                // C kolonu
                excelCell1 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[2] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell1.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader3));

                // D kolonu
                excelCell2 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[3] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell2.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader4));

                // E kolonu
                excelCell3 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[4] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell3.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader5));

                // F kolonu
                excelCell4 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[5] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell4.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader6));

                // G kolonu
                var excelCell5 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[6] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                // Cells from G onwards are declared here with var, because the declarations at the
                // top of the method stop at excelCell4.
                excelCell5.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader7));

                // H kolonu
                var excelCell6 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[7] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell6.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader8));

                // I kolonu
                var excelCell7 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[8] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell7.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader9));

                // J kolonu
                var excelCell8 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[9] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell8.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader10));

                // K kolonu
                var excelCell9 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[10] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell9.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader11));

                // L kolonu
                var excelCell10 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[11] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell10.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader12));

                // M kolonu
                var excelCell11 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[12] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell11.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader13));

                // N kolonu
                var excelCell12 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[13] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell12.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader14));

                // O kolonu
                var excelCell13 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[14] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell13.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader15));

                // P kolonu
                var excelCell14 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[15] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell14.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader16));

                // Q kolonu
                var excelCell15 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                {
                    CellReference = filter0[16] + counter,
                    DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    StyleIndex = (DocumentFormat.OpenXml.UInt32Value)9U
                };
                excelCell15.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(columnHeader17));

                // All seventeen cells are appended from A to Q, keeping the ascending column order
                // the format expects.
                excelRow.Append(excelCell);
                excelRow.Append(excelCell0);
                excelRow.Append(excelCell1);
                excelRow.Append(excelCell2);
                excelRow.Append(excelCell3);
                excelRow.Append(excelCell4);
                excelRow.Append(excelCell5);
                excelRow.Append(excelCell6);
                excelRow.Append(excelCell7);
                excelRow.Append(excelCell8);
                excelRow.Append(excelCell9);
                excelRow.Append(excelCell10);
                excelRow.Append(excelCell11);
                excelRow.Append(excelCell12);
                excelRow.Append(excelCell13);
                excelRow.Append(excelCell14);
                excelRow.Append(excelCell15);

                sheetData.Append(excelRow);

                // SATIR 4 - İÇERİK
                counter++;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell16;
                DocumentFormat.OpenXml.Spreadsheet.Cell excelCell17;
                // One sheet row per DataRow, in the result set's own order, starting at row 4: the
                // first record fills A4:Q4 and the second fills A5:Q5. An empty resultSet leaves
                // the sheet with rows 1 to 3 only.
                foreach (DataRow dr in resultSet.Rows)
                {
                    // A fresh Row and fresh Cells are made for every record; the objects from the
                    // previous pass are already attached to SheetData and could not be appended
                    // again.
                    excelRow = new DocumentFormat.OpenXml.Spreadsheet.Row
                    {
                        RowIndex = (DocumentFormat.OpenXml.UInt32Value)(uint)counter,
                        Spans = new DocumentFormat.OpenXml.ListValue<DocumentFormat.OpenXml.StringValue>() { InnerText = "1:7" },
                        DyDescent = 0.25
                    };

                    // A kolonu
                    excelCell = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[0] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    // Every value, numbers included, passes through ToString and is stored as a
                    // string cell, so scores and ranks appear as text and follow the server's
                    // current culture; for example, a decimal 412.5 becomes "412,5" under a
                    // culture with a comma decimal separator. A column name missing from resultSet
                    // makes the indexer throw ArgumentException.
                    excelCell.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["TercihSirasi"].ToString()));

                    // B kolonu
                    excelCell0 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[1] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell0.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["IlAdi"].ToString()));

                    // C kolonu
                    excelCell1 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[2] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell1.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["HedefOkulAdi"].ToString()));

                    // D kolonu
                    excelCell2 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[3] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell2.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["HedefOkulTurAdi"].ToString()));

                    // E kolonu
                    excelCell3 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[4] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell3.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["FakulteAdi"].ToString()));

                    // F kolonu
                    excelCell4 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[5] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell4.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["BolumKodu"].ToString()));

                    // G kolonu
                    excelCell5 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[6] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell5.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["BolumAdi"].ToString()));

                    // H kolonu
                    excelCell6 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[7] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell6.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["OgretimSuresi"].ToString()));

                    // I kolonu
                    excelCell7 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[8] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell7.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["PuanTipAdi"].ToString()));

                    // J kolonu
                    excelCell8 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[9] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell8.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["GenelKontenjan"].ToString()));

                    // K kolonu
                    excelCell9 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[10] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell9.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["YerlestirmePuani"].ToString()));

                    // L kolonu
                    excelCell10 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[11] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell10.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["OzelKosullar"].ToString()));

                    // M kolonu
                    excelCell11 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[12] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell11.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["BasariSirasi015"].ToString()));

                    // N kolonu
                    excelCell12 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[13] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell12.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["GenelEnKucukPuan"].ToString()));

                    // O kolonu
                    excelCell13 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[14] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell13.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["YerlestirmeBasariSirasi"].ToString()));

                    // P kolonu
                    excelCell14 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[15] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell14.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["Girebilir"].ToString()));

                    // Q kolonu
                    excelCell15 = new DocumentFormat.OpenXml.Spreadsheet.Cell()
                    {
                        CellReference = filter0[16] + counter,
                        DataType = DocumentFormat.OpenXml.Spreadsheet.CellValues.String,
                    };
                    excelCell15.Append(new DocumentFormat.OpenXml.Spreadsheet.CellValue(dr["YeniAcilanBolum"].ToString()));

                    excelRow.Append(excelCell);
                    excelRow.Append(excelCell0);
                    excelRow.Append(excelCell1);
                    excelRow.Append(excelCell2);
                    excelRow.Append(excelCell3);
                    excelRow.Append(excelCell4);
                    excelRow.Append(excelCell5);
                    excelRow.Append(excelCell6);
                    excelRow.Append(excelCell7);
                    excelRow.Append(excelCell8);
                    excelRow.Append(excelCell9);
                    excelRow.Append(excelCell10);
                    excelRow.Append(excelCell11);
                    excelRow.Append(excelCell12);
                    excelRow.Append(excelCell13);
                    excelRow.Append(excelCell14);
                    excelRow.Append(excelCell15);

                    sheetData.Append(excelRow);

                    // The counter advances only after the row has been appended, so RowIndex and
                    // the cell references of one record always carry the same number.
                    counter++;
                }

                #endregion

                // The workbook part is saved first, then Close writes out the package and releases
                // the file, after which the file can be opened by its name.
                workbookpart1.Workbook.Save();
                document.Close();
            }
            catch (Exception ex)
            {
                // Releases the file handle of a document left open by the failure.
                if (document != null)
                {
                    try { document.Dispose(); } catch { }
                }

                fileName   = null;
                randomFile = null;

                // Builds a message of the form "<declaring type> -
                // ExportExcelForOgrenciTercihleri" through reflection; the caught exception
                // becomes InnerException, so its own message and stack trace are kept.
                var details = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType + " - " + System.Reflection.MethodBase.GetCurrentMethod().Name;
                throw new Exception(details, ex);
            }

            // Reached only on success; the value is the bare file name in the form
            // OgrenciTercihleri_<14-digit local timestamp>_<32 hex digits>.xlsx.
            return randomFile;
        }
        
        /// <summary>
        /// Replaces the stylesheet of the given part with a fixed one that holds one font, two
        /// fills, one border, one cell style format and three cell formats. By position, cell
        /// format 0 is plain, 1 uses custom number format 164 and 2 uses built-in number format 4.
        /// Every Count attribute is set by hand to match the children appended, so changing a list
        /// means changing its Count as well. Nothing is saved here; the part or the package has to
        /// be saved afterwards.
        /// </summary>
        public static void GenerateWorkbookStylesPart1Content(DocumentFormat.OpenXml.Packaging.WorkbookStylesPart workbookStylesPart1)
        {
            // Lists x14ac as ignorable through markup compatibility, and the two declarations
            // below bind the mc and x14ac prefixes, so a reader that does not know that namespace
            // may skip its content.
            DocumentFormat.OpenXml.Spreadsheet.Stylesheet stylesheet1 = new DocumentFormat.OpenXml.Spreadsheet.Stylesheet() { MCAttributes = new DocumentFormat.OpenXml.MarkupCompatibilityAttributes() { Ignorable = "x14ac" } };
            stylesheet1.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
            stylesheet1.AddNamespaceDeclaration("x14ac", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/ac");

            DocumentFormat.OpenXml.Spreadsheet.NumberingFormats numberingFormats1 = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormats() { Count = (DocumentFormat.OpenXml.UInt32Value)1U };
            // Custom number formats take ids from 164 upward, because lower ids are reserved for
            // built-in formats. The code has two sections split by a semicolon, the first for
            // positive values and zero and the second for negatives, which show in red without a
            // minus sign: -1234.5 displays as 1,234.50 in red.
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat numberingFormat1 = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat() { NumberFormatId = (DocumentFormat.OpenXml.UInt32Value)164U, FormatCode = "#,##0.00;[Red]#,##0.00" };

            numberingFormats1.Append(numberingFormat1);

            // Count 1 has to match the single font appended below, which every cell format
            // references as FontId 0.
            DocumentFormat.OpenXml.Spreadsheet.Fonts fonts1 = new DocumentFormat.OpenXml.Spreadsheet.Fonts() { Count = (DocumentFormat.OpenXml.UInt32Value)1U, KnownFonts = true };

            DocumentFormat.OpenXml.Spreadsheet.Font font1 = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontSize fontSize1 = new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 11D };
            DocumentFormat.OpenXml.Spreadsheet.Color color1 = new DocumentFormat.OpenXml.Spreadsheet.Color() { Theme = (DocumentFormat.OpenXml.UInt32Value)1U };
            DocumentFormat.OpenXml.Spreadsheet.FontName fontName1 = new DocumentFormat.OpenXml.Spreadsheet.FontName() { Val = "Calibri" };
            DocumentFormat.OpenXml.Spreadsheet.FontFamilyNumbering fontFamilyNumbering1 = new DocumentFormat.OpenXml.Spreadsheet.FontFamilyNumbering() { Val = 2 };
            DocumentFormat.OpenXml.Spreadsheet.FontCharSet fontCharSet1 = new DocumentFormat.OpenXml.Spreadsheet.FontCharSet() { Val = 162 };
            DocumentFormat.OpenXml.Spreadsheet.FontScheme fontScheme1 = new DocumentFormat.OpenXml.Spreadsheet.FontScheme() { Val = DocumentFormat.OpenXml.Spreadsheet.FontSchemeValues.Minor };

            font1.Append(fontSize1);
            font1.Append(color1);
            font1.Append(fontName1);
            font1.Append(fontFamilyNumbering1);
            font1.Append(fontCharSet1);
            font1.Append(fontScheme1);

            fonts1.Append(font1);

            // Two fills, None and then Gray125, occupy positions 0 and 1, the pair that
            // spreadsheet readers expect at the start of the fill list; any custom fill would
            // therefore start at index 2.
            DocumentFormat.OpenXml.Spreadsheet.Fills fills1 = new DocumentFormat.OpenXml.Spreadsheet.Fills() { Count = (DocumentFormat.OpenXml.UInt32Value)2U };

            DocumentFormat.OpenXml.Spreadsheet.Fill fill1 = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            DocumentFormat.OpenXml.Spreadsheet.PatternFill patternFill1 = new DocumentFormat.OpenXml.Spreadsheet.PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.None };

            fill1.Append(patternFill1);

            DocumentFormat.OpenXml.Spreadsheet.Fill fill2 = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            DocumentFormat.OpenXml.Spreadsheet.PatternFill patternFill2 = new DocumentFormat.OpenXml.Spreadsheet.PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Gray125 };

            fill2.Append(patternFill2);

            fills1.Append(fill1);
            fills1.Append(fill2);

            DocumentFormat.OpenXml.Spreadsheet.Borders borders1 = new DocumentFormat.OpenXml.Spreadsheet.Borders() { Count = (DocumentFormat.OpenXml.UInt32Value)1U };

            // A single border with all sides empty, referenced as BorderId 0 by every cell format
            // below.
            DocumentFormat.OpenXml.Spreadsheet.Border border1 = new DocumentFormat.OpenXml.Spreadsheet.Border();
            DocumentFormat.OpenXml.Spreadsheet.LeftBorder leftBorder1 = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder();
            DocumentFormat.OpenXml.Spreadsheet.RightBorder rightBorder1 = new DocumentFormat.OpenXml.Spreadsheet.RightBorder();
            DocumentFormat.OpenXml.Spreadsheet.TopBorder topBorder1 = new DocumentFormat.OpenXml.Spreadsheet.TopBorder();
            DocumentFormat.OpenXml.Spreadsheet.BottomBorder bottomBorder1 = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder();
            DocumentFormat.OpenXml.Spreadsheet.DiagonalBorder diagonalBorder1 = new DocumentFormat.OpenXml.Spreadsheet.DiagonalBorder();

            border1.Append(leftBorder1);
            border1.Append(rightBorder1);
            border1.Append(topBorder1);
            border1.Append(bottomBorder1);
            border1.Append(diagonalBorder1);

            borders1.Append(border1);

            // The one cell style format, index 0, backs the Normal style through its FormatId, and
            // each cell format below inherits from it through FormatId 0.
            DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats cellStyleFormats1 = new DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats() { Count = (DocumentFormat.OpenXml.UInt32Value)1U };
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat1 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = (DocumentFormat.OpenXml.UInt32Value)0U, FontId = (DocumentFormat.OpenXml.UInt32Value)0U, FillId = (DocumentFormat.OpenXml.UInt32Value)0U, BorderId = (DocumentFormat.OpenXml.UInt32Value)0U };

            cellStyleFormats1.Append(cellFormat1);

            // Count 3 must match the three cell formats appended below, and a cell's StyleIndex
            // chooses among them by position 0 to 2.
            DocumentFormat.OpenXml.Spreadsheet.CellFormats cellFormats1 = new DocumentFormat.OpenXml.Spreadsheet.CellFormats() { Count = (DocumentFormat.OpenXml.UInt32Value)3U };
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat2 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = (DocumentFormat.OpenXml.UInt32Value)0U, FontId = (DocumentFormat.OpenXml.UInt32Value)0U, FillId = (DocumentFormat.OpenXml.UInt32Value)0U, BorderId = (DocumentFormat.OpenXml.UInt32Value)0U, FormatId = (DocumentFormat.OpenXml.UInt32Value)0U };

            // ApplyNumberFormat tells the reader to use this format's own number format instead of
            // the one inherited from the cell style format.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat3 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = (DocumentFormat.OpenXml.UInt32Value)164U, FontId = (DocumentFormat.OpenXml.UInt32Value)0U, FillId = (DocumentFormat.OpenXml.UInt32Value)0U, BorderId = (DocumentFormat.OpenXml.UInt32Value)0U, FormatId = (DocumentFormat.OpenXml.UInt32Value)0U, ApplyNumberFormat = true };

            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat4 = new DocumentFormat.OpenXml.Spreadsheet.CellFormat() { NumberFormatId = (DocumentFormat.OpenXml.UInt32Value)4U, FontId = (DocumentFormat.OpenXml.UInt32Value)0U, FillId = (DocumentFormat.OpenXml.UInt32Value)0U, BorderId = (DocumentFormat.OpenXml.UInt32Value)0U, FormatId = (DocumentFormat.OpenXml.UInt32Value)0U, ApplyNumberFormat = true };

            cellFormats1.Append(cellFormat2);
            cellFormats1.Append(cellFormat3);
            cellFormats1.Append(cellFormat4);

            DocumentFormat.OpenXml.Spreadsheet.CellStyles cellStyles1 = new DocumentFormat.OpenXml.Spreadsheet.CellStyles() { Count = (DocumentFormat.OpenXml.UInt32Value)1U };
            // The Normal style with BuiltinId 0 is the default cell style, and it points at cell
            // style format 0.
            DocumentFormat.OpenXml.Spreadsheet.CellStyle cellStyle1 = new DocumentFormat.OpenXml.Spreadsheet.CellStyle() { Name = "Normal", FormatId = (DocumentFormat.OpenXml.UInt32Value)0U, BuiltinId = (DocumentFormat.OpenXml.UInt32Value)0U };

            cellStyles1.Append(cellStyle1);
            DocumentFormat.OpenXml.Spreadsheet.DifferentialFormats differentialFormats1 = new DocumentFormat.OpenXml.Spreadsheet.DifferentialFormats() { Count = (DocumentFormat.OpenXml.UInt32Value)0U };
            // Both lists are empty with Count 0; only the names of the default table style and
            // default pivot style are set.
            DocumentFormat.OpenXml.Spreadsheet.TableStyles tableStyles1 = new DocumentFormat.OpenXml.Spreadsheet.TableStyles() { Count = (DocumentFormat.OpenXml.UInt32Value)0U, DefaultTableStyle = "TableStyleMedium2", DefaultPivotStyle = "PivotStyleLight16" };

            DocumentFormat.OpenXml.Spreadsheet.StylesheetExtensionList stylesheetExtensionList1 = new DocumentFormat.OpenXml.Spreadsheet.StylesheetExtensionList();

            // The extension is identified by its Uri and carries only a default slicer style, in
            // the x14 namespace declared on it.
            DocumentFormat.OpenXml.Spreadsheet.StylesheetExtension stylesheetExtension1 = new DocumentFormat.OpenXml.Spreadsheet.StylesheetExtension() { Uri = "{EB79DEF2-80B8-43e5-95BD-54CBDDF9020C}" };
            stylesheetExtension1.AddNamespaceDeclaration("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            DocumentFormat.OpenXml.Office2010.Excel.SlicerStyles slicerStyles1 = new DocumentFormat.OpenXml.Office2010.Excel.SlicerStyles() { DefaultSlicerStyle = "SlicerStyleLight1" };

            stylesheetExtension1.Append(slicerStyles1);

            stylesheetExtensionList1.Append(stylesheetExtension1);

            // Children are appended in the order the SpreadsheetML schema fixes for a stylesheet:
            // number formats, fonts, fills, borders, cell style formats, cell formats, cell
            // styles, differential formats, table styles and extensions. Another order produces a
            // file that Excel may reject or repair.
            stylesheet1.Append(numberingFormats1);
            stylesheet1.Append(fonts1);
            stylesheet1.Append(fills1);
            stylesheet1.Append(borders1);
            stylesheet1.Append(cellStyleFormats1);
            stylesheet1.Append(cellFormats1);
            stylesheet1.Append(cellStyles1);
            stylesheet1.Append(differentialFormats1);
            stylesheet1.Append(tableStyles1);
            stylesheet1.Append(stylesheetExtensionList1);

            // Assigning replaces any stylesheet the part already held; saving is left to the
            // caller.
            workbookStylesPart1.Stylesheet = stylesheet1;
        }


        /// <summary>
        /// Builds a stylesheet with five cell formats chosen by StyleIndex: 0 default, 1 date and
        /// time, 2 four decimals, 3 two decimals and 4 text. Each non-default entry gets its own
        /// custom number format, numbered from 164 upward in creation order, so the ids are 164,
        /// 165, 166 and 167. Every Count is taken from the children actually appended, so a list
        /// can grow without a hand-kept count. The stylesheet is returned without being attached to
        /// any part.
        /// </summary>
        private static DocumentFormat.OpenXml.Spreadsheet.Stylesheet CreateStylesheet()
        {
            DocumentFormat.OpenXml.Spreadsheet.Stylesheet ss = new DocumentFormat.OpenXml.Spreadsheet.Stylesheet();
            DocumentFormat.OpenXml.Spreadsheet.Fonts fts  = new DocumentFormat.OpenXml.Spreadsheet.Fonts();
            DocumentFormat.OpenXml.Spreadsheet.Font ft    = new DocumentFormat.OpenXml.Spreadsheet.Font();
            DocumentFormat.OpenXml.Spreadsheet.FontName ftn  = new DocumentFormat.OpenXml.Spreadsheet.FontName();
            ftn.Val = "Calibri";
            DocumentFormat.OpenXml.Spreadsheet.FontSize ftsz = new DocumentFormat.OpenXml.Spreadsheet.FontSize();
            ftsz.Val = 11;
            ft.FontName = ftn;
            ft.FontSize = ftsz;
            fts.Append(ft);
            // Count is read after the append so it reflects the children present, here 1.
            fts.Count = (uint)fts.ChildElements.Count;

            DocumentFormat.OpenXml.Spreadsheet.Fills fills = new DocumentFormat.OpenXml.Spreadsheet.Fills();
            DocumentFormat.OpenXml.Spreadsheet.Fill fill;
            DocumentFormat.OpenXml.Spreadsheet.PatternFill patternFill;
            // None and Gray125 take fill positions 0 and 1, the two fills expected at the start of
            // the list.
            fill = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            patternFill = new DocumentFormat.OpenXml.Spreadsheet.PatternFill();
            patternFill.PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.None;
            fill.PatternFill = patternFill;
            fills.Append(fill);
            fill = new DocumentFormat.OpenXml.Spreadsheet.Fill();
            patternFill = new DocumentFormat.OpenXml.Spreadsheet.PatternFill();
            patternFill.PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Gray125;
            fill.PatternFill = patternFill;
            fills.Append(fill);
            fills.Count = (uint)fills.ChildElements.Count;

            DocumentFormat.OpenXml.Spreadsheet.Borders borders = new DocumentFormat.OpenXml.Spreadsheet.Borders();
            DocumentFormat.OpenXml.Spreadsheet.Border border;
            border = new DocumentFormat.OpenXml.Spreadsheet.Border();
            border.LeftBorder = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder();
            border.RightBorder = new DocumentFormat.OpenXml.Spreadsheet.RightBorder();
            border.TopBorder = new DocumentFormat.OpenXml.Spreadsheet.TopBorder();
            border.BottomBorder = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder();
            border.DiagonalBorder = new DocumentFormat.OpenXml.Spreadsheet.DiagonalBorder();
            borders.Append(border);
            borders.Count = (uint)borders.ChildElements.Count;

            // The single cell style format, index 0, which every cell format below names through
            // FormatId 0.
            DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats csfs = new DocumentFormat.OpenXml.Spreadsheet.CellStyleFormats();
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = 0;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            csfs.Append(cf);
            csfs.Count = (uint)csfs.ChildElements.Count;

            // Next free custom number format id; each format below takes the current value and
            // then raises it by one, because iExcelIndex++ is a postfix increment.
            uint iExcelIndex = 164;
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormats nfs = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormats();
            DocumentFormat.OpenXml.Spreadsheet.CellFormats cfs = new DocumentFormat.OpenXml.Spreadsheet.CellFormats();

            // index 0 - default
            cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = 0;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            cf.FormatId = 0;
            cfs.Append(cf);

            // index 1 - datetime
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfDateTime     = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // Receives 164 and leaves iExcelIndex at 165. In this format code the mm after hh
            // counts as minutes in Excel format syntax, while the first mm is the month.
            nfDateTime.NumberFormatId = iExcelIndex++;
            nfDateTime.FormatCode = "dd/mm/yyyy hh:mm:ss";
            nfs.Append(nfDateTime);

            cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = nfDateTime.NumberFormatId;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            cf.FormatId = 0;
            cf.ApplyNumberFormat = true;
            cfs.Append(cf);

            // index 2 - decimal 4
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfDecimalValue = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // Receives 165: four decimals with thousands separators, so 1234.5 displays as
            // 1,234.5000.
            nfDecimalValue.NumberFormatId = iExcelIndex++;
            nfDecimalValue.FormatCode = "#,##0.0000";
            nfs.Append(nfDecimalValue);

            cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = nfDecimalValue.NumberFormatId;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            cf.FormatId = 0;
            cf.ApplyNumberFormat = true;
            cfs.Append(cf);

            // index 3 - decimal 2
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfDecimalValueK = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // Receives 166: two decimals with thousands separators, so 1234.5 displays as
            // 1,234.50.
            nfDecimalValueK.NumberFormatId = iExcelIndex++;
            nfDecimalValueK.FormatCode = "#,##0.00";
            nfs.Append(nfDecimalValueK);

            cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = nfDecimalValueK.NumberFormatId;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            cf.FormatId = 0;
            cf.ApplyNumberFormat = true;
            cfs.Append(cf);

            // index 4 - string
            DocumentFormat.OpenXml.Spreadsheet.NumberingFormat nfString       = new DocumentFormat.OpenXml.Spreadsheet.NumberingFormat();
            // Receives 167; the format code "@" is Excel's text format, so values are shown
            // exactly as entered.
            nfString.NumberFormatId   = iExcelIndex++;
            nfString.FormatCode = "@";
            nfs.Append(nfString);

            cf = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();
            cf.NumberFormatId = nfString.NumberFormatId;
            cf.FontId = 0;
            cf.FillId = 0;
            cf.BorderId = 0;
            cf.FormatId = 0;
            cf.ApplyNumberFormat = true;
            cfs.Append(cf);

            // Both counts come from the children present: four number formats and five cell
            // formats.
            nfs.Count = (uint)nfs.ChildElements.Count;
            cfs.Count = (uint)cfs.ChildElements.Count;

            // Appended in schema order, so the number formats go in ahead of the fonts even though
            // they were built later.
            ss.Append(nfs);
            ss.Append(fts);
            ss.Append(fills);
            ss.Append(borders);
            ss.Append(csfs);
            ss.Append(cfs);

            // The Normal style points at cell style format 0 with BuiltinId 0, just as in
            // GenerateWorkbookStylesPart1Content.
            DocumentFormat.OpenXml.Spreadsheet.CellStyles css = new DocumentFormat.OpenXml.Spreadsheet.CellStyles();
            DocumentFormat.OpenXml.Spreadsheet.CellStyle cs = new DocumentFormat.OpenXml.Spreadsheet.CellStyle();
            cs.Name = "Normal";
            cs.FormatId = 0;
            cs.BuiltinId = 0;
            css.Append(cs);
            css.Count = (uint)css.ChildElements.Count;
            ss.Append(css);
            DocumentFormat.OpenXml.Spreadsheet.DifferentialFormats dfs = new DocumentFormat.OpenXml.Spreadsheet.DifferentialFormats();
            dfs.Count = 0;
            ss.Append(dfs);
            DocumentFormat.OpenXml.Spreadsheet.TableStyles tss = new DocumentFormat.OpenXml.Spreadsheet.TableStyles();
            tss.Count = 0;
            tss.DefaultTableStyle = "TableStyleMedium9";
            tss.DefaultPivotStyle = "PivotStyleLight16";
            ss.Append(tss);
            return ss;
        }

        // Create cell format
        private static DocumentFormat.OpenXml.UInt32Value CreateCellFormat(DocumentFormat.OpenXml.Spreadsheet.Stylesheet styleSheet, DocumentFormat.OpenXml.UInt32Value fontIndex, DocumentFormat.OpenXml.UInt32Value fillIndex, DocumentFormat.OpenXml.UInt32Value numberFormatId)
        {
            // Appends one cell format to an existing stylesheet and returns the StyleIndex that
            // cells use to select it. A null argument leaves the matching attribute out, and a
            // number format also switches on ApplyNumberFormat. styleSheet.CellFormats must
            // already exist, with a Count equal to its number of children, because the returned
            // index is read from Count.
            DocumentFormat.OpenXml.Spreadsheet.CellFormat cellFormat = new DocumentFormat.OpenXml.Spreadsheet.CellFormat();

            // set the index to the cell formats
            if (fontIndex != null)
            {
                cellFormat.FontId = fontIndex;
            }

            if (fillIndex != null)
            {
                cellFormat.FillId = fillIndex;
            }

            if (numberFormatId != null)
            {
                cellFormat.NumberFormatId = numberFormatId;
                cellFormat.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);
            }

            styleSheet.CellFormats.Append(cellFormat);
            // Count is read after the append but before it is raised, so it still holds the old
            // number of formats, which is the zero-based position of the new one: with five
            // formats (Count 5), the new format sits at 5, 5 is returned and Count becomes 6.
            var id = styleSheet.CellFormats.Count;
            styleSheet.CellFormats.Count++;

            return id;
        }
    }
}
