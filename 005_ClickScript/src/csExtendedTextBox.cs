/*
 * Extends RichTextBox with underline style and underline color for the current selection, read and
 * written by sending rich edit character-format messages to the control's window. Both values
 * share the single bUnderlineType byte, with style in the low four bits and color in the high
 * four. Each setter therefore reads the other value first and writes back the combined byte.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class csExtendedTextBox : RichTextBox {
    /// <summary>
    /// Sequential layout makes the fields match the native structure in order; cbSize tells the
    /// control how large the passed structure is.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    private struct CHARFORMAT {
        public int cbSize;
        public UInt32 dwMask;
        public UInt32 dwEffects;
        public Int32 yHeight;
        public Int32 yOffset;
        public Int32 crTextColor;
        public byte bCharSet;
        public byte bPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] szFaceName;
        public short wWeight;
        public short sSpacing;
        public Int32 crBackColor;
        public Int32 LCID;
        public uint dwReserved;
        public short sStyle;
        public short wKerning;
        public byte bUnderlineType;
        public byte bAnimation;
        public byte bRevAuthor;
    }

    public enum UnderlineStyle {
        None = 0,
        Normal = 1,
        Word = 2,
        Double = 3,
        Dotted = 4,
        Dash = 5,
        DashDot = 6,
        DashDotDot = 7,
        Wave = 8,
        Thick = 9,
    }

    /// <summary>
    /// Values sit in the high nibble so they can be ORed with an UnderlineStyle: Red with Wave
    /// gives 0x50 | 0x8 = 0x58.
    /// </summary>
    public enum UnderlineColor {
        Black = 0x00,
        Blue = 0x10,
        Aqua = 0x20,
        Lime = 0x30,
        Magenta = 0x40,
        Red = 0x50,
        Yellow = 0x60,
        White = 0x70,
        DarkBlue = 0x80,
        Teal = 0x90,
        Green = 0xA0,
        DarkMagenta = 0xB0,
        Brown = 0xC0,
        OliveGreen = 0xD0,
        DarkGray = 0xE0,
        Gray = 0xF0,
    }

    const int SCF_SELECTION = 0x01;
    const int CFE_UNDERLINE = 0x4;
    const int CFM_UNDERLINETYPE = 0x00800000;
    const int WM_USER = 0x0400;
    const int EM_GETCHARFORMAT = (WM_USER + 58);
    const int EM_SETCHARFORMAT = (WM_USER + 68);

    /// <summary>
    /// The struct is passed by ref so the control can fill it in for EM_GETCHARFORMAT.
    /// </summary>
    [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    private static extern Int32 SendMessage(HandleRef hWnd, Int32 msg, Int32 wParam, ref CHARFORMAT lp);


    /// <summary>
    /// Hidden from designer serialization because the value is read from the control's window at
    /// run time.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UnderlineStyle SelectionUnderlineStyle {
        get {
            CHARFORMAT format = new CHARFORMAT();
            format.cbSize = Marshal.SizeOf(format);
            SendMessage(new HandleRef(this, this.Handle), EM_GETCHARFORMAT, SCF_SELECTION, ref format);

            // None unless the control reports a valid underline type and the underline effect is
            // on.
            if ((format.dwMask & CFM_UNDERLINETYPE) == 0)
                return UnderlineStyle.None;

            if ((format.dwEffects & CFE_UNDERLINE) == 0)
                return UnderlineStyle.None;

            // The low nibble keeps the style and drops any color bits.
            byte bUnderlineType = (byte)(format.bUnderlineType & 0x0F);
            return (UnderlineStyle)bUnderlineType;
        }

        set {
            // The current color is read first so that writing the style keeps it.
            UnderlineColor color = this.SelectionUnderlineColor;

            CHARFORMAT format = new CHARFORMAT();
            format.cbSize = Marshal.SizeOf(format);
            format.dwMask = CFM_UNDERLINETYPE;
            // The underline effect is set only for a real style; for None, dwEffects stays 0.
            if (value != UnderlineStyle.None) {
                format.dwEffects = CFE_UNDERLINE;
            }

            format.bUnderlineType = (byte)((byte)value | (byte)color);

            SendMessage(new HandleRef(this, this.Handle), EM_SETCHARFORMAT, SCF_SELECTION, ref format);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UnderlineColor SelectionUnderlineColor {
        get {
            CHARFORMAT format = new CHARFORMAT();
            format.cbSize = Marshal.SizeOf(format);
            SendMessage(new HandleRef(this, this.Handle), EM_GETCHARFORMAT, SCF_SELECTION, ref format);

            if ((format.dwMask & CFM_UNDERLINETYPE) == 0)
                return UnderlineColor.Black;

            if ((format.dwEffects & CFE_UNDERLINE) == 0)
                return UnderlineColor.Black;

            // The high nibble keeps the color; 0x58 gives 0x50, Red.
            byte bUnderlineType = (byte)(format.bUnderlineType & 0xF0);
            return (UnderlineColor)bUnderlineType;
        }

        set {
            // The current style is read first so that writing the color keeps it.
            UnderlineStyle style = this.SelectionUnderlineStyle;

            CHARFORMAT format = new CHARFORMAT();
            format.cbSize = Marshal.SizeOf(format);
            format.dwMask = CFM_UNDERLINETYPE;
            if (style != UnderlineStyle.None) {
                format.dwEffects = CFE_UNDERLINE;
            }

            format.bUnderlineType = (byte)((byte)style | (byte)value);

            SendMessage(new HandleRef(this, this.Handle), EM_SETCHARFORMAT, SCF_SELECTION, ref format);
        }
    }
}
