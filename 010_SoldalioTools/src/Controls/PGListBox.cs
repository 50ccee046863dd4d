using System.Windows.Forms;

namespace Soldalio.Tools.Controls {
    /// <summary>
    /// A list control that is faster to display such as in the version list of Orca so that scrolling
    /// is mostly smooth with no multi-second updates that just made the app look like it was hanging.
    /// </summary>
    public partial class PGListBox : ListBox {
        /// <summary>
        /// Created lazily on the first selection change and disposed in Dispose; stays null until
        /// then, so every user checks for null.
        /// </summary>
        private Timer _singleClickTimer;

        public PGListBox() {
            InitializeComponent();

            // set properties to try to avoid flashing in list box
            // property values recommended here: http://support.microsoft.com/kb/822694
            if (!SystemInformation.TerminalServerSession) {
                DoubleBuffered = true; // ref: http://msdn.microsoft.com/en-us/library/system.windows.forms.control.doublebuffered.aspx
                //http://msdn.microsoft.com/en-us/library/system.windows.forms.controlstyles(v=vs.110).aspx
                SetStyle(ControlStyles.ResizeRedraw, true);
            }
        }

        /// <summary>
        /// Restarting the timer on each change collapses a burst of changes (for example holding an
        /// arrow key) into one event raised 250 ms after the last one.
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e) {
            // Delay raising the selection change. Its handlers can be CPU intensive and cause the UI to hiccup when scrolling.
            if (_singleClickTimer == null) {
                _singleClickTimer = new Timer();
                _singleClickTimer.Tick += SingleClickDelayTimerTick;
                _singleClickTimer.Interval = 250;
            }

            // Toggling Enabled off then on resets the countdown so the full interval starts again
            // from this change.
            _singleClickTimer.Enabled = false;
            _singleClickTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer before raising the event so the event fires once per burst rather than
        /// every 250 ms.
        /// </summary>
        private void SingleClickDelayTimerTick(object sender, System.EventArgs e) {
            if (_singleClickTimer != null) {
                _singleClickTimer.Enabled = false;
            }
            base.OnSelectedIndexChanged(e);
        }

        // if we got a double click stop the single click delay timer
        // recommended in  http://msdn.microsoft.com/en-us/library/system.windows.forms.control.onmousedoubleclick.aspx#Y2470
        // comment section
        protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
            // Cancels a pending delayed selection event so a double click is not also reported as
            // a selection change.
            if (_singleClickTimer != null) {
                _singleClickTimer.Enabled = false;
            }
            base.OnMouseDoubleClick(e);
        }

        // stop a mouse double click from being detected in the SelectedIndexChanged event
        protected override void OnDoubleClick(System.EventArgs e) {
            if (_singleClickTimer != null) {
                _singleClickTimer.Enabled = false;
            }
            base.OnDoubleClick(e);
        }

    }
}
