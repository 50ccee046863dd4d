/*
 * Lists render blend modes, with grayscale variants numbered 10 to 12.
 */
namespace ZenvoTia.Graphics
{
    public enum RenderModeType
    {
        Alpha = 2,
        Additive_Grayscale = 11,
        Opaque_Grayscale = 10,
        Alpha_Grayscale = 12,
        Opaque = 0,
        Screen = 9,
        Modulate = 3,
        Additive = 1,
        /// <summary>
        /// RENDER_WRAP aliases Alpha, so both share value 2 and compare equal.
        /// </summary>
        RENDER_WRAP = Alpha,
    }
}
