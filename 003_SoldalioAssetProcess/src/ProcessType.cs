/*
 * Named kinds of processing, stored as int, from Dependency to Code.
 */
namespace Soldalio.AssetProcess
{
    public enum ProcessType : int { Dependency, Copy, Tool, Text, Code }
}
