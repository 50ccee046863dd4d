using System;
using System.Windows.Forms;
using System.Drawing;

namespace ClickScript
{
    /// <summary>
    /// Shared fonts and label factories for editor text. The fonts are static and shared, so they
    /// must not be disposed by any single control.
    /// </summary>
    class csUtility
    {
        public static Font SourceFont = new Font("Lucida Console", 9);            // used for static text
        public static Font ClickableFont = new Font("Lucida Console", 9);         // used for "[select type]" text which can be clicked
        public static Font EditableFont = new Font("Lucida Console", 9);          // used for editable text fields

				public static Label GenerateClickableLabel(string text, Font font)
				{
						Label label = GenerateLabel(text, font);
						// Blue text marks a label the user can click, as opposed to plain source
						// text.
						label.ForeColor = Color.Blue;
						return label;
				}


				public static Label GenerateSourceLabel(string text, Font font)
				{
						Label label = GenerateLabel(text, font);
						return label;
				}


				private static Label GenerateLabel(string text, Font font)
				{
						return new Label() { AutoSize = true, BorderStyle = BorderStyle.None, Font = font, Text = text };
				}
    }
}
