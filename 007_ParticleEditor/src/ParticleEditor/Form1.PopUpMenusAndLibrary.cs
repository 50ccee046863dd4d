using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The tree views' context menus and their items, dropping onto the public library, the
    // trees' tooltips and deleting a group's modifier.
    public unsafe partial class Form1
    {
        // The older tree menu (MainEditTreeViewPopUpMenu): each item is enabled for the kind of
        // node it works on.
        private void SpawnerTreeViewPopUpMenu_Popup(object sender, EventArgs e)
        {
            PEDataWrapperType type = SelectedWrapper == null ? PEDataWrapperType.INVALID : SelectedWrapper.GetType();
            CloseEmitterTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.EMITTER_FILE;
            AddGroupTreeViewPopupMenuItem.Enabled = type == PEDataWrapperType.EMITTER_FILE;
            AddModelTreeViewPopupMenuItem.Enabled = type == PEDataWrapperType.EMITTER_FILE;
            DeleteGroupTreeViewPopupMenuItem.Enabled = type == PEDataWrapperType.GROUP;
            AddParticleTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.GROUP;
            DeleteModelTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.MODEL;
            DeleteParticleTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.SPAWNER;
            SetSpawnerTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.SPAWNER;
            SetVisualizerTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.BUFFER;
            SetTransformerTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.BUFFER;
            SetStomperTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.BUFFER;
            AddModifierTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.BUFFER;
            DeleteModifierTreeViewPopUpMenuItem.Enabled = type == PEDataWrapperType.PLUGIN;
        }

        // A group's menu opens only while a group is selected.
        private void ParticleGroupPopUpMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = !(SelectedWrapper is PEGroupWrapperClass);
        }

        // Pasting a spawner needs one copied (with its buffer, a spawner of a private buffer);
        // Always Awake is checked while the group is simulated off screen.
        private void ParticleGroupPopUpMenuStrip_Popup(object sender, EventArgs e)
        {
            PEGroupWrapperClass group_wrapper = SelectedWrapper as PEGroupWrapperClass;
            AddParticlePopUpMenuItem.Enabled = group_wrapper != null;
            PasteSpawnerToolStripMenuItem.Enabled = CopiedSpawner != null;
            PasteSpawnerAndBufferPopUpMenuItem.Enabled = CopiedSpawner != null && !CopiedSpawner->IsPublicBuffer();
            AlwaysAwakePopUpMenuItem.Enabled = group_wrapper != null;
            AlwaysAwakePopUpMenuItem.Checked = group_wrapper != null && group_wrapper.GetRenderable()->force_offscreen != 0;
        }

        private void AlwaysAwakePopUpMenuItem_Click(object sender, EventArgs e)
        {
            PEGroupWrapperClass group_wrapper = SelectedWrapper as PEGroupWrapperClass;
            if (group_wrapper == null)
            {
                return;
            }
            alPGPRenderable* renderable = group_wrapper.GetRenderable();
            renderable->force_offscreen = renderable->force_offscreen != 0 ? 0 : 1;
            AlwaysAwakePopUpMenuItem.Checked = renderable->force_offscreen != 0;
            group_wrapper.GetOwningEmitter().Modified = true;
            Do_Node_Display(group_wrapper, true);
        }

        // Show Only This: the selected group (or the selected spawner and its group) stays shown,
        // every other group and spawner of the open emitters is hidden.
        private void HideAllOthersMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = SelectedWrapper == null ? null : PEDataUIMapper.Get().GetTreeNode(SelectedWrapper);
            if (selected == null)
            {
                return;
            }
            foreach (TreeNode emitter_node in SpawnerTreeView.Nodes)
            {
                foreach (TreeNode group_node in emitter_node.Nodes)
                {
                    if (PEDataUIMapper.Get().GetData(group_node).GetType() != PEDataWrapperType.GROUP)
                    {
                        continue;
                    }
                    bool holds = selected == group_node || selected.Parent == group_node;
                    Set_Particle_Group_Visible(group_node, holds);
                    for (int i = 0; holds && selected != group_node && i < group_node.Nodes.Count; i++)
                    {
                        Set_Spawner_Visible(group_node.Nodes[i], group_node.Nodes[i] == selected);
                    }
                }
                PEDataUIMapper.Get().GetData(emitter_node).GetOwningEmitter().Modified = true;
            }
        }

        // Add Buffer of a spawner's menu makes the new buffer the spawner's; of a buffer's menu, a
        // buffer of its group.
        private void AddBufferToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddParticleBufferMenuItem_Common(SelectedWrapper as PESpawnerWrapperClass);
        }

        private void AddBufferNameMenuItem_Click(object sender, EventArgs e)
        {
            PEBufferNameWrapperClass name_wrapper = SelectedWrapper as PEBufferNameWrapperClass;
            if (name_wrapper != null)
            {
                AddParticleBufferMenuItem_Common(name_wrapper.GetParentSpawner());
            }
        }

        // Copies the buffer the spawner spawns into; nothing when no buffer has its name.
        private void CopyBufferNameMenuItem_Click(object sender, EventArgs e)
        {
            PEBufferNameWrapperClass name_wrapper = SelectedWrapper as PEBufferNameWrapperClass;
            PEBufferWrapperClass buffer_wrapper = name_wrapper == null ? null : name_wrapper.FindBuffer();
            if (buffer_wrapper == null)
            {
                return;
            }
            SelectedWrapper = buffer_wrapper;
            Copy_Buffer(sender, e);
            SelectedWrapper = name_wrapper;
        }

        // Pastes the copied buffer into the spawner's group, and the spawner spawns into it.
        private void PasteBufferNameMenuItem_Click(object sender, EventArgs e)
        {
            PEBufferNameWrapperClass name_wrapper = SelectedWrapper as PEBufferNameWrapperClass;
            if (name_wrapper == null || CopiedBuffer == null)
            {
                return;
            }
            PEGroupWrapperClass group_wrapper = name_wrapper.GetParentSpawner().GetParentGroup();
            int count = group_wrapper.GetBufferCount();
            Paste_Buffer(sender, e);
            if (group_wrapper.GetBufferCount() > count)
            {
                name_wrapper.GetParentSpawner().SetBufferAndUpdateTreeNode(group_wrapper.GetBuffer(group_wrapper.GetBufferCount() - 1));
                group_wrapper.GetOwningEmitter().Modified = true;
            }
        }

        // Pasting needs something copied of the kind.
        private void BufferPopupMenuStrip_Opened(object sender, EventArgs e)
        {
            PastePluginPopUpMenuItem.Enabled = CopiedPlugin != null;
            PasteBufferToolStripMenuItem.Enabled = CopiedBuffer != null;
        }

        // A killer's, renderer's or translator's menu sets another plug-in in its slot.
        private void UniquePluginPopUpMenuStrip_Popup(object sender, EventArgs e)
        {
            PEPluginWrapperClass plugin = SelectedWrapper as PEPluginWrapperClass;
            alPGPPlugin.PluginType type = Slot_Type(plugin);
            SetUniquePluginPopUpMenuItem.Text = type == alPGPPlugin.PluginType.PGS_Emit_Stomper ? "Set Killer" : type == alPGPPlugin.PluginType.PGS_Emit_Visualizer ? "Set Renderer" : type == alPGPPlugin.PluginType.PGS_Emit_Transformer ? "Set Translator" : "Set Plugin";
            SetUniquePluginPopUpMenuItem.Enabled = type != alPGPPlugin.PluginType.PGS_Particle_Modifier;
            SetUniquePluginPopUpMenuItem.Click -= SetUniquePluginPopUpMenuItem_Click;
            SetUniquePluginPopUpMenuItem.Click += SetUniquePluginPopUpMenuItem_Click;
        }

        private void SetUniquePluginPopUpMenuItem_Click(object sender, EventArgs e)
        {
            PEPluginWrapperClass plugin = SelectedWrapper as PEPluginWrapperClass;
            alPGPPlugin.PluginType type = Slot_Type(plugin);
            if (type != alPGPPlugin.PluginType.PGS_Particle_Modifier)
            {
                SelectedWrapper = plugin.GetParent();
                Call_Add_Plug_In_Dialog(SelectedWrapper, type, alPGPPlugin.Category.Spawner);
            }
        }

        // The kind of a buffer's killer, renderer or translator; a modifier's kind for any other.
        private static alPGPPlugin.PluginType Slot_Type(PEPluginWrapperClass plugin)
        {
            PEBufferWrapperClass buffer_wrapper = plugin == null ? null : plugin.GetParent() as PEBufferWrapperClass;
            if (buffer_wrapper != null && plugin == buffer_wrapper.GetStomper())
            {
                return alPGPPlugin.PluginType.PGS_Emit_Stomper;
            }
            if (buffer_wrapper != null && plugin == buffer_wrapper.GetVisualizer())
            {
                return alPGPPlugin.PluginType.PGS_Emit_Visualizer;
            }
            if (buffer_wrapper != null && plugin == buffer_wrapper.GetTransformer())
            {
                return alPGPPlugin.PluginType.PGS_Emit_Transformer;
            }
            return alPGPPlugin.PluginType.PGS_Particle_Modifier;
        }

        private static bool Is_Modifier(PEPluginWrapperClass plugin)
        {
            PEBufferWrapperClass buffer_wrapper = plugin.GetParent() as PEBufferWrapperClass;
            for (int i = 0; buffer_wrapper != null && i < buffer_wrapper.GetModifierCount(); i++)
            {
                if (buffer_wrapper.GetModifier(i) == plugin)
                {
                    return true;
                }
            }
            return false;
        }

        // A private buffer dropped onto the public library becomes a public buffer there (before
        // the one it is dropped on); a public buffer of the library moves before the one it is
        // dropped on, or to the end.
        private void PublicBufferTreeView_DragDrop(object sender, DragEventArgs e)
        {
            BufferTreeView_DragEnter(sender, e);
            PEBufferWrapperClass dragged = Dragged_Wrapper(e) as PEBufferWrapperClass;
            PEBufferWrapperClass target = Library_Buffer(Drop_Target(sender, e));
            if (e.Effect == DragDropEffects.Copy)
            {
                Add_Public_Copy(dragged.GetBuffer(), target);
            }
            else if (e.Effect == DragDropEffects.Move)
            {
                TreeNode node = PEDataUIMapper.Get().GetTreeNode(dragged);
                PublicBufferTreeView.Nodes.Remove(node);
                PublicNodeCache.Remove(node);
                if (target == null)
                {
                    PublicBufferSettings.Move_To_End(dragged.GetOwningEmitter());
                    PublicBufferTreeView.Nodes.Add(node);
                    PublicNodeCache.Add(node);
                }
                else
                {
                    PublicBufferSettings.Move_Before(dragged.GetOwningEmitter(), target.GetOwningEmitter());
                    TreeNode before = PEDataUIMapper.Get().GetTreeNode(target);
                    PublicBufferTreeView.Nodes.Insert(before.Index, node);
                    PublicNodeCache.Insert(PublicNodeCache.IndexOf(before), node);
                }
                PublicBufferTreeView.SelectedNode = node;
            }
        }

        // The buffer of a node in the public library (a plug-in's stands for its buffer); null for
        // any other.
        private PEBufferWrapperClass Library_Buffer(PEDataWrapperClass wrapper)
        {
            PEBufferWrapperClass buffer_wrapper = wrapper == null ? null : wrapper.Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType.BUFFER) as PEBufferWrapperClass;
            return buffer_wrapper != null && PublicBufferSettings.Get_Public_Emitters().Contains(buffer_wrapper.GetOwningEmitter()) ? buffer_wrapper : null;
        }

        // A public emitter of its own, beside the public library's list, holding a copy of the
        // buffer in a public group of the buffer's name.
        private PEEmitterWrapperClass Make_Public_Copy(alPGParticleBuffer* buffer)
        {
            alPGParticleEmitter* emitter = Module1.MakePublicBufferEmitter(buffer);
            if (emitter == null)
            {
                return null;
            }
            PEEmitterWrapperClass emitter_wrapper = new PEEmitterWrapperClass();
            emitter_wrapper.Initialize_From(emitter);
            emitter_wrapper.Name = new string(Module1.GetBufferName(buffer));
            emitter_wrapper.Filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, emitter_wrapper.Name + ".alo");
            return emitter_wrapper;
        }

        // The tree's tooltip tells what the node under the mouse is.
        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            TreeNode node = tree.GetNodeAt(e.X, e.Y);
            PEDataWrapperClass wrapper = node == null ? null : PEDataUIMapper.Get().GetData(node);
            string text = wrapper == null ? "" : wrapper.GetDescription();
            if (TreeViewToolTip == null)
            {
                TreeViewToolTip = new ToolTip(components);
                TreeViewToolTip.ShowAlways = true;
            }
            if (TreeViewToolTip.GetToolTip(tree) != text)
            {
                TreeViewToolTip.SetToolTip(tree, text);
            }
        }

        // A group's or model's modifier deleted from the parameter window.
        public void Renderable_Modifier_Deleted(PEPluginWrapperClass plugin)
        {
            PERenderableWrapperClass renderable = plugin.GetParent() as PERenderableWrapperClass;
            int index = -1;
            for (int i = 0; renderable != null && i < renderable.GetModifierCount(); i++)
            {
                if (renderable.GetModifier(i) == plugin)
                {
                    index = i;
                }
            }
            if (index < 0 && !Remove_Light_Plugin(plugin))
            {
                return;
            }
            if (SelectedWrapper == plugin)
            {
                SelectedWrapper = renderable;
            }
            if (index >= 0)
            {
                renderable.RemoveModifier(plugin);
            }
            renderable.GetOwningEmitter().Modified = true;
            Do_Node_Display(SelectedWrapper, true);
            Stop_Animation();
            Start_Animation();
        }
    }
}
