/*
 * Lists texture rotations as quarter turns 0 to 3, then horizontal and vertical flips as 4 and 5.
 */
namespace ZenvoTia.GUI
{
    public enum TextureRotation
    {
        Flip_Vertical = 5,
        Flip_Horizontal = 4,
        Three_Quarter_Turn = 3,
        Half_Turn = 2,
        Quarter_Turn = 1,
        None = 0,
    }
}
