/*
 * Buffers the rows and column widths of one worksheet and turns them into Open XML markup when
 * Flush runs. The constructor adds a new WorksheetPart to the given workbook part; callers fill
 * the ExcelRow objects that AddRow returns and may call SetColumnsWidth. Flush numbers rows from 1
 * and cells from column A, maps each cell's .NET type name to a cell data type, writes column
 * definitions ahead of the sheet data and sets the part's worksheet. It returns a Sheet entry that
 * this class does not add to the workbook. Call Flush once per sheet, since each call appends
 * every row again to the same SheetData.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BelteRio.GNL.Business.Excel
{
    /// <summary>
    /// represents a worksheet in our spreadsheetdocument. Will request a workbookpart and a worksheetpart to handle its own data.
    /// </summary>
    public class ExcelSheet
    {
        private SpreadsheetDocument spreadsheetDocument;
        private WorkbookPart workbookPart;
        private WorksheetPart worksheetPart;
        private Worksheet worksheet = new Worksheet();
        private Sheet sheet;
        private SheetData sheetData = new SheetData();
        /// <summary>
        /// Column letters A to Z; references past column Z are combined from these letters.
        /// </summary>
        private static readonly string[] HeaderColumns = new string[] { 
            "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", 
            "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        private int sheetID;
        private string sheetName;
        private List<Column> columnList = new List<Column>();
        private List<ExcelRow> excelRowList = new List<ExcelRow>();

        #region constructor

        public ExcelSheet(SpreadsheetDocument spreadsheetDocument, WorkbookPart workbookPart, int sheetID, string sheetName)
        {
            this.spreadsheetDocument = spreadsheetDocument;
            this.workbookPart = workbookPart;
            this.worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
            this.sheetID = sheetID;
            this.sheetName = sheetName;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Adds a new row to this sheet
        /// </summary>
        /// <returns></returns>
        public ExcelRow AddRow()
        {
            ExcelRow excelRow = new ExcelRow();
            excelRowList.Add(excelRow);
            return excelRow;
        }

        /// <summary>
        /// Builds the entire new worksheet, and updates the workbook.
        /// </summary>
        /// <returns></returns>
        public Sheet Flush()
        {
            //Build new sheet
            this.sheet = new Sheet()
            {
                Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart),
                SheetId = (uint)sheetID,
                Name = sheetName
            };

            // Row indexes are 1-based like spreadsheet rows, and the cell references reuse this
            // number, so the first cell of the first row is A1.
            int rowNumber = 0;
            //Build sheetdata
            foreach (ExcelRow excelRow in excelRowList)
            {
                rowNumber++;
                var row = new Row() { RowIndex = (uint)rowNumber, Spans = new ListValue<StringValue>() { InnerText = "1:7" }, DyDescent = 0.25 };

                var cellNumber = 0;

                foreach (var item in excelRow.ExcellCells)
                {
                    // Cells are placed left to right with no gaps, so the third item in a row
                    // lands in column C; the data type comes from the item's DataType text through
                    // GetCellType.
                    var cell = new Cell() { CellReference = GetColumnName(cellNumber) + rowNumber.ToString(), DataType = GetCellType(item.DataType.ToString()) };

                    cell.Append(new CellValue(item.CellValue));
                    Cell incomingCell = cell as Cell;

                    // StyleIndex is written only when the item has one; other cells keep the
                    // workbook's default style.
                    if (item.StyleIndex != null)
                    {
                        incomingCell.StyleIndex = (UInt32Value)item.StyleIndex.Value;
                    }

                    row.Append(cell);
                    cellNumber++;
                }
                sheetData.Append(row);
            }

            //Configure maximum column lenght
            if (columnList.Count > 0)
            {
                // Open XML requires cols to precede sheetData inside a worksheet, so columns are
                // appended first; with no widths set, no cols element is written.
                var cols = new Columns();
                foreach (var col in columnList)
                {
                    cols.Append(col);
                }
                worksheet.Append(cols);
            }
            #region
            worksheet.Append(sheetData);
            this.worksheetPart.Worksheet = worksheet;
            #endregion
            return sheet;
        }

        /// <summary>
        /// sets the new columnwidths
        /// </summary>
        /// <param name="columnWidth">integer array with desired column widths</param>
        public void SetColumnsWidth(params int?[] columnWidth)
        {
            // Positions are 1-based, and a null entry skips its column while still advancing:
            // SetColumnsWidth(20, null, 15) gives column 1 width 20 and column 3 width 15. Each
            // call adds further Column entries without replacing earlier ones.
            int number = 0;
            foreach (var width in columnWidth)
            {
                number++;
                if (width.HasValue)
                {
                    var column = new Column()
                    {
                        Min = (uint)number,
                        Max = (uint)number,
                        BestFit = true,
                        CustomWidth = true,
                        Width = width.Value
                    };
                    columnList.Add(column);
                }
            }
        }

        #endregion

        #region private stuff

        /// <summary>
        /// builds the column letters for a zero based column index
        /// </summary>
        private static string GetColumnName(int index)
        {
            // Base-26 letters with no zero digit: subtracting 1 before each step makes Z follow Y.
            // Index 25 gives Z; index 27 gives number 28, remainder 1 (B), then number 1,
            // remainder 0 (A), so the result is AB.
            string name = string.Empty;
            int number = index + 1;
            while (number > 0)
            {
                int remainder = (number - 1) % 26;
                name = HeaderColumns[remainder] + name;
                number = (number - 1) / 26;
            }
            return name;
        }

        /// <summary>
        /// retrieves the datatype
        /// </summary>
        /// <param name="typeString"></param>
        /// <returns></returns>
        private static CellValues GetCellType(string typeString)
        {
            // Matches full type names such as System.Int32, the text System.Type.ToString returns;
            // any other name falls through to String.
            switch (typeString)
            {
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.Double":
                case "System.Decimal":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                case "System.Byte":
                    return CellValues.Number;
                case "System.DateTime":
                    return CellValues.Date;
                case "System.Boolean":
                    return CellValues.Boolean;
                default:
                    return CellValues.String;
            }
        }

        #endregion

    }
}
