using System.Drawing;
using System.Windows.Forms;

namespace Soldalio.Tools
{
    /// <summary>
    /// The small borderless "Loading..." window that Utils shows while background workers run.
    /// </summary>
    public class LoadingDialog : Form
    {
        private Label m_label;
        private ProgressBar m_progressBar;

        public LoadingDialog()
        {
            m_label = new Label();
            m_label.Text = "Loading...";
            m_label.TextAlign = ContentAlignment.MiddleCenter;
            m_label.Dock = DockStyle.Top;
            m_label.Height = 30;

            m_progressBar = new ProgressBar();
            m_progressBar.Style = ProgressBarStyle.Marquee;
            m_progressBar.Dock = DockStyle.Bottom;

            this.Controls.Add(m_label);
            this.Controls.Add(m_progressBar);
            this.ClientSize = new Size(220, 60);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading";
        }
    }
}
