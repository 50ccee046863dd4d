/*
 * Defines a ScrollExpanded event contract for controls, plus an enum naming horizontal and
 * vertical scroll directions.
 */
namespace Soldalio.Tools.Controls
{
    public delegate void ScrollEventHandlerExpanded(object sender, ScrollEventArgsExpanded e);

    public enum ScrollEventOrientation
    {
        Horizontal,
        Vertical
    }
    public interface IScrollExposed
    {
        event ScrollEventHandlerExpanded ScrollExpanded;
    }
}
