namespace Soldalio.Tools
{
    /// <summary>
    /// CRC-32 (polynomial 0xEDB88320, reflected), as used for text IDs. The seed is the CRC of
    /// what came before, so CalcCRC(b, CalcCRC(a, 0)) equals the CRC of a followed by b.
    /// </summary>
    public static class CRC
    {
        private static readonly uint[] table = Make_Table();

        private static uint[] Make_Table()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; ++n)
            {
                uint c = n;
                for (int k = 0; k < 8; ++k)
                {
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                t[n] = c;
            }
            return t;
        }

        public static uint CalcCRC(byte[] data, uint seed)
        {
            uint crc = seed ^ 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
