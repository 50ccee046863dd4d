/*
 * Plain mutable record of four floats and two flags, with no behavior.
 */
namespace PriroNor
{
public class TexCoord
{
  public float u;
  public float v;
  public float du;
  public float dv;
  public bool hflip;
  public bool vflip;
}

};
