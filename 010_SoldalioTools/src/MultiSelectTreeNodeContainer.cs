using System.Collections.Generic;
using System.Windows.Forms;

namespace Soldalio.Tools
{
    public delegate void MultiSelectTreeViewEventHandler(object sender, MultiSelectTreeViewEventArgs e);
    public delegate void NodeContainerEventHandler(TreeNode node);
    public delegate void NodeContainerClearedEventHandler(List<TreeNode> nodes);
    /// <summary>
    /// Single and multiple node changes are separate values, so handlers must check both.
    /// </summary>
    public enum MultiSelectActions
    {
        NodeAdded, MultipleNodesAdded, NodeRemoved, MultipleNodesRemoved,
        VerifySelect, VerifyMultiSelect,
    }
}
