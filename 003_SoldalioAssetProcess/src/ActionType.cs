/*
 * Rule actions: Ignore, Deploy, and the others filed with process rules.
 */
namespace Soldalio.AssetProcess
{
    public enum ActionType : int { Process, Ignore, Deploy, FlushTools, DeleteUnused, FlushDependencies }
}
