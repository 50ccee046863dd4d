/*
 * Holds four public float components, set to zero, to one shared value or to four separate values,
 * depending on the constructor used.
 */
namespace ZenvoTia
{
    public class Vector4WrapperClass
    {
      public float X;
      public float Y;
      public float Z;
      public float W;
      public Vector4WrapperClass()
      {
        X = 0.0f;
        Y = 0.0f;
        Z = 0.0f;
        W = 0.0f;
      }
      /// <summary>
      /// Copies one value into every component: passing 2 gives (2, 2, 2, 2).
      /// </summary>
      public Vector4WrapperClass( float val )
      {
        X = val;
        Y = val;
        Z = val;
        W = val;
      }
      public Vector4WrapperClass( float x, float y, float z, float w )
      {
        X = x;
        Y = y;
        Z = z;
        W = w;
      }
    }
}
