using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The tree views' own handlers: renaming a node, showing and hiding by its check box and
    // filtering the public buffer library.
    public unsafe partial class Form1
    {
        /// <summary>
        /// A new label renames the node's group, spawner or buffer; a public buffer is renamed with
        /// its file. Spawners that spawn into a renamed buffer follow it. Other nodes keep their text.
        /// </summary>
        private void TreeView_AfterEdit(object sender, NodeLabelEditEventArgs e)
        {
            ((TreeView)sender).LabelEdit = false;
            PEDataWrapperClass wrapper = PEDataUIMapper.Get().GetData(e.Node);
            if (e.Label == null || e.Label.Length == 0 || wrapper == null)
            {
                e.CancelEdit = true;
                return;
            }
            sbyte* name = Module1.ConvertStringToSbyte(e.Label);
            switch (wrapper.GetType())
            {
                case PEDataWrapperType.GROUP:
                    Module1.RenameParticle(&((PEGroupWrapperClass)wrapper).GetGroup()->Particle, name);
                    break;
                case PEDataWrapperType.SPAWNER:
                    Module1.RenameSpawner(((PESpawnerWrapperClass)wrapper).GetSpawner(), name);
                    break;
                case PEDataWrapperType.BUFFER:
                    PEBufferWrapperClass buffer_wrapper = (PEBufferWrapperClass)wrapper;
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
                        spawner.SetBufferAndUpdateTreeNode(buffer_wrapper);
                        spawner.GetOwningEmitter().Modified = true;
                    }
                    break;
                default:
                    e.CancelEdit = true;
                    return;
            }
            wrapper.GetOwningEmitter().Modified = true;
        }

        /// <summary>
        /// The check box of a group or spawner node shows or hides it; checks set by the code
        /// itself (TreeViewAction.Unknown) are left alone.
        /// </summary>
        private void SpawnerTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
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
            PublicBufferTreeView.Nodes.Clear();
            foreach (TreeNode node in PublicNodeCache)
            {
                if (String.IsNullOrWhiteSpace(text) || node.Text.ToUpperInvariant().Contains(text.ToUpperInvariant()))
                {
                    PublicBufferTreeView.Nodes.Add(node);
                }
            }
            PublicBufferTreeView.EndUpdate();
        }
    }
}
