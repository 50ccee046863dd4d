/*
 * Groups text styling values: font, color, string format, a superscript or subscript offset and an
 * integer orientation. ToString reports only font, color and format.
 */
using System.Drawing;

namespace Soldalio.Tools
{
    public struct ExcelFont
    {
        public enum CharOffsetType
        {
            NONE,
            SUPERSCRIPT,
            SUBSCRIPT
        }

        public Font Font;
        public Color Color;
        public StringFormat Format;
        public CharOffsetType CharOffset;
        public int Orientation;

        public override string ToString()
        {
            return string.Format("{{{0}, {1}, {2}}}", this.Font.ToString(), this.Color.ToString(), this.Format.ToString());
        }
    }
}
