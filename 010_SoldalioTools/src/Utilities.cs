/*
 * Bit-level helpers that extract byte fields, decode a 16-bit color with one alpha bit, and print
 * integers as binary strings.
 */
using System.Drawing;

namespace Soldalio.Tools
{
    internal static class Utilities
    {
        internal static int GetBits(byte b, int offset, int count)
        {
            // Shifts the field down, then keeps the count low bits. For example, 0b10110100 with
            // offset 2 and count 5 gives 0b101101 & 31, which is 13.
            return (b >> offset) & ((1 << count) - 1);
        }

        /// <summary>
        /// Bit 7 of one is alpha and bits 6–2 are red. Bits 1–0 of one plus bits 7–5 of two form
        /// green, and bits 4–0 of two are blue. Each 5-bit channel is shifted left by 3, so 31
        /// becomes 248.
        /// </summary>
        internal static Color GetColorFrom2Bytes(byte one, byte two)
        {
            int R = Utilities.GetBits(one, 2, 5);
            R <<= 3;
            int G = Utilities.GetBits(one, 0, 2);
            G <<= 6;
            G += Utilities.GetBits(two, 5, 3) << 3;
            int B = Utilities.GetBits(two, 0, 5);
            B <<= 3;
            int A = Utilities.GetBits(one, 7, 1) == 1 ? 255 : 0;
            return Color.FromArgb(A, R, G, B);
        }

        internal static string GetIntBinaryString(int n)
        {
            char[] b = new char[32];
            int pos = 31;

            // Bit i is written to index 31 - i, so the most significant bit comes first.
            for (int i = 0; i < 32; i++)
            {
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
            }
            return new string(b);
        }

        internal static string GetInt16BinaryString(short n)
        {
            char[] b = new char[16];
            int pos = 15;

            for (int i = 0; i < 16; i++)
            {
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                }
                else
                {
                    b[pos] = '0';
                }
                pos--;
            }
            return new string(b);
        }
    }
}
