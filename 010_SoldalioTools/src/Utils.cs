using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Soldalio.Tools
{
    public class Utils
	{
        #region Show Loading Dialog on Background Thread Stuff
        
        // Unique static P/Invoke for freezing the form during layout
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
        /// <summary>
        /// WM_SETREDRAW: wParam false stops repainting, true allows it again.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// One dialog shared by every caller; the counter tracks how many jobs still need it.
        /// </summary>
        private static LoadingDialog m_loadingDialog = new LoadingDialog();
        private static int m_showLoadingDialogCounter = 0;

        private static void Show_Loading_Dialog()
        {
            if (!m_loadingDialog.Visible)
            {
                m_loadingDialog.Show(null);
            }
            ++m_showLoadingDialogCounter;
        }

        private static void Hide_Loading_Dialog()
        {
            if (m_loadingDialog.Visible)
            {
                // Hidden only when the last outstanding job finishes; calls while hidden leave the
                // count unchanged.
                if (--m_showLoadingDialogCounter == 0)
                {
                    m_loadingDialog.Hide();
                }
            }
        }

        #region Background Worker Creation Helper Methods

        // Prototypes so we don't accidentally delete them

        private static void Background_Worker_Do_Work(object sender, DoWorkEventArgs e)
        {

        }

        private static void Background_Worker_Progress_Changed(object sender, ProgressChangedEventArgs e)
        {

        }

        private static void Background_Worker_Run_Worker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private static void Background_Worker_Run_Worker_Completed_Hide_Loading_Dialog(object sender, RunWorkerCompletedEventArgs e)
        {
            Utils.Hide_Loading_Dialog();
        }

        #endregion

        #region Create Background Worker

        /// <summary>
        /// Create and start a background worker that can show the loading dialog if you want. If you do show the
        /// loading dialog, the loading dialog will hide when the worker is done.
        /// </summary>
        /// <param name="do_work_handler">Code to be run on the background thread</param>
        /// <param name="progress_handler">Code to be run in response to reporting progress</param>
        /// <param name="completed_handler">Code to be run when work is completed</param>
        /// <param name="show_loading_dialog">Whether or not to show the loading dialog. If you show the dialog, it will hide when the background worker is done.</param>
        /// <returns>BackgroundWorker that is ready to run on startup.</returns>
        public static BackgroundWorker Create_Background_Worker(
            DoWorkEventHandler do_work_handler,
            ProgressChangedEventHandler progress_handler,
            RunWorkerCompletedEventHandler completed_handler,
            bool show_loading_dialog
            )
        {
            // Show the loading dialog here first to prevent the form from
            // appearing before the loading dialog appears.
            if (show_loading_dialog)
            {
                // The count rises now, and only this worker's completed handler lowers it, so the
                // worker must be run to completion or the dialog stays up.
                Utils.Show_Loading_Dialog();
            }

            BackgroundWorker worker = new BackgroundWorker();
            // Without this, ReportProgress throws InvalidOperationException.
            worker.WorkerReportsProgress = true;

            // This is the "work" that will occur on the background thread.
            // The code that will be executed in the background is
            // really only contained within do_work_handler.
            // A couple of standard handlers are added here along with an
            // optional user-submitted handler.

            worker.DoWork += new DoWorkEventHandler(
                Utils.Background_Worker_Do_Work
                );

            // Adding a null handler changes nothing, so null arguments are allowed.
            worker.DoWork += do_work_handler;

            // These are used to communicate progress back to the UI thread
            worker.ProgressChanged += new ProgressChangedEventHandler(
                Utils.Background_Worker_Progress_Changed
                );

            worker.ProgressChanged += progress_handler;

            // This finalizes the work of the background thread and communicates back to the
            // UI thread to let it know we're finished

            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                Utils.Background_Worker_Run_Worker_Completed
                );

            if (show_loading_dialog)
            {
                // Added before completed_handler, so the dialog is already hidden (if no other job
                // holds it) when the caller's handler runs.
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    Utils.Background_Worker_Run_Worker_Completed_Hide_Loading_Dialog
                    );
            }

            worker.RunWorkerCompleted += completed_handler;

            // Returned unstarted; RunWorkerAsync runs it.
            return worker;
        }
        #endregion

        #endregion

        public static List<string[]> Parse_CSV(string file_path)
        {
            List<string[]> parsed_file = new List<string[]>();

            using (StreamReader reader = new StreamReader(file_path))
            {
                string Line = null;
                string[] Row = null;
                string[] delimiter = new string[] { "," };
                
                while ((Line = reader.ReadLine()) != null)
                {
                    // Splits on every comma with no quote handling; "a,b," gives {"a","b",""}, and
                    // an empty line gives one empty field, so rows may differ in length.
                    Row = Line.Split(delimiter, StringSplitOptions.None);
                    parsed_file.Add(Row);
                }
            }

            return parsed_file;
        }

        private static string Csv_Field(string value)
        {
            if (value != null && value.Contains(","))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        public static void Export_Data_Grid_View_To_CSV(DataGridView data_grid_view, string file_path)
        {
            // A null grid writes nothing and creates no file.
            if (data_grid_view != null)
            {
                StreamWriter csv = new StreamWriter(file_path);
                
                for (int index = 0; index < data_grid_view.Columns.Count; ++index)
                {
                    csv.Write(Utils.Csv_Field(data_grid_view.Columns[index].HeaderText));
                    // Every field is followed by a comma, so each line ends with one and
                    // re-imports with an extra empty field.
                    csv.Write(",");
                }

                csv.Write("\r\n");

                string newline = "";
                
                // When the grid allows adding rows, Count includes the blank new row, which is
                // written too.
                for (int index = 0; index < data_grid_view.Rows.Count; ++index)
                {
                    for (int nested_index = 0; nested_index < data_grid_view.Columns.Count; ++nested_index)
                    {
                        // A null value becomes an empty string.
                        string cell_obj = Convert.ToString(data_grid_view.Rows[index].Cells[nested_index].Value);
                        // "\r\n" is removed before lone "\r" and "\n" so each row stays on one
                        // line.
                        cell_obj = cell_obj.Replace("\r\n", newline).Replace("\r", newline).Replace("\n", newline);
                        csv.Write(Utils.Csv_Field(cell_obj));
                        csv.Write(",");
                    }

                    csv.Write("\r\n");
                }

                csv.Close();
            }
        }

		/// <summary>
		/// Must be paired with ResumeDrawing, or the control never repaints.
		/// </summary>
		public static void SuspendDrawing(Control parent)
		{
			Utils.SendMessage(parent.Handle, Utils.WM_SETREDRAW, false, 0);
		}

		public static void ResumeDrawing(Control parent)
		{
			Utils.SendMessage(parent.Handle, Utils.WM_SETREDRAW, true, 0);
			// Re-enabling redraw does not repaint by itself; this shows changes made while
			// suspended.
			parent.Refresh();
		}
    }
}
