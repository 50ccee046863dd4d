/*
 * Coalesces bursts of ListView selection changes into one notification. Each change restarts a 40
 * ms WinForms timer, and the base SelectedIndexChanged is raised only when that timer ticks. The
 * timer is created on the first change and released in Dispose. Double buffering is enabled except
 * in terminal server sessions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Soldalio.Tools.Controls
{
    public class PGMultiSelectListView : ListView
    {
        private Timer m_changeDelayTimer;

        private System.ComponentModel.IContainer components;

        public PGMultiSelectListView()
        {
            this.InitializeComponent();
            if (!SystemInformation.TerminalServerSession)
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.ResizeRedraw, true);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (disposing && this.m_changeDelayTimer != null)
            {
                this.m_changeDelayTimer.Tick -= new EventHandler(this.ChangeDelayTimerTick);
                this.m_changeDelayTimer.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.m_changeDelayTimer == null)
            {
                this.m_changeDelayTimer = new Timer();
                this.m_changeDelayTimer.Tick += new EventHandler(this.ChangeDelayTimerTick);
                this.m_changeDelayTimer.Interval = 40;
            }
            // Turning the timer off and on again restarts its countdown. Selecting many items
            // quickly therefore raises the event once, 40 ms after the last change.
            this.m_changeDelayTimer.Enabled = false;
            this.m_changeDelayTimer.Enabled = true;
        }
        private void ChangeDelayTimerTick(object sender, EventArgs e)
        {
            // Stopping the timer before raising makes each tick one-shot until the next selection
            // change.
            this.m_changeDelayTimer.Enabled = false;
            base.OnSelectedIndexChanged(new EventArgs());
        }
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
