/*
 * Tells the two resource kinds, Texture and Shader, apart, numbered from zero.
 */
namespace ParticleEditor
{
   public enum ResourceType
   {
      Texture = 0,
      Shader = 1,
   }
}
