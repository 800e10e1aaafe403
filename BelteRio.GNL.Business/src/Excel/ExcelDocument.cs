/*
 * Builds an Excel workbook entirely in memory with the Open XML SDK. The constructor opens a
 * package on a MemoryStream that holds an empty workbook and sheet list. CreateSheet hands out
 * numbered ExcelSheet objects that share that package. Save turns each of them into a Sheet entry,
 * adds a stylesheet, closes the package and returns the stream, so every sheet has to be created
 * before Save is called.
 */
using System.IO;
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BelteRio.GNL.Business.Excel
{
    public class ExcelDocument
    {
        
        MemoryStream documentStream;
        SpreadsheetDocument spreadsheetDocument;
        WorkbookPart workbookPart;
        Sheets sheets;
        int sheetCount;
        List<ExcelSheet> excelSheetList = new List<ExcelSheet>();
        
        public ExcelDocument()
        {
            documentStream = new MemoryStream();
            spreadsheetDocument = SpreadsheetDocument.Create(documentStream, SpreadsheetDocumentType.Workbook);

            workbookPart = spreadsheetDocument.AddWorkbookPart();
            workbookPart.Workbook = new Workbook();

            sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
        }

        public ExcelSheet CreateSheet(string sheetName)
        {
            // Numbering starts at 1 for the first sheet; the number is passed to ExcelSheet
            // together with the shared package and workbook part.
            sheetCount++;

            ExcelSheet workSheet = new ExcelSheet(spreadsheetDocument, workbookPart, sheetCount, sheetName);
            excelSheetList.Add(workSheet);

            return workSheet;
        }

        public MemoryStream Save()
        {
            // Sheets are flushed and appended in creation order, which becomes their order in the
            // workbook.
            foreach (ExcelSheet excelSheet in excelSheetList)
            {
                Sheet sheet = excelSheet.Flush();
                sheets.Append(sheet);
            }

            WorkbookStylesPart stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();

            stylesPart.Stylesheet = ExcelStyleSheet.AddStandartStyleSheet();
            stylesPart.Stylesheet.Save();

            workbookPart.Workbook.Save();
            // Closing the package writes it into documentStream, and that stream is what the
            // caller receives.
            spreadsheetDocument.Close();

            return documentStream;
        }
    }
}
