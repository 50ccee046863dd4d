/*
 * Kinds of platform; each platform file handler is given one when built.
 */
namespace Soldalio.AssetProcess
{
    public enum PlatformType : int { GLOBAL, PC, XBOX360 }
}
