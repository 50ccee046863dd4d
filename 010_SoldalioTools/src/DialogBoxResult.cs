/*
 * Identifies one of three dialog buttons as a result.
 */
namespace Soldalio.Tools
{
    public enum DialogBoxResult
    {
        Button1,
        Button2,
        Button3
    }
}
