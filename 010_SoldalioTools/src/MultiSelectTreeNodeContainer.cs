using System.Collections.Generic;
using System.Windows.Forms;

namespace Soldalio.Tools
{
    // The delegates MultiSelectTreeViewEventHandler, NodeContainerEventHandler and
    // NodeContainerClearedEventHandler are declared once, in MultiSelectTreeView.cs.
    /// <summary>
    /// Single and multiple node changes are separate values, so handlers must check both.
    /// </summary>
    public enum MultiSelectActions
    {
        NodeAdded, MultipleNodesAdded, NodeRemoved, MultipleNodesRemoved,
        VerifySelect, VerifyMultiSelect,
    }
}
