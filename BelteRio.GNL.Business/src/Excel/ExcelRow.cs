/*
 * Holds the cells of one spreadsheet row in insertion order; AddCell wraps each value and optional
 * style index in an ExcelCell.
 */
using BelteRio.GNL.Business.Excel;
using System.Collections.Generic;

namespace BelteRio.GNL.Business.Excel
{
    public class ExcelRow
    {
        private List<ExcelCell> excelCellList = new List<ExcelCell>();

        public List<ExcelCell> ExcellCells { get { return excelCellList; } }

        public void AddCell(object cellValue, int? styleIndex = null)
        {
            excelCellList.Add(new ExcelCell(cellValue, styleIndex));
        }
    }
}
