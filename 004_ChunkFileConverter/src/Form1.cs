/*
 * A Windows Forms window that collects chunk files by drag and drop, then either rewrites each one
 * in place with the chosen output options or runs a round-trip test on it. Output_Options turns
 * the four combo boxes into a ChunkFile.ChunkFileOptions. Convert_File opens a reader and a writer
 * on native ANSI copies of the file names, and Convert_New_New copies the chunks across one at a
 * time. Both buttons work on temporary files, compare results byte for byte with Verify_Files, and
 * report each file to OutputText, so one failing file does not stop the others.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace ChunkFileConverter
{
    public partial class Form1 : Form
    {
        private System.Windows.Forms.ListBox FilesListBox;
        private System.Windows.Forms.Button UnitTestButton;
        private System.Windows.Forms.Button ConvertButton;
        private System.Windows.Forms.SplitContainer OptionsContainer;
        private System.Windows.Forms.TextBox OutputText;
        private System.Windows.Forms.GroupBox InputOptionsGroup;
        private System.Windows.Forms.GroupBox OutputOptionsGroup;
        private System.Windows.Forms.Button InputDefaults;
        private System.Windows.Forms.Button OutputDefaults;
        private System.Windows.Forms.Label BackupDirLabel;
        private System.Windows.Forms.TextBox BackupDir;
        private System.Windows.Forms.CheckBox BackupInput;
        private System.Windows.Forms.CheckBox Verify;
        private System.Windows.Forms.CheckBox AllowOldFiles;
        private System.Windows.Forms.Label CompressionLabel;
        private System.Windows.Forms.Label StyleButton;
        private System.Windows.Forms.Label EndianLabel;
        private System.Windows.Forms.Label Validationlabel;
        private System.Windows.Forms.ComboBox EndianComboBox;
        private System.Windows.Forms.ComboBox CompressionComboBox;
        private System.Windows.Forms.ComboBox LayoutComboBox;
        private System.Windows.Forms.ComboBox ValidationComboBox;
        private System.ComponentModel.Container components;

        /// <summary>
        /// InitializeComponent creates every control, so it must run before any handler can touch a
        /// field.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the Items lists added here is a contract: OutputDefaults_Click and
        /// Output_Options map each choice to its position in its list.
        /// </summary>
        private void InitializeComponent()
        {
            this.FilesListBox = new System.Windows.Forms.ListBox();
            this.UnitTestButton = new System.Windows.Forms.Button();
            this.ConvertButton = new System.Windows.Forms.Button();
            this.OptionsContainer = new System.Windows.Forms.SplitContainer();
            this.InputOptionsGroup = new System.Windows.Forms.GroupBox();
            this.BackupDirLabel = new System.Windows.Forms.Label();
            this.BackupDir = new System.Windows.Forms.TextBox();
            this.BackupInput = new System.Windows.Forms.CheckBox();
            this.Verify = new System.Windows.Forms.CheckBox();
            this.AllowOldFiles = new System.Windows.Forms.CheckBox();
            this.InputDefaults = new System.Windows.Forms.Button();
            this.OutputOptionsGroup = new System.Windows.Forms.GroupBox();
            this.EndianComboBox = new System.Windows.Forms.ComboBox();
            this.CompressionComboBox = new System.Windows.Forms.ComboBox();
            this.LayoutComboBox = new System.Windows.Forms.ComboBox();
            this.ValidationComboBox = new System.Windows.Forms.ComboBox();
            this.CompressionLabel = new System.Windows.Forms.Label();
            this.StyleButton = new System.Windows.Forms.Label();
            this.EndianLabel = new System.Windows.Forms.Label();
            this.Validationlabel = new System.Windows.Forms.Label();
            this.OutputDefaults = new System.Windows.Forms.Button();
            this.OutputText = new System.Windows.Forms.TextBox();
            this.OptionsContainer.Panel1.SuspendLayout();
            this.OptionsContainer.Panel2.SuspendLayout();
            this.OptionsContainer.SuspendLayout();
            this.InputOptionsGroup.SuspendLayout();
            this.OutputOptionsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilesListBox
            // 
            this.FilesListBox.AllowDrop = true;
            this.FilesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))); ;
            this.FilesListBox.FormattingEnabled = true;
            this.FilesListBox.Location = new System.Drawing.Point(12, 12);
            this.FilesListBox.Name = "FilesListBox";
            this.FilesListBox.Size = new System.Drawing.Size(314, 472);
            this.FilesListBox.TabIndex = 0;
            this.FilesListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.FilesListBox_DragDrop);
            this.FilesListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.FilesListBox_DragEnter);
            this.FilesListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FilesListBox_KeyUp);
            // 
            // UnitTestButton
            // 
            this.UnitTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); ;
            this.UnitTestButton.Location = new System.Drawing.Point(150, 488);
            this.UnitTestButton.Name = "UnitTestButton";
            this.UnitTestButton.Size = new System.Drawing.Size(85, 23);
            this.UnitTestButton.TabIndex = 1;
            this.UnitTestButton.Text = "Run Unit Test";
            this.UnitTestButton.UseVisualStyleBackColor = true;
            this.UnitTestButton.Click += new System.EventHandler(this.UnitTestButton_Click);
            // 
            // ConvertButton
            // 
            this.ConvertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); ;
            this.ConvertButton.Location = new System.Drawing.Point(241, 488);
            this.ConvertButton.Name = "ConvertButton";
            this.ConvertButton.Size = new System.Drawing.Size(85, 23);
            this.ConvertButton.TabIndex = 2;
            this.ConvertButton.Text = "Convert";
            this.ConvertButton.UseVisualStyleBackColor = true;
            this.ConvertButton.Click += new System.EventHandler(this.ConvertButton_Click);
            // 
            // OptionsContainer
            // 
            this.OptionsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))); ;
            this.OptionsContainer.Location = new System.Drawing.Point(332, 12);
            this.OptionsContainer.Name = "OptionsContainer";
            // 
            // OptionsContainer.Panel1
            // 
            this.OptionsContainer.Panel1.Controls.Add(this.InputOptionsGroup);
            // 
            // OptionsContainer.Panel2
            // 
            this.OptionsContainer.Panel2.Controls.Add(this.OutputOptionsGroup);
            this.OptionsContainer.Size = new System.Drawing.Size(438, 159);
            this.OptionsContainer.SplitterDistance = 219;
            this.OptionsContainer.TabIndex = 4;
            // 
            // InputOptionsGroup
            // 
            this.InputOptionsGroup.Controls.Add(this.BackupDirLabel);
            this.InputOptionsGroup.Controls.Add(this.BackupDir);
            this.InputOptionsGroup.Controls.Add(this.BackupInput);
            this.InputOptionsGroup.Controls.Add(this.Verify);
            this.InputOptionsGroup.Controls.Add(this.AllowOldFiles);
            this.InputOptionsGroup.Controls.Add(this.InputDefaults);
            this.InputOptionsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputOptionsGroup.Location = new System.Drawing.Point(0, 0);
            this.InputOptionsGroup.Name = "InputOptionsGroup";
            this.InputOptionsGroup.Size = new System.Drawing.Size(219, 159);
            this.InputOptionsGroup.TabIndex = 0;
            this.InputOptionsGroup.TabStop = false;
            this.InputOptionsGroup.Text = "Input Options";
            // 
            // BackupDirLabel
            // 
            this.BackupDirLabel.AutoSize = true;
            this.BackupDirLabel.Location = new System.Drawing.Point(6, 91);
            this.BackupDirLabel.Name = "BackupDirLabel";
            this.BackupDirLabel.Size = new System.Drawing.Size(60, 13);
            this.BackupDirLabel.TabIndex = 6;
            this.BackupDirLabel.Text = "Backup Dir";
            // 
            // BackupDir
            // 
            this.BackupDir.Location = new System.Drawing.Point(72, 88);
            this.BackupDir.Name = "BackupDir";
            this.BackupDir.Size = new System.Drawing.Size(132, 20);
            this.BackupDir.TabIndex = 5;
            this.BackupDir.Text = "Backup";
            // 
            // BackupInput
            // 
            this.BackupInput.AutoSize = true;
            this.BackupInput.Checked = true;
            this.BackupInput.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackupInput.Location = new System.Drawing.Point(6, 65);
            this.BackupInput.Name = "BackupInput";
            this.BackupInput.Size = new System.Drawing.Size(120, 17);
            this.BackupInput.TabIndex = 4;
            this.BackupInput.Text = "Backup Original File";
            this.BackupInput.UseVisualStyleBackColor = true;
            this.BackupInput.CheckedChanged += new System.EventHandler(this.BackupInput_CheckedChanged);
            // 
            // Verify
            // 
            this.Verify.AutoSize = true;
            this.Verify.Checked = true;
            this.Verify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Verify.Location = new System.Drawing.Point(6, 42);
            this.Verify.Name = "Verify";
            this.Verify.Size = new System.Drawing.Size(87, 17);
            this.Verify.TabIndex = 3;
            this.Verify.Text = "Verify Output";
            this.Verify.UseVisualStyleBackColor = true;
            // 
            // AllowOldFiles
            // 
            this.AllowOldFiles.AutoSize = true;
            this.AllowOldFiles.Checked = true;
            this.AllowOldFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AllowOldFiles.Location = new System.Drawing.Point(6, 19);
            this.AllowOldFiles.Name = "AllowOldFiles";
            this.AllowOldFiles.Size = new System.Drawing.Size(128, 17);
            this.AllowOldFiles.TabIndex = 2;
            this.AllowOldFiles.Text = "Allow Old Chunk Files";
            this.AllowOldFiles.UseVisualStyleBackColor = true;
            // 
            // InputDefaults
            // 
            this.InputDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InputDefaults.Location = new System.Drawing.Point(138, 130);
            this.InputDefaults.Name = "InputDefaults";
            this.InputDefaults.Size = new System.Drawing.Size(75, 23);
            this.InputDefaults.TabIndex = 1;
            this.InputDefaults.Text = "Defaults";
            this.InputDefaults.UseVisualStyleBackColor = true;
            this.InputDefaults.Click += new System.EventHandler(this.InputDefaults_Click);
            // 
            // OutputOptionsGroup
            // 
            this.OutputOptionsGroup.Controls.Add(this.EndianComboBox);
            this.OutputOptionsGroup.Controls.Add(this.CompressionComboBox);
            this.OutputOptionsGroup.Controls.Add(this.LayoutComboBox);
            this.OutputOptionsGroup.Controls.Add(this.ValidationComboBox);
            this.OutputOptionsGroup.Controls.Add(this.CompressionLabel);
            this.OutputOptionsGroup.Controls.Add(this.StyleButton);
            this.OutputOptionsGroup.Controls.Add(this.EndianLabel);
            this.OutputOptionsGroup.Controls.Add(this.Validationlabel);
            this.OutputOptionsGroup.Controls.Add(this.OutputDefaults);
            this.OutputOptionsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OutputOptionsGroup.Location = new System.Drawing.Point(0, 0);
            this.OutputOptionsGroup.Name = "OutputOptionsGroup";
            this.OutputOptionsGroup.Size = new System.Drawing.Size(215, 159);
            this.OutputOptionsGroup.TabIndex = 1;
            this.OutputOptionsGroup.TabStop = false;
            this.OutputOptionsGroup.Text = "Output Options";
            // 
            // EndianComboBox
            // 
            this.EndianComboBox.FormattingEnabled = true;
            this.EndianComboBox.Items.AddRange(new object[] {
            "Little (x86)",
            "Big (ppc, cell)"});
            this.EndianComboBox.Location = new System.Drawing.Point(86, 44);
            this.EndianComboBox.Name = "EndianComboBox";
            this.EndianComboBox.Size = new System.Drawing.Size(121, 21);
            this.EndianComboBox.TabIndex = 8;
            this.EndianComboBox.Text = "Little (x86)";
            // 
            // CompressionComboBox
            // 
            this.CompressionComboBox.FormattingEnabled = true;
            this.CompressionComboBox.Items.AddRange(new object[] {
            "None (Binary)",
            "ZLib (Binary)",
            "XML (Text)"});
            this.CompressionComboBox.Location = new System.Drawing.Point(86, 98);
            this.CompressionComboBox.Name = "CompressionComboBox";
            this.CompressionComboBox.Size = new System.Drawing.Size(121, 21);
            this.CompressionComboBox.TabIndex = 7;
            this.CompressionComboBox.Text = "ZLib (Binary)";
            // 
            // LayoutComboBox
            // 
            this.LayoutComboBox.FormattingEnabled = true;
            this.LayoutComboBox.Items.AddRange(new object[] {
            "Linear",
            "Non-Linear"});
            this.LayoutComboBox.Location = new System.Drawing.Point(86, 71);
            this.LayoutComboBox.Name = "LayoutComboBox";
            this.LayoutComboBox.Size = new System.Drawing.Size(121, 21);
            this.LayoutComboBox.TabIndex = 6;
            this.LayoutComboBox.Text = "Linear";
            // 
            // ValidationComboBox
            // 
            this.ValidationComboBox.FormattingEnabled = true;
            this.ValidationComboBox.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.ValidationComboBox.Location = new System.Drawing.Point(86, 17);
            this.ValidationComboBox.Name = "ValidationComboBox";
            this.ValidationComboBox.Size = new System.Drawing.Size(121, 21);
            this.ValidationComboBox.TabIndex = 5;
            this.ValidationComboBox.Text = "On";
            // 
            // CompressionLabel
            // 
            this.CompressionLabel.AutoSize = true;
            this.CompressionLabel.Location = new System.Drawing.Point(6, 101);
            this.CompressionLabel.Name = "CompressionLabel";
            this.CompressionLabel.Size = new System.Drawing.Size(67, 13);
            this.CompressionLabel.TabIndex = 4;
            this.CompressionLabel.Text = "Compression";
            // 
            // StyleButton
            // 
            this.StyleButton.AutoSize = true;
            this.StyleButton.Location = new System.Drawing.Point(6, 74);
            this.StyleButton.Name = "StyleButton";
            this.StyleButton.Size = new System.Drawing.Size(66, 13);
            this.StyleButton.TabIndex = 3;
            this.StyleButton.Text = "Layout Type";
            // 
            // EndianLabel
            // 
            this.EndianLabel.AutoSize = true;
            this.EndianLabel.Location = new System.Drawing.Point(6, 47);
            this.EndianLabel.Name = "EndianLabel";
            this.EndianLabel.Size = new System.Drawing.Size(62, 13);
            this.EndianLabel.TabIndex = 2;
            this.EndianLabel.Text = "Endianness";
            // 
            // Validationlabel
            // 
            this.Validationlabel.AutoSize = true;
            this.Validationlabel.Location = new System.Drawing.Point(6, 20);
            this.Validationlabel.Name = "Validationlabel";
            this.Validationlabel.Size = new System.Drawing.Size(53, 13);
            this.Validationlabel.TabIndex = 1;
            this.Validationlabel.Text = "Validation";
            // 
            // OutputDefaults
            // 
            this.OutputDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputDefaults.Location = new System.Drawing.Point(134, 130);
            this.OutputDefaults.Name = "OutputDefaults";
            this.OutputDefaults.Size = new System.Drawing.Size(75, 23);
            this.OutputDefaults.TabIndex = 0;
            this.OutputDefaults.Text = "Defaults";
            this.OutputDefaults.UseVisualStyleBackColor = true;
            this.OutputDefaults.Click += new System.EventHandler(this.OutputDefaults_Click);
            // 
            // OutputText
            // 
            this.OutputText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputText.Location = new System.Drawing.Point(332, 177);
            this.OutputText.Multiline = true;
            this.OutputText.Name = "OutputText";
            this.OutputText.ReadOnly = true;
            this.OutputText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.OutputText.Size = new System.Drawing.Size(438, 334);
            this.OutputText.TabIndex = 5;
            this.OutputText.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 523);
            this.Controls.Add(this.OutputText);
            this.Controls.Add(this.OptionsContainer);
            this.Controls.Add(this.ConvertButton);
            this.Controls.Add(this.UnitTestButton);
            this.Controls.Add(this.FilesListBox);
            this.MinimumSize = new System.Drawing.Size(790, 300);
            this.Name = "Form1";
            this.Text = "ChunkFile Converter and Unit Test";
            this.OptionsContainer.Panel1.ResumeLayout(false);
            this.OptionsContainer.Panel2.ResumeLayout(false);
            this.OptionsContainer.ResumeLayout(false);
            this.InputOptionsGroup.ResumeLayout(false);
            this.InputOptionsGroup.PerformLayout();
            this.OutputOptionsGroup.ResumeLayout(false);
            this.OutputOptionsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only drags carrying a file list get the Copy effect; anything else shows the no-drop
        /// cursor and is refused.
        /// </summary>
        private void FilesListBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void FilesListBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] files = null;

            // See if this is a drop of file list, where the 
            // individual files are stored in a string array.
            if ((files = e.Data.GetData(DataFormats.FileDrop) as string[]) != null)
            {
                StringBuilder sb = new StringBuilder();

                // Loop over the array of strings to add each file
                // name into the list.
                foreach (string file in files)
                {
                    // A path that is already listed is neither added again nor logged, so dropping
                    // the same files twice changes nothing.
                    if (!FilesListBox.Items.Contains(file))
                    {
                        FilesListBox.Items.Add(file);
                        sb.AppendFormat("Adding File {0}\r\n", file);
                    }
                }

                // The log for the whole drop is built first and then appended to OutputText in one
                // call.
                OutputText.AppendText(sb.ToString ());
            }
        }

        private void FilesListBox_KeyUp(object sender, KeyEventArgs e)
        {
            // 'Delete' key
            if (e.KeyCode == Keys.Delete)
            {
                // The index is taken before removal because the following item slides into it. For
                // example, deleting index 1 of three items reselects the old third item. Deleting
                // the last item leaves Count equal to idx, so nothing is reselected.
                int idx = FilesListBox.SelectedIndex;

                // Remove the name from the listbox.
                if (FilesListBox.SelectedItem != null) FilesListBox.Items.Remove(FilesListBox.SelectedItem);

                // Ensure that we still have a valid index into
                // the listbox.
                if (FilesListBox.Items.Count > idx)
                    FilesListBox.SelectedIndex = idx;
            }
        }

        private void InputDefaults_Click(object sender, EventArgs e)
        {
            // These values repeat the designer defaults. Re-checking BackupInput raises
            // CheckedChanged when the value changes, which enables BackupDir again.
            AllowOldFiles.Checked = true;
            Verify.Checked = true;
            BackupInput.Checked = true;
            BackupDir.Text = "Backup";
            OutputText.AppendText("Resetting Input Options\r\n");
        }

        private void OutputDefaults_Click(object sender, EventArgs e) 
        {
            // Setting SelectedIndex also updates Text, which is what Output_Options reads. Index 1
            // of the compression list is "ZLib (Binary)".
            ValidationComboBox.SelectedIndex = 0; // On
            EndianComboBox.SelectedIndex = 0;     // Little
            LayoutComboBox.SelectedIndex = 0;    // Linear
            CompressionComboBox.SelectedIndex = 1; // ZLib
            OutputText.AppendText("Resetting Output Options\r\n");
        }

        // Only enable the BackupDir option if the user wants to take a backup of the files
        private void BackupInput_CheckedChanged(object sender, EventArgs e)
        {
            BackupDir.Enabled = BackupInput.Checked;
        }

        // Converts each listed file in place with the output options; a file that fails is reported
        // and left as it was, and the others still convert.
        private void ConvertButton_Click(object sender, EventArgs e)
        {
            // The options are read once, so every file in the list is written with the same
            // settings.
            ChunkFile.ChunkFileOptions options = Output_Options();
            foreach (String file in FilesListBox.Items)
            {
                // GetTempFileName creates empty files on disk. The finally block deletes both
                // whether the conversion succeeds or fails.
                String converted = Path.GetTempFileName();
                String check = Path.GetTempFileName();
                try
                {
                    Convert_File(file, converted, options);
                    // Verify: the converted file reads back and writes out the same bytes again.
                    if (Verify.Checked)
                    {
                        // Converting the converted file again with the same options must give
                        // identical bytes, otherwise the file counts as failed.
                        Convert_File(converted, check, options);
                        if (!Verify_Files(converted, check))
                            throw new InvalidDataException("the converted file does not verify");
                    }
                    if (BackupInput.Checked)
                    {
                        // The backup folder is resolved against each file's own directory. For
                        // example, dir\a.chunk with "Backup" becomes dir\Backup\a.chunk, and an
                        // existing copy there is overwritten.
                        String dir = Path.Combine(Path.GetDirectoryName(file), BackupDir.Text);
                        Directory.CreateDirectory(dir);
                        File.Copy(file, Path.Combine(dir, Path.GetFileName(file)), true);
                    }
                    // The original is overwritten only after conversion, verification and backup
                    // have all succeeded. An exception before this point leaves the original as it
                    // was.
                    File.WriteAllBytes(file, File.ReadAllBytes(converted));
                    OutputText.AppendText(String.Format("Converted {0}\r\n", file));
                }
                catch (Exception ex)
                {
                    OutputText.AppendText(String.Format("FAILED {0}: {1}\r\n", file, ex.Message));
                }
                finally
                {
                    File.Delete(converted);
                    File.Delete(check);
                }
            }
        }

        ChunkFile.ChunkFileOptions Output_Options()
        {
            ChunkFile.ChunkFileOptions options = new ChunkFile.ChunkFileOptions();
            // The item index is looked up from Text rather than SelectedIndex, so typed text that
            // matches an item also counts. Text that matches no item yields -1, which makes the
            // three flags false.
            options.Validation = ValidationComboBox.Items.IndexOf(ValidationComboBox.Text) == 0;
            options.BigEndian = EndianComboBox.Items.IndexOf(EndianComboBox.Text) == 1;
            options.NonLinear = LayoutComboBox.Items.IndexOf(LayoutComboBox.Text) == 1;
            // The compression value is the list position (None 0, ZLib 1, XML 2), so the
            // ChunkCompression values are expected to follow the same order.
            options.Compression = (ChunkFile.ChunkCompression)CompressionComboBox.Items.IndexOf(CompressionComboBox.Text);
            return options;
        }

        /// <summary>
        /// Copies every chunk of source into target, written with options; returns the options
        /// that source was written with.
        /// </summary>
        unsafe ChunkFile.ChunkFileOptions Convert_File(String source, String target, ChunkFile.ChunkFileOptions options)
        {
            ChunkFile.ChunkFileReaderClass reader = new ChunkFile.ChunkFileReaderClass();
            ChunkFile.ChunkFileWriterClass writer = new ChunkFile.ChunkFileWriterClass();
            // Both names are unmanaged copies that the finally block frees, after the reader has
            // been closed.
            sbyte* sourceName = To_CharPtr(source);
            sbyte* targetName = To_CharPtr(target);
            try
            {
                // AllowOldFiles decides whether the reader accepts chunk files in the old format.
                reader.open(sourceName, AllowOldFiles.Checked);
                writer.create(targetName, options);
                Convert_New_New(&reader, &writer);
                writer.close();
                // The source's own options are read after the whole copy and before the finally
                // block closes the reader. The writer is closed only on the success path.
                return reader.file_options();
            }
            finally
            {
                reader.close();
                Marshal.FreeHGlobal((IntPtr)sourceName);
                Marshal.FreeHGlobal((IntPtr)targetName);
            }
        }

        /// <summary>
        /// Returns an HGlobal block holding the string in the system ANSI code page. The caller
        /// owns it and must release it with Marshal.FreeHGlobal.
        /// </summary>
        unsafe private sbyte* To_CharPtr(String str)
        {
            // Use .NET interop services to marshal a string to a native pointer.
            return (sbyte*) Marshal.StringToHGlobalAnsi(str).ToPointer();
        }

        #region UnitTest

        // Converts each listed file to the output options and back to its own; passes when that
        // gives the same bytes as the file rewritten straight in its own options.
        private void UnitTestButton_Click(object sender, EventArgs e)
        {
            ChunkFile.ChunkFileOptions options = Output_Options();
            int passed = 0, failed = 0;
            foreach (String file in FilesListBox.Items)
            {
                // Three temporary files hold the file in the target options, converted back to its
                // own options, and rewritten directly in its own options.
                String own = Path.GetTempFileName();
                String converted = Path.GetTempFileName();
                String back = Path.GetTempFileName();
                try
                {
                    // fileOptions are the options the source was originally written with.
                    ChunkFile.ChunkFileOptions fileOptions = Convert_File(file, converted, options);
                    Convert_File(converted, back, fileOptions);
                    // Rewriting the source in its own options gives a baseline. The test then
                    // compares writer output with writer output, not with the bytes of the
                    // original file.
                    Convert_File(file, own, fileOptions);
                    if (!Verify_Files(own, back))
                        throw new InvalidDataException("the file differs after converting back");
                    passed++;
                    OutputText.AppendText(String.Format("PASSED {0}\r\n", file));
                }
                catch (Exception ex)
                {
                    failed++;
                    OutputText.AppendText(String.Format("FAILED {0}: {1}\r\n", file, ex.Message));
                }
                finally
                {
                    File.Delete(own);
                    File.Delete(converted);
                    File.Delete(back);
                }
            }
            OutputText.AppendText(String.Format("Unit Test: {0} passed, {1} failed\r\n", passed, failed));
        }

        /// <summary>
        /// Both files are read whole into memory. A length mismatch returns false at once,
        /// otherwise the first differing byte does. Two empty files count as equal.
        /// </summary>
        bool Verify_Files(String file1, String file2)
        {
            byte[] bytes1 = File.ReadAllBytes(file1);
            byte[] bytes2 = File.ReadAllBytes(file2);

            if (bytes1.Length != bytes2.Length)
                return false;
            for (uint i = 0; i < bytes1.Length; i++)
            {
                if (bytes1[i] != bytes2[i]) 
                {
                    return false;
                }
            }

            return true;
        }

        unsafe bool Convert_New_New(ChunkFile.ChunkFileReaderClass* toc, ChunkFile.ChunkFileWriterClass* wc)
        {
            // Each chunk the reader reads is copied in a fixed order: the packet is added, the
            // body is written from the reader, and the chunk is entered in the writer's list. Only
            // then does the reader move to the next chunk.
            while (toc->chunk_read())
            {
                wc->add_chunk(toc->returnChunkPacket());
                wc->chunk_write(toc);
                wc->nc_chunk_list_add();
                toc->chunk_next();
            }

            return true;                         
        }

        #endregion
    }
}
