/*
 * Modal dialog that asks for a particle group name. Name prefills and returns the text box, Enter
 * triggers OK through AcceptButton, and the buttons' DialogResult values close the dialog.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParticleEditor
{
    public class NewParticleGroupDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox ParticleNameTextBox;
        private System.Windows.Forms.Label EnterNameLabel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;

        private System.ComponentModel.Container components = null;

        public NewParticleGroupDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the form's Name. The this.Name assignment in InitializeComponent goes through
        /// here, so the text box starts out holding the form's name until the caller sets Name.
        /// </summary>
        public string Name
        {
            get { return (ParticleNameTextBox.Text); }
            set { ParticleNameTextBox.Text = value; }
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

        private void InitializeComponent()
        {
            this.ParticleNameTextBox = new System.Windows.Forms.TextBox();
            this.EnterNameLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ParticleNameTextBox
            // 
            this.ParticleNameTextBox.Location = new System.Drawing.Point(17, 34);
            this.ParticleNameTextBox.Name = "ParticleNameTextBox";
            this.ParticleNameTextBox.Size = new System.Drawing.Size(318, 20);
            this.ParticleNameTextBox.TabIndex = 0;
            // 
            // EnterNameLabel
            // 
            this.EnterNameLabel.AutoSize = true;
            this.EnterNameLabel.Location = new System.Drawing.Point(17, 14);
            this.EnterNameLabel.Name = "EnterNameLabel";
            this.EnterNameLabel.Size = new System.Drawing.Size(124, 13);
            this.EnterNameLabel.TabIndex = 7;
            this.EnterNameLabel.Text = "Enter new particle group name:";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(82, 68);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(195, 68);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // NewParticleGroupDialog
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 101);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ParticleNameTextBox);
            this.Controls.Add(this.EnterNameLabel);
            this.Name = "NewParticleGroupDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Particle Group...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
