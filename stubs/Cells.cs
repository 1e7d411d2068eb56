// Stand-in for Aspose.Cells (paid licence): hands the writing of the .xlsx on to ClosedXML.
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Xlsx
    }

    public class Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();

        public Workbook()
        {
            Worksheets = new[] { new Worksheet(book.AddWorksheet("Sheet1")) };
        }

        public Worksheet[] Worksheets { get; }

        /// <summary>
        /// The format argument is ignored: ClosedXML writes the workbook as xlsx, while
        /// Aspose.Cells saves in the format passed.
        /// </summary>
        public void Save(string file, SaveFormat format)
        {
            book.SaveAs(file);
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Cells = new Cells(sheet);
        }

        public Cells Cells { get; }
    }

    public class Cells
    {
        private readonly IXLWorksheet sheet;

        internal Cells(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[string name] => new Cell(sheet.Cell(name));
    }

    public class Cell
    {
        private readonly IXLCell cell;

        internal Cell(IXLCell cell)
        {
            this.cell = cell;
        }

        public void PutValue(string value)
        {
            cell.Value = value;
        }
    }
}
