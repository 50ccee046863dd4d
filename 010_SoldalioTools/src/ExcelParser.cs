/*
 * Opens a workbook read-only through an Excel automation instance and copies sheet cells out
 * either as strings or as font and layout descriptions. Parse, called directly or by the string
 * constructor, starts the application, opens the file and sets the initialized flag. Every public
 * reader checks that flag and both handles, looks up the sheet, and hands either the sheet's used
 * range or an explicit range to one of two private converters. Quit, also run by Dispose, closes
 * the workbook without saving and shuts the application; readers then throw until Parse runs
 * again.
 */
using System;
using System.Drawing;

namespace Soldalio.Tools
{
	public class ExcelParser : IDisposable
	{
		private Excel.Application app;
		private Excel.Workbook workbook;

		/// <summary>
		/// Set only by Parse, and Quit never clears it, so the readers also test both handles.
		/// </summary>
		private bool initialized = false;

		#region File Access

		/// <summary>
		/// Leaves the parser empty; Parse must run before any reader is called.
		/// </summary>
		public ExcelParser() { }

		public void Dispose()
		{
			Quit();
		}

		public ExcelParser(string file)
		{
			Parse(file);
		}

		public void Parse(string file)
		{
			app = new Excel.Application();

			if (app == null)
				throw new ApplicationException("Could not start excel");

			// The third argument opens the workbook read-only.
			workbook = app.Workbooks.Open(file, Type.Missing, true);
			if (workbook == null)
				throw new System.IO.FileNotFoundException(String.Format("Could not open workbook {0}", file));

			// The flag is set only after both checks pass, so a failed open leaves every reader
			// throwing.
			initialized = true;
		}
		#endregion

		#region String Access
		public string[,] GetAllUsedCells(object sheet)
		{
			if (!initialized || app == null || workbook == null)
				throw new Exception("ExcelParser is not initialized");

			// The sheet is taken as an object so that either a 1-based index or a sheet name can
			// be passed.
			Excel.Worksheet ws = (Excel.Worksheet)workbook.Worksheets[sheet];
			if (ws == null)
				throw new Exception(String.Format("Could not find sheet {0}", sheet.ToString()));

			return GetRangeAsStrings(ws.UsedRange);

		}

		public ExcelFont[,] GetAllUsedCellFonts(object sheet)
		{
			if (!initialized || app == null || workbook == null)
				throw new Exception("ExcelParser is not initialized");

			Excel.Worksheet ws = (Excel.Worksheet)workbook.Worksheets[sheet];
			if (ws == null)
				throw new Exception(String.Format("Could not find sheet {0}", sheet.ToString()));

			return GetRangeAsFonts(ws.UsedRange);

		}

		public string[,] GetRange(object sheet, string startRange, string endRange)
		{
			if (!initialized || app == null || workbook == null)
				throw new Exception("ExcelParser is not initialized");

			Excel.Worksheet ws = (Excel.Worksheet)workbook.Worksheets[sheet];
			if (ws == null)
				throw new Exception(String.Format("Could not find sheet {0}", sheet.ToString()));


			// The two addresses are opposite corners: "A1" and "C2" select the rectangle A1:C2.
			Excel.Range range = ws.get_Range(startRange, endRange);

			return GetRangeAsStrings(range);

		}

		public ExcelFont[,] GetRangeFonts(object sheet, string startRange, string endRange)
		{
			if (!initialized || app == null || workbook == null)
				throw new Exception("ExcelParser is not initialized");

			Excel.Worksheet ws = (Excel.Worksheet)workbook.Worksheets[sheet];
			if (ws == null)
				throw new Exception(String.Format("Could not find sheet {0}", sheet.ToString()));


			Excel.Range range = ws.get_Range(startRange, endRange);

			return GetRangeAsFonts(range);

		}

		private string[,] GetRangeAsStrings(Excel.Range range)
		{
			// Value2 gives a 1-based 2D array, so each upper bound equals the count. For example,
			// A1:C2 has bounds 1..2 and 1..3, giving 2 rows and 3 cols. Empty cells stay null in
			// the result. A single cell gives a scalar or null, which is wrapped as a 1x1 array.
			object value = range.Cells.Value2;
			System.Array data = value as System.Array;
			if (data == null)
			{
				data = Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });
				data.SetValue(value, 1, 1);
			}
			int rows = data.GetUpperBound(0);
			int cols = data.GetUpperBound(1);

			string[,] ret = new string[rows, cols];

			for (int row = 0; row < rows; row++)
			{
				for (int col = 0; col < cols; col++)
				{
					object val = data.GetValue(row + 1, col + 1);
					if (val != null)
						ret[row, col] = val.ToString();
				}

			}

			return ret;
		}

		private ExcelFont[,] GetRangeAsFonts(Excel.Range range)
		{
			// Value2 is read only to size the result; a single cell is not an array, so the size
			// falls back to 1x1.
			System.Array data = range.Cells.Value2 as System.Array;
			int rows = data == null ? 1 : data.GetUpperBound(0);
			int cols = data == null ? 1 : data.GetUpperBound(1);

			ExcelFont[,] ret = new ExcelFont[rows, cols];

			for (int row = 0; row < rows; row++)
			{
				for (int col = 0; col < cols; col++)
				{

					// Cell indexes are 1-based and relative to the range's top-left cell, not to
					// the sheet.
					Excel.Range cell = (Excel.Range)range.Cells[row + 1, col + 1];
					if (cell != null)
					{
						FontStyle fs = FontStyle.Regular;
						// The separator array is empty, so the style text is split on whitespace.
						// Each token is parsed as a FontStyle name and OR-ed in, so "Bold Italic"
						// gives Bold|Italic. A token that names no member makes Enum.Parse throw.
						String[] tokens = cell.Font.FontStyle.ToString().Split(new Char[] { }, StringSplitOptions.RemoveEmptyEntries);
						foreach (String tok in tokens)
						{
							fs = fs | (FontStyle)Enum.Parse(typeof(FontStyle), tok);
						}

						ret[row, col].Font = new Font(cell.Font.Name.ToString(), (float)(double)cell.Font.Size, fs);
						// Excel stores the font colour as an OLE colour value, which FromOle turns
						// into a Color.
						ret[row, col].Color = ColorTranslator.FromOle((int)(double)cell.Font.Color);

						// Any prefix character takes priority and gives 180. Otherwise upward
						// gives 90 and downward gives -90, angles from -89 to 89 are kept, and
						// every other value becomes 0.
						bool isVert = ((string)cell.PrefixCharacter).Length > 0;

						//checking cell text orientation
						if (isVert)
							ret[row, col].Orientation = 180;
						else
							if ((int)cell.Orientation == (int)Excel.XlOrientation.xlUpward)
								ret[row, col].Orientation = 90;
							else
								if ((int)cell.Orientation == (int)Excel.XlOrientation.xlDownward)
									ret[row, col].Orientation = -90;
								else
									if ((int)cell.Orientation >= -89 && (int)cell.Orientation <= 89)
										ret[row, col].Orientation = (int)cell.Orientation;
									else
										ret[row, col].Orientation = 0;

						//checking cell char offset
						if ((bool)cell.Font.Superscript == true)
							ret[row, col].CharOffset = ExcelFont.CharOffsetType.SUPERSCRIPT;
						else
							if ((bool)cell.Font.Subscript == true)
								ret[row, col].CharOffset = ExcelFont.CharOffsetType.SUBSCRIPT;
							else
								ret[row, col].CharOffset = ExcelFont.CharOffsetType.NONE;

						//checking cell char alignment
						ret[row, col].Format = new StringFormat();

						// Centre maps to Center and right maps to Far; left, general and all other
						// alignments fall back to Near.
						if ((int)cell.HorizontalAlignment == (int)Excel.XlHAlign.xlHAlignCenter)
							ret[row, col].Format.Alignment = StringAlignment.Center;
						else
							if ((int)cell.HorizontalAlignment == (int)Excel.XlHAlign.xlHAlignRight)
								ret[row, col].Format.Alignment = StringAlignment.Far;
							else
								ret[row, col].Format.Alignment = StringAlignment.Near;


						// Centre maps to Center and bottom maps to Far; top and all other values
						// give Near.
						if ((int)cell.VerticalAlignment == (int)Excel.XlVAlign.xlVAlignCenter)
							ret[row, col].Format.LineAlignment = StringAlignment.Center;
						else
							if ((int)cell.VerticalAlignment == (int)Excel.XlVAlign.xlVAlignBottom)
								ret[row, col].Format.LineAlignment = StringAlignment.Far;
							else
								ret[row, col].Format.LineAlignment = StringAlignment.Near;

					}
				}

			}

			return ret;
		}

		#endregion

		/// <summary>
		/// Close(false) discards changes. Turning DisplayAlerts off before Quit stops prompts from
		/// holding up shutdown. Nulling both handles lets Quit run again harmlessly.
		/// </summary>
		public void Quit()
		{
			if (workbook != null)
				workbook.Close(false);
			workbook = null;

			if (app != null)
			{
				app.DisplayAlerts = false;
				app.Quit();
			}
			app = null;

		}
	}


}
