using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ParticleEditor
{
    public class BufferSelectionDialog : Form
    {
        private ListBox bufferListBox;
        private Button okButton;
        private Button cancelButton;
        private ImageList imageList1;
        private IContainer components;

        // This is a list of buffers that is used to populate the listbox.
        private List<string> bufferList;
        // This value will hold the index of the selected resource.
        private int selectedIndex = -1;
        // This value will hold the selected resource entry.
        private string selectedBuffer;
        // This is the particle group containing all the buffers.
        private PEGroupWrapperClass? groupWrapper;

        public BufferSelectionDialog()
        {
            bool worked = false;
            try
            {
                InitializeComponent(); // Starts up and initializes all the designer fields.
                worked = true;
            }
            finally
            {
                if (!worked)
                {
                    Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    components?.Dispose();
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

        private void InitializeComponent()
        {
            components = new Container();
            bufferListBox = new ListBox();
            okButton = new Button();
            cancelButton = new Button();
            imageList1 = new ImageList(components);
            SuspendLayout();
            // 
            // resourceListBox
            // 
            bufferListBox.FormattingEnabled = true;
            bufferListBox.Location = new System.Drawing.Point(12, 12);
            bufferListBox.Name = "resourceListBox";
            bufferListBox.Size = new System.Drawing.Size(241, 303);
            bufferListBox.TabIndex = 0;
            bufferListBox.SelectedIndexChanged += resourceListBox_SelectedIndexChanged;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            okButton.Location = new System.Drawing.Point(12, 321);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(95, 26);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(113, 321);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(95, 26);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new System.Drawing.Size(16, 16);
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BufferSelectionDialog
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(266, 354);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(bufferListBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BufferSelectionDialog";
            Text = "MegaFileResourceDialog";
            ResumeLayout(false);
        }

        // The constructor gets passed the name of the selected buffer and the group holding the buffers.
        public BufferSelectionDialog(string? selected_name, PEGroupWrapperClass group_wrapper)
        {
            bool worked = false;
            try
            {
                InitializeComponent(); // Starts up and initializes all the designer fields.

                this.selectedBuffer = selected_name;
                this.groupWrapper = group_wrapper;

                this.bufferList = new List<string>();
                RefreshList();

                if (selected_name != null)
                {
                    FindSelectedIndex();
                }
                FillListBox();
                worked = true;
            }
            finally
            {
                if (!worked)
                {
                    Dispose();
                }
            }
        }

        private void RefreshList()
        {
            bufferList.Clear();

            for (int index = 0; index < groupWrapper.GetBufferCount(); ++index)
            {
                PEBufferWrapperClass? buffer = groupWrapper.GetBuffer(index);
                bufferList.Add(buffer.GetName());
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool FindSelectedIndex()
        {
            string toCompare = selectedBuffer.ToUpper();
            string thisOneCapitalized;
            int count = 0;
            selectedIndex = -1;
            // Iterate over all the items in the list.
            foreach (string thisOne in bufferList)
            {
                // Make this item uppercase for comparison.
                thisOneCapitalized = thisOne.ToUpper();

                // Test for a match.
                if (string.CompareOrdinal(toCompare, thisOneCapitalized) == 0)
                {
                    selectedIndex = count;
                    break;
                }

                ++count;
            }

            return selectedIndex != -1;
        }

        // fill the list box with data from our list.
        private void FillListBox()
        {
            bufferListBox.Items.Clear();

            // turn off the listbox's display so updates don't flicker
            bufferListBox.BeginUpdate();

            // Add all the items to the list box.
            foreach (string thisOne in bufferList)
            {
                bufferListBox.Items.Add(thisOne);
            }

            // allow the listbox to redraw itself
            bufferListBox.EndUpdate();

            // if we have a selected item, display it.
            if (selectedIndex != -1)
            {
                bufferListBox.SelectedIndex = selectedIndex;
            }
        }

        // event handler to remember the buffer picked in the ListBox
        private void resourceListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            selectedBuffer = bufferListBox.Items[bufferListBox.SelectedIndex].ToString();
        }

        // this is a simple hook to allow we to close the dialog when the buffer is selected.
        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        // property to return the name of the selected buffer
        public string? SelectedBuffer => selectedBuffer;
    }
}
