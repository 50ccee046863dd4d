/*
 * Kinds of particle-editor data a wrapper can hold; INVALID is -1.
 */
namespace ParticleEditor
{
   public enum PEDataWrapperType
   {
      INVALID = -1,
      EMITTER_FILE = 0,
      GROUP = 1,
      MODEL = 2,
      SPAWNER = 3,
      BUFFER = 4,
      BUFFER_NAME = 5,
      PLUGIN = 6,
      PARAMETER = 7,
   }
}
