/*
 * Wraps the user32 GetScrollInfo and SetScrollInfo calls to read and set a window's horizontal or
 * vertical scroll bar by handle. Every read goes through GetScrollInfoStruct, which asks for all
 * fields at once, and positions become a fraction of the range through GetPercentOfMax.
 * GetNewScrollEventArgsExpanded turns a WM_HSCROLL or WM_VSCROLL message into
 * ScrollEventArgsExpanded. The setters turn a fraction back into a position and write only that
 * field.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Soldalio.Tools.Controls {
    public class ScrollUtility {
        /// <summary>
        /// Message ids accepted by GetNewScrollEventArgsExpanded; any other message id makes it
        /// throw.
        /// </summary>
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;

        /// <summary>
        /// Request codes carried in the low word of a scroll message's wParam; the horizontal names
        /// share the values of the vertical ones, so one switch covers both bars.
        /// </summary>
        const int SB_LINEUP = 0;
        const int SB_LINELEFT = 0;
        const int SB_LINEDOWN = 1;
        const int SB_LINERIGHT = 1;
        const int SB_PAGEUP = 2;
        const int SB_PAGELEFT = 2;
        const int SB_PAGEDOWN = 3;
        const int SB_PAGERIGHT = 3;
        const int SB_THUMBPOSITION = 4;
        const int SB_THUMBTRACK = 5;
        const int SB_TOP = 6;
        const int SB_LEFT = 6;
        const int SB_BOTTOM = 7;
        const int SB_RIGHT = 7;
        const int SB_ENDSCROLL = 8;

        /// <summary>
        /// Bar selectors passed as the second argument of GetScrollInfo and SetScrollInfo.
        /// </summary>
        const int SB_HORZ = 0;
        const int SB_VERT = 1;
        const int SB_CTL = 2;

        /// <summary>
        /// Flags for fMask: SIF_ALL asks GetScrollInfo for range, page, position and track position
        /// together.
        /// </summary>
        private const int SIF_TRACKPOS = 0x00000010;
        private const int SIF_RANGE = 0x00000001;
        private const int SIF_POS = 0x00000004;
        private const int SIF_PAGE = 0x00000002;
        private const int SIF_ALL = (SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS);

        /// <summary>
        /// Field order and int sizes must match the native SCROLLINFO layout, since the struct is
        /// passed by reference to user32; seven ints give a cbSize of 28.
        /// </summary>
        private struct ScrollInfoStruct {
            public int cbSize;
            public int fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetScrollInfo(IntPtr hWnd, int n, ref ScrollInfoStruct lpScrollInfo, bool fRedraw);

        /// <summary>
        /// Picks the bar from the message id, reads that bar's current state, then maps the request
        /// code in the low word of wParam to a ScrollEventType; e.g. WM_VSCROLL with wParam
        /// 0x00000003 gives Vertical and LargeIncrement. NewValue is the bar's nPos as read here,
        /// not a position taken from the message.
        /// </summary>
        public static ScrollEventArgsExpanded GetNewScrollEventArgsExpanded(Message m) {
            ScrollEventOrientation orientation;
            ScrollEventType type;
            int vertPos;
            double percentOfMax;

            int scrollBarOrientation;
            switch (m.Msg) {
                case WM_HSCROLL:
                    orientation = ScrollEventOrientation.Horizontal;
                    scrollBarOrientation = SB_HORZ;
                    break;

                case WM_VSCROLL:
                    orientation = ScrollEventOrientation.Vertical;
                    scrollBarOrientation = SB_VERT;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("m.Msg", m.Msg, "Only WM_HSCROLL and WM_VSCROLL are supported");
            }

            var scrollInfo = GetScrollInfoStruct(m.HWnd, scrollBarOrientation);

            // Codes above SB_ENDSCROLL fall to the default case and throw.
            switch (LOWORD(m.WParam.ToInt32())) {
                case SB_THUMBPOSITION:
                    type = ScrollEventType.ThumbPosition;
                    break;
                case SB_THUMBTRACK:
                    type = ScrollEventType.ThumbTrack;
                    break;
                case SB_ENDSCROLL:
                    type = ScrollEventType.EndScroll;
                    break;
                case SB_TOP:
                    type = ScrollEventType.First;
                    break;
                case SB_BOTTOM:
                    type = ScrollEventType.Last;
                    break;
                case SB_PAGEDOWN:
                    type = ScrollEventType.LargeIncrement;
                    break;
                case SB_PAGEUP:
                    type = ScrollEventType.LargeDecrement;
                    break;
                case SB_LINEDOWN:
                    type = ScrollEventType.SmallIncrement;
                    break;
                case SB_LINEUP:
                    type = ScrollEventType.SmallDecrement;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("LOWORD(m.WParam.ToInt32())", LOWORD(m.WParam.ToInt32()),
                        "One of SB_ENDSCROLL, SB_THUMBTRACK, etc (between 0 and 8)");
            }

            // E.g. nMin 0, nMax 200, nPos 50 gives 0.25.
            percentOfMax = GetPercentOfMax(scrollInfo.nPos, scrollInfo.nMin, scrollInfo.nMax);
            vertPos = scrollInfo.nPos;

            return new ScrollEventArgsExpanded(orientation, type, vertPos, percentOfMax);
        }

        public static int GetScrollBarHorizontalPos(IntPtr handle) {
            return GetScrollInfoStruct(handle, SB_HORZ).nPos;
        }

        public static int GetScrollBarVerticalPos(IntPtr handle) {
            return GetScrollInfoStruct(handle, SB_VERT).nPos;
        }

        public static double GetScrollBarPercentOfMaxHorizontal(IntPtr handle) {
            var scrollInfo = GetScrollInfoStruct(handle, SB_HORZ);
            return GetPercentOfMax(scrollInfo.nPos, scrollInfo.nMin, scrollInfo.nMax);
        }

        public static double GetScrollBarPercentOfMaxVertical(IntPtr handle) {
            var scrollInfo = GetScrollInfoStruct(handle, SB_VERT);
            return GetPercentOfMax(scrollInfo.nPos, scrollInfo.nMin, scrollInfo.nMax);
        }

        public static void SetScrollBarPercentOfMaxHorizontal(IntPtr handle, double percent) {
            SetScrollBarPercentOfMax(handle, percent, SB_HORZ);
        }

        public static void SetScrollBarPercentOfMaxVertical(IntPtr handle, double percent) {
            SetScrollBarPercentOfMax(handle, percent, SB_VERT);
        }

        /// <summary>
        /// Scales the requested fraction by the range width, rounds to the nearest int, then clamps
        /// into [nMin, nMax] so fractions outside 0..1 land on an end. E.g. nMin 0, nMax 200,
        /// percent 0.333 gives 66.6, rounded to 67; percent 1.5 gives 300, clamped to 200.
        /// Math.Round sends exact halves to the even neighbour, so 2.5 becomes 2.
        /// </summary>
        private static void SetScrollBarPercentOfMax(IntPtr handle, double percent, int orientation) {
            var scrollInfo = GetScrollInfoStruct(handle, orientation);

            // integer division truncates... esp. in C#... so Math.Round is recommended by Microsoft
            // source: http://msdn.microsoft.com/en-us/library/aa569971(v=vs.71).aspx
            scrollInfo.nPos = Convert.ToInt32(
                Math.Round(Convert.ToDouble(scrollInfo.nMax - scrollInfo.nMin) * percent)
            );

            if (scrollInfo.nPos < scrollInfo.nMin) {
                scrollInfo.nPos = scrollInfo.nMin;
            }
            else if (scrollInfo.nPos > scrollInfo.nMax) {
                scrollInfo.nPos = scrollInfo.nMax;
            }
            // Only SIF_POS is set, so SetScrollInfo applies the new position and leaves range and
            // page as they are; the last argument asks for the bar to be redrawn.
            scrollInfo.fMask = SIF_POS;
            SetScrollInfo(handle, orientation, ref scrollInfo, true);
        }

        /// <summary>
        /// Keeps the low 16 bits; e.g. 0x00320005 yields 5, which is SB_THUMBTRACK.
        /// </summary>
        private static int LOWORD(int value32) {
            // C# operator precedence is screwing with this so Im putting the ()
            return (value32 & 0xFFFF);
        }

        private static int LOWORD(IntPtr valuePtr) {
            return LOWORD(valuePtr.ToInt32());
        }

        /// <summary>
        /// Returns where position sits between min and max as a fraction, e.g. 30 between 10 and 50
        /// gives 0.5. A zero range with position equal to min gives 0/0, which is NaN and is
        /// reported as 0.
        /// </summary>
        private static double GetPercentOfMax(int position, int min, int max) {
            var range = Convert.ToDouble(max - min);
            double percent = Convert.ToDouble(position - min) / range;
            if (double.IsNaN(percent)) {
                return 0;
            }
            return percent;
        }

        /// <summary>
        /// Sends a fresh struct with SIF_ALL and cbSize set so user32 fills every field for the
        /// chosen bar; cbSize comes from the marshaled size, so it follows the struct layout.
        /// </summary>
        private static ScrollInfoStruct GetScrollInfoStruct(IntPtr handle, int orientation) {
            var scrollInfo = new ScrollInfoStruct();

            scrollInfo.fMask = SIF_ALL;

            // source: http://www.pinvoke.net/default.aspx/user32.getscrollinfo

            // int size, must be 28 for x86
            scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);

            // window handle, scroll bar orientation, and a struct to hold the retrieved values
            GetScrollInfo(handle, orientation, ref scrollInfo);

            return scrollInfo;
        }
    }
}
