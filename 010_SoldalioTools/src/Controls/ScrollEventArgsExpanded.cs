/*
 * Extends the standard scroll event data with the bar's orientation and its position as a fraction
 * of its range, both set once in the constructor and read-only afterwards; ScrollUtility builds
 * these from scroll messages.
 */
using System.Windows.Forms;

namespace Soldalio.Tools.Controls {
    public class ScrollEventArgsExpanded : ScrollEventArgs {
        private ScrollEventOrientation _orientation;
        private double _percentOfMax;

        public ScrollEventArgsExpanded(ScrollEventOrientation orientation, ScrollEventType type, int newValue, double percentOfMax)
            : base (type, newValue) {
            _orientation = orientation;
            _percentOfMax = percentOfMax;
        }

        public ScrollEventOrientation Orientation {
            get { return _orientation; }
        }

        public double PercentOfMax {
            get { return _percentOfMax; }
        }
    }
}
