// Stand-in for Microsoft Excel and the Jet OLE DB provider (hosts these machines lack): the cells
// of every sheet of an .xls/.xlsx workbook, read through the ExcelDataReader package. The Excel
// automation objects (Excel.cs) and the Jet connection (JetOleDb.cs) both read through it.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Excel
{
    internal class SheetData
    {
        public string Name;
        /// <summary>Rows from A1 on; each row as long as the widest row of the sheet.</summary>
        public List<object[]> Rows = new List<object[]>();
        /// <summary>The used range, 1-based and inclusive; LastRow is 0 for an empty sheet.</summary>
        public int FirstRow = 1, FirstCol = 1, LastRow = 0, LastCol = 0;
        /// <summary>Formats of the cells that have one, by Key(row, col); see XlsxFormats.</summary>
        public Dictionary<long, CellFormat> Formats = new Dictionary<long, CellFormat>();

        public static long Key(int row, int col)
        {
            return ((long)row << 20) | (uint)col;
        }

        public CellFormat Format(int row, int col)
        {
            CellFormat format;
            return Formats.TryGetValue(Key(row, col), out format) ? format : CellFormat.Standard;
        }

        /// <summary>The value of a cell (1-based), null where the cell is empty.</summary>
        public object Cell(int row, int col)
        {
            if (row < 1 || row > Rows.Count || col < 1 || col > Rows[row - 1].Length) return null;
            return Rows[row - 1][col - 1];
        }
    }

    internal static class WorkbookData
    {
        public static List<SheetData> Read(string file)
        {
            var sheets = new List<SheetData>();
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var sheet = new SheetData { Name = reader.Name };
                    int width = 0;
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; ++i)
                        {
                            object value = reader.GetValue(i);
                            if (value is string && ((string)value).Length == 0) value = null;
                            row[i] = value;
                        }
                        width = Math.Max(width, row.Length);
                        sheet.Rows.Add(row);
                    }
                    Find_Used_Range(sheet, width);
                    sheets.Add(sheet);
                } while (reader.NextResult());
            }
            if (Path.GetExtension(file).ToLowerInvariant() == ".xlsx") XlsxFormats.Read(file, sheets);
            return sheets;
        }

        private static void Find_Used_Range(SheetData sheet, int width)
        {
            int first_row = int.MaxValue, first_col = int.MaxValue, last_row = 0, last_col = 0;
            for (int r = 0; r < sheet.Rows.Count; ++r)
            {
                if (sheet.Rows[r].Length < width)
                {
                    object[] row = sheet.Rows[r];
                    Array.Resize(ref row, width);
                    sheet.Rows[r] = row;
                }
                for (int c = 0; c < width; ++c)
                {
                    if (sheet.Rows[r][c] == null) continue;
                    first_row = Math.Min(first_row, r + 1);
                    last_row = Math.Max(last_row, r + 1);
                    first_col = Math.Min(first_col, c + 1);
                    last_col = Math.Max(last_col, c + 1);
                }
            }
            if (last_row == 0) return;
            sheet.FirstRow = first_row; sheet.FirstCol = first_col;
            sheet.LastRow = last_row; sheet.LastCol = last_col;
        }
    }
}
