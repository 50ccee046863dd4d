using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Soldalio.Tools;
using Soldalio.Tools.Controls;

namespace SoldalioToolsExample
{
    /// <summary>
    /// Shows the parts of Soldalio.Tools that no program of the tool set calls:
    ///   SoldalioToolsExample.exe WORKBOOK [SHEET] [SECONDS]
    /// reads the used cells and fonts of a sheet (default: the first) with ExcelParser, writes them
    /// to WORKBOOK.csv in the temp folder on a background worker with the loading dialog (Utils) and reads the CSV
    /// back, then opens a window with the rows in a PGListBox and a PGMultiSelectListView and the
    /// first numeric column as a key frame curve in a PGKeyFrameGraph (double-click adds a key,
    /// drag moves one, Delete removes it). With SECONDS the window closes itself after that time.
    /// </summary>
    public static class Program
    {
        /// <summary>Key frames of one value, the owner that CurveContext edits by reflection.</summary>
        public class Key { public float Value { get; set; } }

        public class KeyTrack
        {
            public SortedList<uint, Key> Frames = new SortedList<uint, Key>();
            public Key Add_Frame(uint frame) { var k = new Key(); Frames.Add(frame, k); return k; }
            public Key Get_Frame(uint frame) { Key k; return Frames.TryGetValue(frame, out k) ? k : null; }
            public uint Get_Frames_Count() { return (uint)Frames.Count; }
            public Key Get_Frame_At_Index(uint index) { return Frames.Values[(int)index]; }
            public uint Get_Frame_Number_At_Index(uint index) { return Frames.Keys[(int)index]; }
            public void Remove_Frame_At_Index(uint index) { Frames.RemoveAt((int)index); }
            public void Set_Frame_Number_At_Index(uint index, uint number)
            {
                Key k = Frames.Values[(int)index];
                Frames.RemoveAt((int)index);
                Frames.Add(number, k);
            }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SoldalioToolsExample.exe WORKBOOK [SHEET] [SECONDS]");
                return 1;
            }
            object sheet = 1;
            int number;
            if (args.Length > 1) sheet = int.TryParse(args[1], out number) ? (object)number : args[1];
            int seconds = (args.Length > 2) ? int.Parse(args[2]) : 0;

            string[,] cells;
            using (var parser = new ExcelParser(Path.GetFullPath(args[0])))
            {
                cells = parser.GetAllUsedCells(sheet);
                ExcelFont[,] fonts = parser.GetAllUsedCellFonts(sheet);
                Console.WriteLine("{0} rows x {1} columns; first cell font {2}", cells.GetLength(0), cells.GetLength(1), fonts[0, 0].Font.Name);
            }

            Application.EnableVisualStyles();
            var form = new Form { Text = "Soldalio.Tools example: " + Path.GetFileName(args[0]), ClientSize = new Size(800, 500) };
            var grid = new DataGridView { Visible = false, AllowUserToAddRows = false };
            form.Controls.Add(grid);
            for (int c = 0; c < cells.GetLength(1); ++c) grid.Columns.Add("c" + c, cells[0, c] ?? "F" + (c + 1));
            for (int r = 1; r < cells.GetLength(0); ++r)
            {
                var row = new object[cells.GetLength(1)];
                for (int c = 0; c < row.Length; ++c) row[c] = cells[r, c];
                grid.Rows.Add(row);
            }

            var list = new PGListBox { Dock = DockStyle.Left, Width = 250 };
            var view = new PGMultiSelectListView { Dock = DockStyle.Bottom, Height = 120, View = View.List };
            var graph = new PGKeyFrameGraph { Dock = DockStyle.Fill, XAxisSnap = true };
            list.SelectedIndexChanged += (s, e) => Console.WriteLine("list selection: {0}", list.SelectedItem);
            view.SelectedIndexChanged += (s, e) => Console.WriteLine("view selection: {0} item(s)", view.SelectedItems.Count);
            form.Controls.Add(graph);
            form.Controls.Add(view);
            form.Controls.Add(list);

            string csv = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(args[0]) + ".csv");
            BackgroundWorker worker = Utils.Create_Background_Worker(
                (s, e) => System.Threading.Thread.Sleep(500),
                null,
                (s, e) =>
                {
                    Utils.Export_Data_Grid_View_To_CSV(grid, csv);
                    foreach (string[] row in Utils.Parse_CSV(csv))
                    {
                        string line = string.Join(" | ", row);
                        list.Items.Add(line);
                        view.Items.Add(line);
                    }
                    Console.WriteLine("wrote {0}, read back {1} lines", csv, list.Items.Count);
                },
                true);

            var track = new KeyTrack();
            for (int c = 0; c < cells.GetLength(1) && track.Frames.Count == 0; ++c)
            {
                for (int r = 1; r < cells.GetLength(0); ++r)
                {
                    float value;
                    if (float.TryParse(cells[r, c], out value)) track.Add_Frame((uint)r).Value = value;
                }
            }
            CurveContext.Setup_Curves(graph, track, typeof(Key), false);
            Console.WriteLine("curve {0} with {1} key(s)", graph.Curves[0].CurveLabel, graph.Curves[0].Points.Count);

            form.Load += (s, e) => worker.RunWorkerAsync();
            if (seconds > 0)
            {
                var timer = new Timer { Interval = seconds * 1000 };
                timer.Tick += (s, e) => form.Close();
                timer.Start();
            }
            Application.Run(form);
            Console.WriteLine("keys at frames: {0}", string.Join(", ", track.Frames.Keys));
            return 0;
        }
    }
}
