using System;
using System.Globalization;

namespace BelteRio.GNL.Business.Excel
{
    /// <summary>
    /// One cell of an ExcelRow. Written from its callers (ExcelRow, ExcelSheet.Flush): the value's
    /// CLR type picks the cell type, CellValue holds the value as the sheet stores it.
    /// </summary>
    public class ExcelCell
    {
        private Type dataType;
        private string cellValue;
        private uint? styleIndex;

        public Type DataType { get { return dataType; } }
        public string CellValue { get { return cellValue; } }
        public uint? StyleIndex { get { return styleIndex; } }

        public ExcelCell(object cellValue, int? styleIndex)
        {
            // null and DBNull are written as empty text cells.
            this.dataType = (cellValue == null || cellValue == DBNull.Value) ? typeof(string) : cellValue.GetType();
            this.styleIndex = (uint?)styleIndex;

            // Date and boolean cells take ISO dates and 1/0; numbers use the invariant culture.
            if (cellValue is DateTime)
                this.cellValue = ((DateTime)cellValue).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            else if (cellValue is bool)
                this.cellValue = (bool)cellValue ? "1" : "0";
            else
                this.cellValue = Convert.ToString(cellValue, CultureInfo.InvariantCulture);
        }
    }
}
