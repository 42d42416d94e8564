// Stand-in for the DevExpress v21.2 Spreadsheet document API (DevExpress.Spreadsheet), which no
// registry serves: Workbook loads and saves .xlsx through ClosedXML and exposes the cells the
// program reads and marks. Row and column indexes are zero-based, as in DevExpress.
using System.Drawing;
using System.IO;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat { Xlsx }

    public enum BorderLineStyle { Thin }

    public class Workbook
    {
        XLWorkbook book = new XLWorkbook();

        public WorksheetCollection Worksheets => new WorksheetCollection(book);

        /// Reads the whole file into memory, so SaveDocument may write back to the same path.
        public void LoadDocument(string fileName, DocumentFormat format) => book = new XLWorkbook(new MemoryStream(File.ReadAllBytes(fileName)));

        public void SaveDocument(string fileName) => book.SaveAs(fileName);
    }

    public class WorksheetCollection
    {
        readonly XLWorkbook book;
        internal WorksheetCollection(XLWorkbook book) { this.book = book; }
        public Worksheet this[int index] => new Worksheet(book.Worksheet(index + 1));
    }

    public class Worksheet
    {
        readonly IXLWorksheet sheet;
        internal Worksheet(IXLWorksheet sheet) { this.sheet = sheet; }
        public CellCollection Cells => new CellCollection(sheet);

        /// The range from A1 to the last row holding a value.
        public CellRange GetDataRange() => new CellRange(sheet.LastRowUsed()?.RowNumber() ?? 0);
    }

    public class CellRange
    {
        internal CellRange(int rowCount) { RowCount = rowCount; }
        public int RowCount { get; }
    }

    public class CellCollection
    {
        readonly IXLWorksheet sheet;
        internal CellCollection(IXLWorksheet sheet) { this.sheet = sheet; }
        public Cell this[int row, int column] => new Cell(sheet.Cell(row + 1, column + 1));
    }

    public class Cell
    {
        readonly IXLCell cell;
        internal Cell(IXLCell cell) { this.cell = cell; }
        public CellValue Value => new CellValue(cell.Value);
        public Borders Borders => new Borders(cell);
    }

    public class CellValue
    {
        readonly XLCellValue value;
        internal CellValue(XLCellValue value) { this.value = value; }
        /// The value as text; "" for an empty cell.
        public override string ToString() => value.IsBlank ? "" : value.ToString();
    }

    public class Borders
    {
        readonly IXLCell cell;
        internal Borders(IXLCell cell) { this.cell = cell; }
        public void RemoveBorders() => cell.Style.Border.OutsideBorder = XLBorderStyleValues.None;

        public void SetOutsideBorders(Color color, BorderLineStyle style)
        {
            cell.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            cell.Style.Border.OutsideBorderColor = XLColor.FromArgb(color.ToArgb());
        }
    }
}
