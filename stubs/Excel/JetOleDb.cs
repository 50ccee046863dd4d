// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0, "Excel 8.0;HDR=1") that
// Language opens on localisation sheets. Mono has no OLE DB: its OleDbConnection throws, and
// its finalizer then ends the process. These classes, in namespace Soldalio.Tools, take the
// place of System.Data.OleDb's for Language's calls, and read the workbook named by
// "Data Source" through ExcelDataReader (WorkbookData.cs) the way Jet shows it: one table per
// sheet named "<sheet>$", column names from the first row of the used range (F1, F2... where a
// header cell is empty), one record per row below it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Excel;

namespace Soldalio.Tools
{
    internal static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    internal class OleDbConnection : IDisposable
    {
        private string dataSource;
        private List<SheetData> sheets;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            if (!m.Success) throw new ArgumentException("No Data Source in connection string");
            dataSource = m.Groups[1].Value.Trim();
        }

        public void Open()
        {
            sheets = WorkbookData.Read(dataSource);
        }

        public void Close()
        {
            sheets = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>The sheets as tables: one row per sheet, TABLE_NAME "<sheet>$".</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables) throw new NotSupportedException(schema.ToString());
            var table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            foreach (SheetData sheet in Open_Sheets())
            {
                table.Rows.Add(sheet.Name + "$", "TABLE");
            }
            return table;
        }

        /// <summary>"Columns" of the table named in restrictions[2]: COLUMN_NAME, ORDINAL_POSITION.</summary>
        public DataTable GetSchema(string collectionName, string[] restrictions)
        {
            if (collectionName != "Columns") throw new NotSupportedException(collectionName);
            var table = new DataTable("Columns");
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("COLUMN_NAME", typeof(string));
            table.Columns.Add("ORDINAL_POSITION", typeof(long));
            foreach (SheetData sheet in Open_Sheets())
            {
                string name = sheet.Name + "$";
                if (restrictions != null && restrictions.Length > 2 && restrictions[2] != null && restrictions[2] != name) continue;
                string[] columns = Column_Names(sheet);
                for (int i = 0; i < columns.Length; ++i)
                {
                    table.Rows.Add(name, columns[i], (long)(i + 1));
                }
            }
            return table;
        }

        internal SheetData Find_Table(string name)
        {
            SheetData found = Open_Sheets().Find(s => string.Equals(s.Name + "$", name, StringComparison.OrdinalIgnoreCase));
            if (found == null) throw new InvalidOperationException(String.Format("The table '{0}' does not exist", name));
            return found;
        }

        internal static string[] Column_Names(SheetData sheet)
        {
            if (sheet.LastRow == 0) return new string[0];
            var names = new string[sheet.LastCol - sheet.FirstCol + 1];
            for (int i = 0; i < names.Length; ++i)
            {
                object header = sheet.Cell(sheet.FirstRow, sheet.FirstCol + i);
                names[i] = (header == null) ? "F" + (i + 1) : header.ToString();
            }
            return names;
        }

        private List<SheetData> Open_Sheets()
        {
            if (sheets == null) throw new InvalidOperationException("The connection is not open");
            return sheets;
        }
    }

    internal class OleDbCommand
    {
        private string commandText;
        private OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        /// <summary>Runs "SELECT [col],[col]... FROM [table]" (or "SELECT * FROM [table]").</summary>
        public OleDbDataReader ExecuteReader()
        {
            Match m = Regex.Match(commandText, @"^\s*SELECT\s+(.*?)\s+FROM\s+\[([^\]]+)\]\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) throw new NotSupportedException(commandText);

            SheetData sheet = connection.Find_Table(m.Groups[2].Value);
            string[] columns = OleDbConnection.Column_Names(sheet);
            var selected = new List<string>();
            var sources = new List<int>();

            if (m.Groups[1].Value.Trim() == "*")
            {
                selected.AddRange(columns);
                for (int i = 0; i < columns.Length; ++i) sources.Add(i);
            }
            else
            {
                foreach (Match col in Regex.Matches(m.Groups[1].Value, @"\[([^\]]*)\]"))
                {
                    int index = Array.FindIndex(columns, c => string.Equals(c, col.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                    if (index == -1) throw new InvalidOperationException(String.Format("No value given for column '{0}'", col.Groups[1].Value));
                    selected.Add(columns[index]);
                    sources.Add(index);
                }
            }

            var rows = new List<object[]>();
            for (int r = sheet.FirstRow + 1; r <= sheet.LastRow; ++r)
            {
                var row = new object[sources.Count];
                for (int i = 0; i < row.Length; ++i)
                {
                    row[i] = sheet.Cell(r, sheet.FirstCol + sources[i]) ?? DBNull.Value;
                }
                rows.Add(row);
            }
            return new OleDbDataReader(selected.ToArray(), rows);
        }
    }

    internal class OleDbDataReader
    {
        private string[] names;
        private List<object[]> rows;
        private int current = -1;

        internal OleDbDataReader(string[] names, List<object[]> rows)
        {
            this.names = names;
            this.rows = rows;
        }

        public bool Read()
        {
            return ++current < rows.Count;
        }

        /// <summary>The value in the current record; DBNull for an empty cell.</summary>
        public object GetValue(int ordinal)
        {
            return rows[current][ordinal];
        }

        /// <summary>Exact name first, then any case; IndexOutOfRangeException when absent.</summary>
        public int GetOrdinal(string name)
        {
            int index = Array.IndexOf(names, name);
            if (index == -1) index = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (index == -1) throw new IndexOutOfRangeException(name);
            return index;
        }
    }
}
