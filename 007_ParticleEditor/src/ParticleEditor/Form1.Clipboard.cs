using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The Edit menu's members of the main window (and the trees' Cut, Copy and Paste items): the
    // clipboard holds engine copies (new native objects) of the group or model, spawner, buffer or
    // plug-in last copied or cut, a spawner with the private buffer it spawns into. Each paste puts
    // a new copy where the selection takes it; a cut copies, then takes the original out as Delete
    // does.
    public unsafe partial class Form1
    {
        // Empties the clipboard, freeing the copies it held.
        private void Clear_Clipboard()
        {
            if (CopiedRenderable != null)
            {
                RefCountClass.Release_Ref(&((alPGParticle*)CopiedRenderable)->RefCountClass);
            }
            if (CopiedSpawner != null)
            {
                alPGParticleSpawner.Destroy(CopiedSpawner);
            }
            if (CopiedBuffer != null)
            {
                alPGParticleBuffer.Destroy(CopiedBuffer);
            }
            alPGPPlugin.Destroy(CopiedPlugin);
            CopiedRenderable = null;
            CopiedSpawner = null;
            CopiedBuffer = null;
            CopiedPlugin = null;
        }

        // The selection, or the first of its parents, of the type; null when there is none or it
        // belongs to a public (library) emitter, which takes no pastes.
        private PEDataWrapperClass Paste_Target(PEDataWrapperType type)
        {
            PEDataWrapperClass wrapper = SelectedWrapper;
            while (wrapper != null && wrapper.GetType() != type)
            {
                wrapper = wrapper.GetParent();
            }
            if (wrapper == null || wrapper.GetOwningEmitter().IsPublic())
            {
                return null;
            }
            return wrapper;
        }

        private void Select_Pasted(TreeNode node, PEEmitterWrapperClass emitter)
        {
            emitter.Modified = true;
            Update_Buffer_References();
            node.TreeView.SelectedNode = node;
            Stop_Animation();
            Start_Animation();
        }

        // After a cut the node of what held the cut object is selected (when it is in a tree), so
        // the selection and the menus follow it.
        private void Select_Node_Of(PEDataWrapperClass wrapper)
        {
            TreeNode tree_node = PEDataUIMapper.Get().GetTreeNode(wrapper);
            if (tree_node != null && tree_node.TreeView != null)
            {
                tree_node.TreeView.SelectedNode = null;
                tree_node.TreeView.SelectedNode = tree_node;
            }
        }

        private void Copy_Renderable(object sender, EventArgs e)
        {
            PERenderableWrapperClass renderable_wrapper = SelectedWrapper as PERenderableWrapperClass;
            CopySuccess = false;
            if (renderable_wrapper != null)
            {
                Clear_Clipboard();
                CopiedRenderable = (alPGPRenderable*)alPGParticleGroup.Copy((alPGParticleGroup*)renderable_wrapper.GetRenderable());
                CopySuccess = CopiedRenderable != null;
            }
        }

        private void Cut_Renderable(object sender, EventArgs e)
        {
            Copy_Renderable(sender, e);
            if (!CopySuccess)
            {
                return;
            }
            PERenderableWrapperClass renderable_wrapper = (PERenderableWrapperClass)SelectedWrapper;
            PEGroupWrapperClass group_wrapper = renderable_wrapper as PEGroupWrapperClass;
            PEEmitterWrapperClass emitter = renderable_wrapper.GetOwningEmitter();
            for (int index = group_wrapper == null ? -1 : group_wrapper.GetBufferCount() - 1; index >= 0; index--)
            {
                RemoveAndCleanup(group_wrapper.GetBuffer(index));
            }
            emitter.RemoveRenderable(renderable_wrapper);
            TreeNode tree_node = PEDataUIMapper.Get().GetTreeNode(renderable_wrapper);
            PEDataUIMapper.Get().RemoveMapping(tree_node);
            tree_node.Remove();
            SelectedWrapper = null;
            SelectedRenderable = null;
            SelectedPrivateRenderable = null;
            emitter.Modified = true;
            Update_Buffer_References();
            Select_Node_Of(emitter);
            Stop_Animation();
            Start_Animation();
        }

        // The copied group or model goes at the end of the selection's emitter.
        private void Paste_Renderable(object sender, EventArgs e)
        {
            PEEmitterWrapperClass emitter = (PEEmitterWrapperClass)Paste_Target(PEDataWrapperType.EMITTER_FILE);
            if (emitter == null || CopiedRenderable == null)
            {
                return;
            }
            alPGParticleGroup* group = alPGParticleGroup.Copy((alPGParticleGroup*)CopiedRenderable);
            if (group == null)
            {
                return;
            }
            PERenderableWrapperClass renderable_wrapper = emitter.AddRenderable((alPGPRenderable*)group);
            TreeNode tree_node = renderable_wrapper.GetType() == PEDataWrapperType.MODEL ? Make_Model_Tree_Node(renderable_wrapper) : Make_Particle_Group_Tree_Node(renderable_wrapper);
            PEDataUIMapper.Get().GetTreeNode(emitter).Nodes.Add(tree_node);
            tree_node.ExpandAll();
            Select_Pasted(tree_node, emitter);
        }

        private void Copy_Spawner(object sender, EventArgs e)
        {
            PESpawnerWrapperClass spawner_wrapper = SelectedWrapper as PESpawnerWrapperClass;
            CopySuccess = false;
            if (spawner_wrapper != null)
            {
                Clear_Clipboard();
                CopiedSpawner = alPGParticleGroup.Copy(spawner_wrapper.GetSpawner());
                PEBufferWrapperClass buffer_wrapper = spawner_wrapper.FindBuffer();
                if (buffer_wrapper != null && !buffer_wrapper.IsPublic())
                {
                    CopiedBuffer = alPGParticleGroup.Copy(buffer_wrapper.GetBuffer());
                }
                CopySuccess = CopiedSpawner != null;
            }
        }

        private void Cut_Spawner(object sender, EventArgs e)
        {
            Copy_Spawner(sender, e);
            if (!CopySuccess)
            {
                return;
            }
            PESpawnerWrapperClass spawner_wrapper = (PESpawnerWrapperClass)SelectedWrapper;
            spawner_wrapper.GetParentGroup().RemoveSpawner(spawner_wrapper);
            TreeNode tree_node = PEDataUIMapper.Get().GetTreeNode(spawner_wrapper);
            tree_node.Remove();
            PEDataUIMapper.Get().RemoveMapping(tree_node);
            SelectedWrapper = null;
            SelectedPrivateSpawner = null;
            spawner_wrapper.GetOwningEmitter().Modified = true;
            Select_Node_Of(spawner_wrapper.GetParentGroup());
            Stop_Animation();
            Start_Animation();
        }

        // The copied spawner goes at the end of the selection's group; it spawns into the buffer of
        // its buffer's name there, if there is one.
        private PESpawnerWrapperClass Paste_Spawner_Into(PEGroupWrapperClass group_wrapper)
        {
            alPGParticleSpawner* spawner = group_wrapper == null || CopiedSpawner == null ? null : alPGParticleGroup.Copy(CopiedSpawner);
            if (spawner == null)
            {
                return null;
            }
            PESpawnerWrapperClass spawner_wrapper = group_wrapper.AddSpawner(spawner);
            TreeNode tree_node = Make_Spawner_Tree_Node(spawner_wrapper);
            PEDataUIMapper.Get().GetTreeNode(group_wrapper).Nodes.Add(tree_node);
            tree_node.ExpandAll();
            Select_Pasted(tree_node, group_wrapper.GetOwningEmitter());
            return spawner_wrapper;
        }

        private void Paste_Spawner(object sender, EventArgs e)
        {
            Paste_Spawner_Into((PEGroupWrapperClass)Paste_Target(PEDataWrapperType.GROUP));
        }

        // The copied spawner and the buffer copied with it, the spawner spawning into that buffer.
        private void Paste_Spawner_And_Private_Buffer(object sender, EventArgs e)
        {
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)Paste_Target(PEDataWrapperType.GROUP);
            PESpawnerWrapperClass spawner_wrapper = Paste_Spawner_Into(group_wrapper);
            PEBufferWrapperClass buffer_wrapper = spawner_wrapper == null ? null : Paste_Buffer_Into(group_wrapper);
            if (buffer_wrapper != null)
            {
                spawner_wrapper.SetBufferAndUpdateTreeNode(buffer_wrapper);
            }
        }

        private void Copy_Buffer(object sender, EventArgs e)
        {
            PEBufferWrapperClass buffer_wrapper = SelectedWrapper as PEBufferWrapperClass;
            CopySuccess = false;
            if (buffer_wrapper != null)
            {
                Clear_Clipboard();
                CopiedBuffer = alPGParticleGroup.Copy(buffer_wrapper.GetBuffer());
                CopySuccess = CopiedBuffer != null;
            }
        }

        // A public buffer leaves the library with its file, as Delete takes it out.
        private void Cut_Buffer(object sender, EventArgs e)
        {
            Copy_Buffer(sender, e);
            if (!CopySuccess)
            {
                return;
            }
            PEBufferWrapperClass buffer_wrapper = (PEBufferWrapperClass)SelectedWrapper;
            buffer_wrapper.GetOwningEmitter().Modified = true;
            if (buffer_wrapper.IsPublic())
            {
                PublicBufferSettings.Remove_Public_Buffer(buffer_wrapper);
            }
            else
            {
                RemoveAndCleanup(buffer_wrapper);
            }
            SelectedWrapper = null;
            Update_Buffer_References();
            Select_Node_Of(buffer_wrapper.GetParentGroup());
            Stop_Animation();
            Start_Animation();
        }

        // The copied buffer goes at the end of the group, under a new name when the group has one
        // of its name (spawners find their buffers by name).
        private PEBufferWrapperClass Paste_Buffer_Into(PEGroupWrapperClass group_wrapper)
        {
            alPGParticleBuffer* buffer = group_wrapper == null || CopiedBuffer == null ? null : alPGParticleGroup.Copy(CopiedBuffer);
            if (buffer == null)
            {
                return null;
            }
            string name = new string(Module1.GetBufferName(buffer));
            while (group_wrapper.GetBuffer(new string(Module1.GetBufferName(buffer))) != null)
            {
                Module1.renameW3dParticleSortingMesh(buffer, Module1.ConvertStringToSbyte(name + UniqueEmitterNameIndex++));
            }
            PEBufferWrapperClass buffer_wrapper = group_wrapper.AddBuffer(buffer);
            TreeNode tree_node = Make_Buffer_Tree_Node(buffer_wrapper);
            PrivateBufferTreeView.Nodes.Add(tree_node);
            Select_Pasted(tree_node, group_wrapper.GetOwningEmitter());
            return buffer_wrapper;
        }

        // Onto a public buffer, the copy joins the public library before it.
        private void Paste_Buffer(object sender, EventArgs e)
        {
            PEBufferWrapperClass selected_buffer = SelectedWrapper as PEBufferWrapperClass;
            if (selected_buffer != null && selected_buffer.IsPublic() && CopiedBuffer != null)
            {
                Add_Public_Copy(CopiedBuffer, selected_buffer);
                return;
            }
            Paste_Buffer_Into((PEGroupWrapperClass)Paste_Target(PEDataWrapperType.GROUP));
        }

        private void Copy_Plugin(object sender, EventArgs e)
        {
            PEPluginWrapperClass plugin_wrapper = SelectedWrapper as PEPluginWrapperClass;
            CopySuccess = false;
            if (plugin_wrapper != null)
            {
                Clear_Clipboard();
                CopiedPlugin = alPGPPlugin.Copy(plugin_wrapper.GetPlugin());
                CopySuccess = CopiedPlugin != null;
            }
        }

        // Only a buffer's modifier is cut (the trees offer no cut of another slot's plug-in).
        private void Cut_Plugin(object sender, EventArgs e)
        {
            PEPluginWrapperClass plugin_wrapper = SelectedWrapper as PEPluginWrapperClass;
            PEBufferWrapperClass buffer_wrapper = plugin_wrapper == null ? null : plugin_wrapper.GetParent() as PEBufferWrapperClass;
            for (int index = 0; buffer_wrapper != null && index < buffer_wrapper.GetModifierCount(); index++)
            {
                if (buffer_wrapper.GetModifier(index) == plugin_wrapper)
                {
                    Copy_Plugin(sender, e);
                    if (CopySuccess)
                    {
                        Particle_Modifier_Deleted(plugin_wrapper);
                        Select_Node_Of(buffer_wrapper);
                    }
                    return;
                }
            }
        }

        // The copied plug-in goes into the slot of its kind of the selected spawner or buffer (or
        // the one whose plug-in is selected): a creator into a spawner; a modifier after a buffer's
        // others, a renderer, killer or translator in place of the buffer's own.
        private void Paste_Plugin(object sender, EventArgs e)
        {
            PEDataWrapperClass target = SelectedWrapper;
            if (target != null && target.GetType() == PEDataWrapperType.PLUGIN)
            {
                target = target.GetParent();
            }
            PESpawnerWrapperClass spawner_wrapper = target as PESpawnerWrapperClass;
            PEBufferWrapperClass buffer_wrapper = target as PEBufferWrapperClass;
            if (CopiedPlugin == null || (spawner_wrapper == null && buffer_wrapper == null) || target.GetOwningEmitter().IsPublic())
            {
                return;
            }
            alPGPPlugin.PluginType kind = (alPGPPlugin.PluginType)CopiedPlugin->Kind;
            bool creator = kind == alPGPPlugin.PluginType.SPAWNER || kind == alPGPPlugin.PluginType.CREATOR || kind == alPGPPlugin.PluginType.PGS_Emit_Creation;
            if (creator != (spawner_wrapper != null))
            {
                return;
            }
            if (!Place_Plugin(kind, alPGPPlugin.Copy(CopiedPlugin), spawner_wrapper, buffer_wrapper, null))
            {
                return;
            }
            Plugins_Changed(target);
        }
    }
}
