/*
 * Keeps one shared list of errors and mirrors the latest report in a status-bar label. The
 * constructor is private, so every caller reaches the single instance through the static property.
 * Each error report appends an entry stamped with the tokenizer's current file name and paints the
 * label pink. Status reports paint it green, and Clear empties the list and whitens the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ClickScript
{
	/// <summary>
	/// A single error reported by the parser or the editor.
	/// </summary>
	public struct csErrorData
	{
		public int								Line;
		public int								Span;
		public int								Offset;
		public string							Error;
		public string							Detailed;
		public string							Filename;
	}

	/// <summary>
	/// Collects the errors found while parsing and shows the latest one in the status bar.
	/// </summary>
	public class csError
	{
		/// <summary>
		/// Assigned from outside; the error reports and Clear skip the label while it is null, but
		/// the two status methods use it unchecked.
		/// </summary>
		public ToolStripStatusLabel				ErrorStatusLabel;

		static readonly csError					instance = new csError();
		List<csErrorData>						Errors = new List<csErrorData>();

		csError()
		{
		}
		//
		//Public
		//
		public static csError					the
		{
			get{ return instance; }
		}
		public IList<csErrorData>				ErrorList
		{
			// Errors is private and only the Report methods add to it, so callers get a read-only
			// view.
			get{ return Errors.AsReadOnly(); }
		}
		public int								NumErrors
		{
			get{ return Errors.Count; }
		}
		public void ReportStatusGreen(string status)
		{
			ErrorStatusLabel.Text = status;
			ErrorStatusLabel.BackColor = Color.LawnGreen;
		}
		public void ReportStatusGreenAppend(string status)
		{
			// Appends after "; ", so "Parsed" followed by "Saved" shows "Parsed; Saved".
			ErrorStatusLabel.Text = ErrorStatusLabel.Text + "; " + status;
			ErrorStatusLabel.BackColor = Color.LawnGreen;
		}
		public void ReportGenericError(string error)
		{
			csErrorData	data = new csErrorData();
			// A generic error has no token, so its position fields stay zero and the detailed text
			// repeats the message.
			data.Line = 0;
			data.Span = 0;
			data.Offset = 0;
			data.Error = error;
			data.Detailed = error;
			data.Filename = csTokenizer.the.GetFileName();
			Errors.Add(data);

			if (ErrorStatusLabel != null)
			{
				ErrorStatusLabel.Text = error;
				ErrorStatusLabel.BackColor = Color.Pink;
			}
		}
		public void ReportParseError(string error, csToken token)
		{
			csErrorData	data = new csErrorData();
			data.Error = error;
			data.Line = token.Line;
			data.Span = token.Length;
			data.Offset = token.BufferOffset;
			data.Filename = csTokenizer.the.GetFileName();
			data.Detailed = String.Format("Error at line: {0} offset:{1} {2}", data.Line, data.Offset, data.Error);
			Errors.Add(data);

			if (ErrorStatusLabel != null)
			{
				ErrorStatusLabel.Text = data.Detailed;
				ErrorStatusLabel.BackColor = Color.Pink;
			}
		}
		public void Clear()
		{
			Errors.Clear();
			if (ErrorStatusLabel != null)
			{
				ErrorStatusLabel.Text = "";
				ErrorStatusLabel.BackColor = Color.White;
			}
		}
		public void CantCutCopySaveError()
		{
			MessageBox.Show("You can't Cut, Copy, or Save script that contains an error. It won't be able to be Pasted or Loaded!");
		}
	}
}
