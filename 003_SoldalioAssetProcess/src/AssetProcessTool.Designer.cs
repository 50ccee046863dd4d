namespace Soldalio.AssetProcess
{
	partial class AssetProcessTool
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.platformLabel = new System.Windows.Forms.Label();
			this.platformComboBox = new System.Windows.Forms.ComboBox();
			this.fileSetsLabel = new System.Windows.Forms.Label();
			this.fileSetsListBox = new System.Windows.Forms.CheckedListBox();
			this.processButton = new System.Windows.Forms.Button();
			this.deployButton = new System.Windows.Forms.Button();
			this.cleanButton = new System.Windows.Forms.Button();
			this.deleteUnusedButton = new System.Windows.Forms.Button();
			this.abortButton = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.logTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// platformLabel
			// 
			this.platformLabel.AutoSize = true;
			this.platformLabel.Location = new System.Drawing.Point(12, 15);
			this.platformLabel.Name = "platformLabel";
			this.platformLabel.Size = new System.Drawing.Size(48, 13);
			this.platformLabel.Text = "Platform:";
			// 
			// platformComboBox
			// 
			this.platformComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.platformComboBox.Location = new System.Drawing.Point(72, 12);
			this.platformComboBox.Name = "platformComboBox";
			this.platformComboBox.Size = new System.Drawing.Size(200, 21);
			this.platformComboBox.SelectedIndexChanged += new System.EventHandler(this.platformComboBox_SelectedIndexChanged);
			// 
			// fileSetsLabel
			// 
			this.fileSetsLabel.AutoSize = true;
			this.fileSetsLabel.Location = new System.Drawing.Point(12, 45);
			this.fileSetsLabel.Name = "fileSetsLabel";
			this.fileSetsLabel.Size = new System.Drawing.Size(105, 13);
			this.fileSetsLabel.Text = "File sets to process:";
			// 
			// fileSetsListBox
			// 
			this.fileSetsListBox.CheckOnClick = true;
			this.fileSetsListBox.Location = new System.Drawing.Point(12, 63);
			this.fileSetsListBox.Name = "fileSetsListBox";
			this.fileSetsListBox.Size = new System.Drawing.Size(260, 154);
			this.fileSetsListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fileSetsListBox_ItemCheck);
			// 
			// processButton
			// 
			this.processButton.Location = new System.Drawing.Point(290, 63);
			this.processButton.Name = "processButton";
			this.processButton.Size = new System.Drawing.Size(110, 25);
			this.processButton.Text = "Process";
			this.processButton.Click += new System.EventHandler(this.processButton_Click);
			// 
			// deployButton
			// 
			this.deployButton.Location = new System.Drawing.Point(290, 94);
			this.deployButton.Name = "deployButton";
			this.deployButton.Size = new System.Drawing.Size(110, 25);
			this.deployButton.Text = "Deploy";
			this.deployButton.Click += new System.EventHandler(this.deployButton_Click);
			// 
			// cleanButton
			// 
			this.cleanButton.Location = new System.Drawing.Point(290, 125);
			this.cleanButton.Name = "cleanButton";
			this.cleanButton.Size = new System.Drawing.Size(110, 25);
			this.cleanButton.Text = "Clean";
			this.cleanButton.Click += new System.EventHandler(this.cleanButton_Click);
			// 
			// deleteUnusedButton
			// 
			this.deleteUnusedButton.Location = new System.Drawing.Point(290, 156);
			this.deleteUnusedButton.Name = "deleteUnusedButton";
			this.deleteUnusedButton.Size = new System.Drawing.Size(110, 25);
			this.deleteUnusedButton.Text = "Delete Unused";
			this.deleteUnusedButton.Click += new System.EventHandler(this.deleteUnusedButton_Click);
			// 
			// abortButton
			// 
			this.abortButton.Enabled = false;
			this.abortButton.Location = new System.Drawing.Point(290, 187);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new System.Drawing.Size(110, 25);
			this.abortButton.Text = "Abort";
			this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(12, 226);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(616, 20);
			// 
			// logTextBox
			// 
			this.logTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.logTextBox.Location = new System.Drawing.Point(12, 254);
			this.logTextBox.Multiline = true;
			this.logTextBox.Name = "logTextBox";
			this.logTextBox.ReadOnly = true;
			this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.logTextBox.Size = new System.Drawing.Size(616, 214);
			// 
			// AssetProcessTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.platformLabel);
			this.Controls.Add(this.platformComboBox);
			this.Controls.Add(this.fileSetsLabel);
			this.Controls.Add(this.fileSetsListBox);
			this.Controls.Add(this.processButton);
			this.Controls.Add(this.deployButton);
			this.Controls.Add(this.cleanButton);
			this.Controls.Add(this.deleteUnusedButton);
			this.Controls.Add(this.abortButton);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.logTextBox);
			this.Name = "AssetProcessTool";
			this.Text = "Asset Process Tool";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label platformLabel;
		private System.Windows.Forms.ComboBox platformComboBox;
		private System.Windows.Forms.Label fileSetsLabel;
		private System.Windows.Forms.CheckedListBox fileSetsListBox;
		private System.Windows.Forms.Button processButton;
		private System.Windows.Forms.Button deployButton;
		private System.Windows.Forms.Button cleanButton;
		private System.Windows.Forms.Button deleteUnusedButton;
		private System.Windows.Forms.Button abortButton;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.TextBox logTextBox;
	}
}
