namespace ZenvoTia
{
    /// <summary>
    /// A colour of four floats (0 to 1) kept by managed code, e.g. as the tag of a chart point;
    /// its bytes come from the engine's own channel conversions.
    /// </summary>
    public unsafe class RGBAWrapperClass
    {
      public float r;
      public float g;
      public float b;
      public float a;
      public RGBAWrapperClass()
      {
      }
      public RGBAWrapperClass( float r, float g, float b, float a )
      {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
      }
      /// <summary>
      /// Sets this colour to the one t of the way from one colour to another, channel by channel.
      /// </summary>
      public void Lerp( RGBAWrapperClass from, RGBAWrapperClass to, float t )
      {
        r = from.r + (to.r - from.r) * t;
        g = from.g + (to.g - from.g) * t;
        b = from.b + (to.b - from.b) * t;
        a = from.a + (to.a - from.a) * t;
      }
      public byte Get_Red_Byte()
      {
        RGBAClass color = Native();
        return Module1.RedChannelByte(&color);
      }
      public byte Get_Green_Byte()
      {
        RGBAClass color = Native();
        return Module1.GreenChannelByte(&color);
      }
      public byte Get_Blue_Byte()
      {
        RGBAClass color = Native();
        return Module1.BlueChannelByte(&color);
      }
      public byte Get_Alpha_Byte()
      {
        RGBAClass color = Native();
        return Module1.AlphaChannelByte(&color);
      }
      private RGBAClass Native()
      {
        return new RGBAClass { r = r, g = g, b = b, a = a };
      }
    }
}
