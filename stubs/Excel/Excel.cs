// Stand-in for Microsoft Excel's automation objects (namespace Excel), which ExcelParser drives.
// Excel is not on these machines: Workbooks.Open reads the real .xls/.xlsx file through the
// ExcelDataReader package (WorkbookData.cs); fonts, alignment and orientation come from the
// workbook's styles (XlsxFormats.cs; Excel's standard format where a file holds none).
using System;
using System.Collections.Generic;

namespace Excel
{
    // Values lie outside -90..90, so that they are never taken for a text angle in degrees.
    public enum XlOrientation { xlHorizontal = -1000, xlUpward = -1001, xlDownward = -1002, xlVertical = -1003 }
    public enum XlHAlign { xlHAlignGeneral = -1000, xlHAlignCenter = -1001, xlHAlignRight = -1002 }
    public enum XlVAlign { xlVAlignBottom = -1000, xlVAlignCenter = -1001, xlVAlignTop = -1002 }

    public class Application
    {
        private Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks { get { return workbooks; } }

        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
            workbooks.Close_All();
        }
    }

    public class Workbooks
    {
        private List<Workbook> open = new List<Workbook>();

        /// <summary>Opens a workbook; the file is only read, whatever readOnly says.</summary>
        public Workbook Open(string filename, object updateLinks, object readOnly)
        {
            var workbook = new Workbook(WorkbookData.Read(filename));
            open.Add(workbook);
            return workbook;
        }

        internal void Close_All()
        {
            open.Clear();
        }
    }

    public class Workbook
    {
        private Sheets worksheets;

        internal Workbook(List<SheetData> sheets)
        {
            worksheets = new Sheets(sheets);
        }

        public Sheets Worksheets { get { return worksheets; } }

        public void Close(object saveChanges)
        {
        }
    }

    public class Sheets
    {
        private List<SheetData> sheets;

        internal Sheets(List<SheetData> sheets)
        {
            this.sheets = sheets;
        }

        public int Count { get { return sheets.Count; } }

        /// <summary>A sheet by 1-based number or by name (any case); null when there is none.</summary>
        public object this[object index]
        {
            get
            {
                if (index is string)
                {
                    SheetData named = sheets.Find(s => string.Equals(s.Name, (string)index, StringComparison.OrdinalIgnoreCase));
                    return named == null ? null : new Worksheet(named);
                }
                int number = Convert.ToInt32(index);
                return (number >= 1 && number <= sheets.Count) ? new Worksheet(sheets[number - 1]) : null;
            }
        }
    }

    public class Worksheet
    {
        private SheetData sheet;

        internal Worksheet(SheetData sheet)
        {
            this.sheet = sheet;
        }

        public string Name { get { return sheet.Name; } }

        /// <summary>From the first to the last non-empty row and column; A1 alone on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                if (sheet.LastRow == 0) return new Range(sheet, 1, 1, 1, 1);
                return new Range(sheet, sheet.FirstRow, sheet.FirstCol, sheet.LastRow, sheet.LastCol);
            }
        }

        /// <summary>The range between two cells given as A1-style addresses ("B2", "$C$10").</summary>
        public Range get_Range(object cell1, object cell2)
        {
            string first = cell1.ToString();
            string last = (cell2 == null || cell2 == Type.Missing) ? first : cell2.ToString();
            int r1, c1, r2, c2;
            Parse_Address(first, out r1, out c1);
            Parse_Address(last, out r2, out c2);
            return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        private static void Parse_Address(string address, out int row, out int col)
        {
            row = 0;
            col = 0;
            foreach (char ch in address.Replace("$", "").ToUpperInvariant())
            {
                if (ch >= 'A' && ch <= 'Z' && row == 0) col = col * 26 + (ch - 'A' + 1);
                else if (ch >= '0' && ch <= '9') row = row * 10 + (ch - '0');
                else throw new ArgumentException(String.Format("Bad cell address {0}", address));
            }
            if (row == 0 || col == 0) throw new ArgumentException(String.Format("Bad cell address {0}", address));
        }
    }

    public class Range
    {
        private SheetData sheet;
        private int row1, col1, row2, col2;

        internal Range(SheetData sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        public Range Cells { get { return this; } }

        /// <summary>One cell of this range, 1-based from its top left corner.</summary>
        public Range this[object row, object col]
        {
            get
            {
                int r = row1 + Convert.ToInt32(row) - 1;
                int c = col1 + Convert.ToInt32(col) - 1;
                return new Range(sheet, r, c, r, c);
            }
        }

        /// <summary>
        /// The values as a 1-based [rows, columns] array: numbers as double (dates as OLE
        /// automation dates), text as string, empty cells null. A range of one cell gives its
        /// value alone, as Excel does.
        /// </summary>
        public object Value2
        {
            get
            {
                if (row1 == row2 && col1 == col2) return Cell_Value(row1, col1);
                var values = (object[,])System.Array.CreateInstance(typeof(object),
                    new int[] { row2 - row1 + 1, col2 - col1 + 1 }, new int[] { 1, 1 });
                for (int r = row1; r <= row2; ++r)
                {
                    for (int c = col1; c <= col2; ++c)
                    {
                        values[r - row1 + 1, c - col1 + 1] = Cell_Value(r, c);
                    }
                }
                return values;
            }
        }

        private object Cell_Value(int r, int c)
        {
            object value = sheet.Cell(r, c);
            if (value is DateTime) value = ((DateTime)value).ToOADate();
            else if (value is TimeSpan) value = ((TimeSpan)value).TotalDays;
            return value;
        }

        /// <summary>The format of the top left cell of the range.</summary>
        private CellFormat Format { get { return sheet.Format(row1, col1); } }

        public Font Font { get { return new Font(Format); } }

        public object PrefixCharacter { get { return Format.PrefixCharacter; } }

        public object Orientation { get { return Format.Orientation; } }

        public object HorizontalAlignment { get { return (int)Format.HorizontalAlignment; } }

        public object VerticalAlignment { get { return (int)Format.VerticalAlignment; } }
    }

    public class Font
    {
        private CellFormat format;

        internal Font(CellFormat format)
        {
            this.format = format;
        }

        /// <summary>"Regular", "Bold", "Italic" or "Bold Italic".</summary>
        public object FontStyle
        {
            get
            {
                if (format.Bold && format.Italic) return "Bold Italic";
                return format.Bold ? "Bold" : (format.Italic ? "Italic" : "Regular");
            }
        }
        public object Name { get { return format.FontName; } }
        public object Size { get { return format.Size; } }
        public object Color { get { return (double)format.Color; } }
        public object Superscript { get { return format.Superscript; } }
        public object Subscript { get { return format.Subscript; } }
    }
}
