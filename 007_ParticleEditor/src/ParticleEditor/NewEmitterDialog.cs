/*
 * Modal dialog that asks for an emitter name. The caller can set Description to replace the prompt
 * and EmitterName to prefill the box, then reads EmitterName after the dialog closes. The OK
 * button, or Enter in the text box, closes it with DialogResult.OK. The Cancel button, or Escape
 * in the text box or on the form, closes it with Cancel.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ParticleEditor
{
	public class NewEmitterDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NewEmitterLabel;
		private System.Windows.Forms.TextBox NewEmitterNameTextBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;

		private System.ComponentModel.Container components = null;

        public NewEmitterDialog()
		{
            InitializeComponent();
        }

        public string Description
        {
            // Write-only: it replaces the prompt label's text, which otherwise keeps the text set
            // in InitializeComponent.
            set { NewEmitterLabel.Text = value; }
        }

        public string EmitterName
        {
            // An empty box reads back as "None", so a caller that accepts a cleared box gets the
            // name "None" and never an empty string.
            get { return ((NewEmitterNameTextBox.Text != "") ? NewEmitterNameTextBox.Text : "None"); }
            set { NewEmitterNameTextBox.Text = value; }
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
            this.NewEmitterLabel = new System.Windows.Forms.Label();
            this.NewEmitterNameTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NewEmitterLabel
            // 
            this.NewEmitterLabel.Location = new System.Drawing.Point(17, 14);
            this.NewEmitterLabel.Name = "NewEmitterLabel";
            this.NewEmitterLabel.Size = new System.Drawing.Size(169, 14);
            this.NewEmitterLabel.TabIndex = 0;
            this.NewEmitterLabel.Text = "Enter new emitter name:";
            // 
            // NewEmitterNameTextBox
            // 
            this.NewEmitterNameTextBox.Location = new System.Drawing.Point(17, 34);
            this.NewEmitterNameTextBox.Name = "NewEmitterNameTextBox";
            this.NewEmitterNameTextBox.Size = new System.Drawing.Size(318, 20);
            this.NewEmitterNameTextBox.TabIndex = 1;
            this.NewEmitterNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewEmitterNameTextBox_KeyDown);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(82, 68);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(195, 68);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            // 
            // NewEmitterDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(353, 103);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.NewEmitterNameTextBox);
            this.Controls.Add(this.NewEmitterLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewEmitterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Emitter";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewEmitterDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }		

        private void NewEmitterNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so Enter confirms without the OK
            // button having focus.
            if (e.KeyCode == Keys.Enter)
            {
                DialogResult = DialogResult.OK;
                // Handled stops the key being processed further by the text box.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }

        }

        private void NewEmitterDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape when the form rather than the text box gets the key still cancels.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                e.Handled = true;
            }
        }
	}
}
