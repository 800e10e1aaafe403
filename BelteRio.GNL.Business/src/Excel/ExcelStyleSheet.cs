using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace BelteRio.GNL.Business.Excel
{
    /// <summary>
    /// The standard stylesheet of the workbooks built here. Written from its callers
    /// (ExcelDocument.Save, ExcelHelper.ExportExcelForOgrenciTercihleri): cells use no style
    /// (format 0) or the header style 9, so it holds ten cell formats, 0 to 8 plain and 9 bold
    /// on a grey fill with thin borders.
    /// </summary>
    public static class ExcelStyleSheet
    {
        public const int HEADER_STYLE_INDEX = 9;

        public static Stylesheet AddStandartStyleSheet()
        {
            // Child order is fixed by the schema: fonts, fills, borders, style formats, cell
            // formats, cell styles.
            Fonts fonts = new Fonts(
                new Font(new FontSize() { Val = 11D }, new FontName() { Val = "Calibri" }),
                new Font(new Bold(), new FontSize() { Val = 11D }, new FontName() { Val = "Calibri" }));
            fonts.Count = (uint)fonts.ChildElements.Count;

            // The first two fills must be None and Gray125.
            Fills fills = new Fills(
                new Fill(new PatternFill() { PatternType = PatternValues.None }),
                new Fill(new PatternFill() { PatternType = PatternValues.Gray125 }),
                new Fill(new PatternFill(new ForegroundColor() { Rgb = "FFD9D9D9" }) { PatternType = PatternValues.Solid }));
            fills.Count = (uint)fills.ChildElements.Count;

            Borders borders = new Borders(
                new Border(new LeftBorder(), new RightBorder(), new TopBorder(), new BottomBorder(), new DiagonalBorder()),
                new Border(
                    new LeftBorder() { Style = BorderStyleValues.Thin },
                    new RightBorder() { Style = BorderStyleValues.Thin },
                    new TopBorder() { Style = BorderStyleValues.Thin },
                    new BottomBorder() { Style = BorderStyleValues.Thin },
                    new DiagonalBorder()));
            borders.Count = (uint)borders.ChildElements.Count;

            CellStyleFormats cellStyleFormats = new CellStyleFormats(
                new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U });
            cellStyleFormats.Count = 1U;

            CellFormats cellFormats = new CellFormats();
            for (int i = 0; i < HEADER_STYLE_INDEX; i++)
                cellFormats.Append(new CellFormat() { NumberFormatId = 0U, FontId = 0U, FillId = 0U, BorderId = 0U, FormatId = 0U });
            cellFormats.Append(new CellFormat() { NumberFormatId = 0U, FontId = 1U, FillId = 2U, BorderId = 1U, FormatId = 0U, ApplyFont = true, ApplyFill = true, ApplyBorder = true });
            cellFormats.Count = (uint)cellFormats.ChildElements.Count;

            CellStyles cellStyles = new CellStyles(
                new CellStyle() { Name = "Normal", FormatId = 0U, BuiltinId = 0U });
            cellStyles.Count = 1U;

            return new Stylesheet(fonts, fills, borders, cellStyleFormats, cellFormats, cellStyles);
        }
    }
}
