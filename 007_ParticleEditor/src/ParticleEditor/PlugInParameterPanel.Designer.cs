namespace ParticleEditor
{
    public partial class PlugInParameterPanel
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button CollapseButton;
        private System.Windows.Forms.Button ActionButton;
        private System.Windows.Forms.Label PluginNameLabel;
        private System.Windows.Forms.Panel ControlPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    DisposeControls();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeControls()
        {
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control != null)
                {
                    control.Dispose();
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.CollapseButton = new System.Windows.Forms.Button();
            this.ActionButton = new System.Windows.Forms.Button();
            this.PluginNameLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ControlPanel
            // 
            this.ControlPanel.AutoSize = true;
            this.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ControlPanel.Location = new System.Drawing.Point(3, 33);
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.Size = new System.Drawing.Size(0, 0);
            this.ControlPanel.TabIndex = 2;
            // 
            // CollapseButton
            // 
            this.CollapseButton.Location = new System.Drawing.Point(3, 6);
            this.CollapseButton.Name = "CollapseButton";
            this.CollapseButton.Size = new System.Drawing.Size(22, 21);
            this.CollapseButton.TabIndex = 0;
            this.CollapseButton.Text = "-";
            this.CollapseButton.UseVisualStyleBackColor = true;
            this.CollapseButton.Click += new System.EventHandler(this.CollapseButton_Click);
            // 
            // ActionButton
            // 
            this.ActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ActionButton.Location = new System.Drawing.Point(139, 6);
            this.ActionButton.Name = "ActionButton";
            this.ActionButton.Size = new System.Drawing.Size(44, 21);
            this.ActionButton.TabIndex = 1;
            this.ActionButton.Text = "Del";
            this.ActionButton.UseVisualStyleBackColor = true;
            this.ActionButton.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // PluginNameLabel
            // 
            this.PluginNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PluginNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PluginNameLabel.Location = new System.Drawing.Point(31, 6);
            this.PluginNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.PluginNameLabel.Name = "PluginNameLabel";
            this.PluginNameLabel.Size = new System.Drawing.Size(102, 21);
            this.PluginNameLabel.TabIndex = 2;
            this.PluginNameLabel.Text = "PluginName";
            this.PluginNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PlugInParameterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.CollapseButton);
            this.Controls.Add(this.ControlPanel);
            this.Controls.Add(this.PluginNameLabel);
            this.Controls.Add(this.ActionButton);
            this.Name = "PlugInParameterPanel";
            this.Size = new System.Drawing.Size(186, 104);
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion
    }
}
