/*
 * Enumerations for TGA image headers: color map presence, image type codes, pixel origin, transfer
 * order, RLE packet kinds and format generation.
 */
namespace Soldalio.Tools
{
    public enum ColorMapType : byte
    {
        NO_COLOR_MAP,
        COLOR_MAP_INCLUDED
    }
    public enum ImageType : byte
    {
        NO_IMAGE_DATA,
        UNCOMPRESSED_COLOR_MAPPED,
        UNCOMPRESSED_TRUE_COLOR,
        UNCOMPRESSED_BLACK_AND_WHITE,
        /// <summary>
        /// The codes jump to 9 here, so the next two members are 10 and 11.
        /// </summary>
        RUN_LENGTH_ENCODED_COLOR_MAPPED = 9,
        RUN_LENGTH_ENCODED_TRUE_COLOR,
        RUN_LENGTH_ENCODED_BLACK_AND_WHITE
    }
    public enum FirstPixelDestination { UNKNOWN, TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT }
    public enum HorizontalTransferOrder { UNKNOWN = -1, RIGHT, LEFT }
    public enum VerticalTransferOrder { UNKNOWN = -1, BOTTOM, TOP }
    public enum RLEPacketType { RAW, RUN_LENGTH }
    public enum TGAFormat { UNKNOWN, ORIGINAL_TGA = 100, NEW_TGA = 200 }
}
