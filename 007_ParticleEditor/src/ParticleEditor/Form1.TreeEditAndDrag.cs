/*
 * Label edits, check boxes and drags map each tree node back to its data wrapper through
 * PEDataUIMapper and act on the wrapper's type. Renames go to Module1, or to PublicBufferSettings
 * for a public buffer. Spawners found using a renamed buffer are set to it again so their nodes
 * show the new name. Each DragDrop handler first calls its DragEnter handler, so a drop does only
 * what the hover check allows: Link gives a spawner a buffer, and Move swaps two siblings in both
 * the data and the tree. Every change marks the owning emitter modified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The tree views' own handlers: renaming a node, showing and hiding by its check box and
    // filtering the public buffer library, dragging nodes.
    public unsafe partial class Form1
    {
        /// <summary>
        /// A new label renames the node's group, model, spawner or buffer; a public buffer is renamed
        /// with its file. Spawners that spawn into a renamed buffer follow it. Other nodes keep their
        /// text.
        /// </summary>
        private void TreeView_AfterEdit(object sender, NodeLabelEditEventArgs e)
        {
            ((TreeView)sender).LabelEdit = false;
            PEDataWrapperClass wrapper = PEDataUIMapper.Get().GetData(e.Node);
            // A null label means the edit ended with no change. Cancelling keeps the old text, and
            // an unmapped node cannot be renamed.
            if (e.Label == null || e.Label.Length == 0 || wrapper == null)
            {
                e.CancelEdit = true;
                return;
            }
            // The label is converted once for the Module1 renames; a public buffer is renamed from
            // the string itself.
            sbyte* name = Module1.ConvertStringToSbyte(e.Label);
            switch (wrapper.GetType())
            {
                case PEDataWrapperType.GROUP:
                case PEDataWrapperType.MODEL:
                    // Groups and models are both renamed as particles through the same call.
                    Module1.RenameParticle((alPGParticle*)((PERenderableWrapperClass)wrapper).GetRenderable(), name);
                    break;
                case PEDataWrapperType.SPAWNER:
                    Module1.RenameSpawner(((PESpawnerWrapperClass)wrapper).GetSpawner(), name);
                    break;
                case PEDataWrapperType.BUFFER:
                    PEBufferWrapperClass buffer_wrapper = (PEBufferWrapperClass)wrapper;
                    // Spawners are gathered from every emitter in EmitterList, not just the
                    // buffer's own, so all users of a public buffer are found. Only group
                    // renderables are searched, since models hold no spawners here.
                    List<PESpawnerWrapperClass> spawners = new List<PESpawnerWrapperClass>();
                    foreach (PEEmitterWrapperClass emitter in EmitterList)
                    {
                        for (int i = 0; i < emitter.GetRenderableCount(); i++)
                        {
                            if (emitter.GetRenderable(i).GetType() == PEDataWrapperType.GROUP)
                            {
                                PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)emitter.GetRenderable(i);
                                for (int j = 0; j < group_wrapper.GetSpawnerCount(); j++)
                                {
                                    if (group_wrapper.GetSpawner(j).FindBuffer() == buffer_wrapper)
                                    {
                                        spawners.Add(group_wrapper.GetSpawner(j));
                                    }
                                }
                            }
                        }
                    }
                    if (buffer_wrapper.IsPublic())
                    {
                        // A refused public rename cancels before any spawner is touched, so the
                        // label and the data both stay as they were.
                        if (!PublicBufferSettings.Rename_Public_Buffer(buffer_wrapper, e.Label))
                        {
                            e.CancelEdit = true;
                            return;
                        }
                    }
                    else
                    {
                        Module1.renameW3dParticleSortingMesh(buffer_wrapper.GetBuffer(), name);
                    }
                    foreach (PESpawnerWrapperClass spawner in spawners)
                    {
                        // Each spawner is given the same buffer again to refresh its node. Its own
                        // emitter is marked modified, which for a public buffer can differ from
                        // the buffer's emitter.
                        spawner.SetBufferAndUpdateTreeNode(buffer_wrapper);
                        spawner.GetOwningEmitter().Modified = true;
                    }
                    break;
                default:
                    e.CancelEdit = true;
                    return;
            }
            // The default case returns before reaching this line, so only a completed rename marks
            // the emitter modified.
            wrapper.GetOwningEmitter().Modified = true;
        }

        /// <summary>
        /// The check box of a group or spawner node shows or hides it; checks set by the code
        /// itself (TreeViewAction.Unknown) are left alone.
        /// </summary>
        private void SpawnerTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unknown marks checks set by code, such as Make_Model_Tree_Node's Checked = true;
            // acting on them would re-apply visibility while nodes are being built.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            PEDataWrapperClass wrapper = PEDataUIMapper.Get().GetData(e.Node);
            if (wrapper == null)
            {
                return;
            }
            if (wrapper.GetType() == PEDataWrapperType.GROUP)
            {
                Set_Particle_Group_Visible(e.Node, e.Node.Checked);
            }
            else if (wrapper.GetType() == PEDataWrapperType.SPAWNER)
            {
                Set_Spawner_Visible(e.Node, e.Node.Checked);
            }
            else
            {
                // A check box on any other node kind changes only the box; the data and the
                // emitter's modified flag are untouched.
                return;
            }
            wrapper.GetOwningEmitter().Modified = true;
        }

        /// <summary>
        /// Only the public buffers whose names hold the filter text (any case) stay in the tree.
        /// </summary>
        private void PublicFilterBox_TextChanged(object sender, EventArgs e)
        {
            string text = PublicFilterBox.Text;
            PublicBufferTreeView.BeginUpdate();
            // The tree is refilled from PublicNodeCache in cache order, so nodes hidden by an
            // earlier filter come back. BeginUpdate and EndUpdate stop a redraw after each node.
            PublicBufferTreeView.Nodes.Clear();
            foreach (TreeNode node in PublicNodeCache)
            {
                // Both sides are upper-cased, so "fire" matches "BigFire"; empty or whitespace
                // text shows every cached node.
                if (String.IsNullOrWhiteSpace(text) || node.Text.ToUpperInvariant().Contains(text.ToUpperInvariant()))
                {
                    PublicBufferTreeView.Nodes.Add(node);
                }
            }
            PublicBufferTreeView.EndUpdate();
        }

        /// <summary>
        /// Spawner and buffer nodes can be dragged: a public buffer or one of its group's onto a
        /// spawner (which then spawns into it), a spawner onto another of its group's, a private buffer onto another of its group's
        /// or onto the public library (a public copy of it), a public buffer onto another (it moves before it) or below them.
        /// </summary>
        private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            PEDataWrapperClass wrapper = PEDataUIMapper.Get().GetData((TreeNode)e.Item);
            if (wrapper != null && (wrapper.GetType() == PEDataWrapperType.SPAWNER || wrapper.GetType() == PEDataWrapperType.BUFFER))
            {
                // All three effects are offered here, and each DragEnter handler narrows them to
                // one or to None.
                DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Copy);
            }
        }

        private void SpawnerTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Reset to None first, so any failed check below refuses the drop.
            e.Effect = DragDropEffects.None;
            PEDataWrapperClass dragged = Dragged_Wrapper(e);
            PEDataWrapperClass target = Drop_Target(sender, e);
            if (dragged == null || target == null || target.GetType() != PEDataWrapperType.SPAWNER)
            {
                return;
            }
            // A public buffer can be linked to a spawner in any group, but a private one only to a
            // spawner with the same parent.
            if (dragged.GetType() == PEDataWrapperType.BUFFER && (((PEBufferWrapperClass)dragged).IsPublic() || dragged.GetParent() == target.GetParent()))
            {
                e.Effect = DragDropEffects.Link;
            }
            else if (dragged.GetType() == PEDataWrapperType.SPAWNER && dragged != target && dragged.GetParent() == target.GetParent())
            {
                // A spawner can move only onto a different spawner of its own parent.
                e.Effect = DragDropEffects.Move;
            }
        }

        private void SpawnerTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // The effect is recomputed at the drop point, because the node under the mouse may
            // differ from the one checked on entering.
            SpawnerTreeView_DragEnter(sender, e);
            PEDataWrapperClass dragged = Dragged_Wrapper(e);
            PESpawnerWrapperClass target = (PESpawnerWrapperClass)Drop_Target(sender, e);
            if (e.Effect == DragDropEffects.Link)
            {
                target.SetBufferAndUpdateTreeNode((PEBufferWrapperClass)dragged);
            }
            else if (e.Effect == DragDropEffects.Move)
            {
                PEGroupWrapperClass group_wrapper = target.GetParentGroup();
                // The indices are found by scanning the target's group; -1 stays only for a
                // spawner not in it.
                int index_1 = -1;
                int index_2 = -1;
                for (int i = 0; i < group_wrapper.GetSpawnerCount(); i++)
                {
                    if (group_wrapper.GetSpawner(i) == dragged) index_1 = i;
                    if (group_wrapper.GetSpawner(i) == target) index_2 = i;
                }
                // The data and the tree nodes are swapped together so the node order keeps
                // matching the spawner order.
                group_wrapper.SwapSpawners(index_1, index_2);
                Swap_Nodes(PEDataUIMapper.Get().GetTreeNode(dragged), PEDataUIMapper.Get().GetTreeNode(target));
            }
            else
            {
                return;
            }
            target.GetOwningEmitter().Modified = true;
        }

        private void BufferTreeView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            PEDataWrapperClass dragged = Dragged_Wrapper(e);
            PEDataWrapperClass target = Drop_Target(sender, e);
            // In the private tree, a buffer can move only onto a different buffer of the same
            // group.
            if (sender == PrivateBufferTreeView && dragged != null && target != null && dragged != target
                && dragged.GetType() == PEDataWrapperType.BUFFER && target.GetType() == PEDataWrapperType.BUFFER
                && dragged.GetParent() == target.GetParent())
            {
                e.Effect = DragDropEffects.Move;
            }
            else if (sender == PublicBufferTreeView && dragged != null && dragged.GetType() == PEDataWrapperType.BUFFER)
            {
                PEBufferWrapperClass library_buffer = Library_Buffer(dragged);
                // A private buffer dragged to the public tree copies. A public buffer moves only
                // when Library_Buffer gives one whose owning emitter differs from the target's; a
                // null target gives null through ?. and so counts as different. Anything else is
                // None.
                e.Effect = !((PEBufferWrapperClass)dragged).IsPublic() ? DragDropEffects.Copy : library_buffer != null && library_buffer.GetOwningEmitter() != Library_Buffer(target)?.GetOwningEmitter() ? DragDropEffects.Move : DragDropEffects.None;
            }
        }

        private void PrivateBufferTreeView_DragDrop(object sender, DragEventArgs e)
        {
            BufferTreeView_DragEnter(sender, e);
            // Copy and None end here; only a swap within one group is handled.
            if (e.Effect != DragDropEffects.Move)
            {
                return;
            }
            PEDataWrapperClass dragged = Dragged_Wrapper(e);
            PEDataWrapperClass target = Drop_Target(sender, e);
            // The Move check made dragged and target share this parent, so both indices below are
            // found in it.
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)target.GetParent();
            int index_1 = -1;
            int index_2 = -1;
            for (int i = 0; i < group_wrapper.GetBufferCount(); i++)
            {
                if (group_wrapper.GetBuffer(i) == dragged) index_1 = i;
                if (group_wrapper.GetBuffer(i) == target) index_2 = i;
            }
            group_wrapper.SwapBuffers(index_1, index_2);
            Swap_Nodes(PEDataUIMapper.Get().GetTreeNode(dragged), PEDataUIMapper.Get().GetTreeNode(target));
            target.GetOwningEmitter().Modified = true;
        }

        private PEDataWrapperClass Dragged_Wrapper(DragEventArgs e)
        {
            // The data is the TreeNode passed to DoDragDrop; a drag holding no TreeNode gives
            // null.
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            return node == null ? null : PEDataUIMapper.Get().GetData(node);
        }

        // The wrapper of the node under the mouse; a spawner's buffer name node stands for its spawner.
        private PEDataWrapperClass Drop_Target(object sender, DragEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            // The event's X and Y are screen coordinates, converted to the tree's own before the
            // hit test. The node is kept in DragHoverNode.
            DragHoverNode = tree.GetNodeAt(tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            PEDataWrapperClass wrapper = DragHoverNode == null ? null : PEDataUIMapper.Get().GetData(DragHoverNode);
            if (wrapper != null && wrapper.GetType() == PEDataWrapperType.BUFFER_NAME)
            {
                wrapper = wrapper.GetParent();
            }
            return wrapper;
        }

        // Two nodes of one parent change places.
        private static void Swap_Nodes(TreeNode node_1, TreeNode node_2)
        {
            // A root node has no Parent, so its collection is the tree's own Nodes.
            TreeNodeCollection nodes = node_1.Parent == null ? node_1.TreeView.Nodes : node_1.Parent.Nodes;
            // Ordering the nodes so node_1 comes first lets the later index be removed before the
            // earlier one, and the earlier index stays valid.
            if (node_1.Index > node_2.Index)
            {
                TreeNode node = node_1;
                node_1 = node_2;
                node_2 = node;
            }
            int index_1 = node_1.Index;
            int index_2 = node_2.Index;
            // Worked example for A, B, C, D with indices 1 and 3: removing D then B leaves A, C.
            // Inserting D at 1 and B at 3 gives A, D, C, B.
            nodes.Remove(node_2);
            nodes.Remove(node_1);
            nodes.Insert(index_1, node_2);
            nodes.Insert(index_2, node_1);
        }
    }
}
