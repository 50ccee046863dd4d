/*
 * Lets the user fit engine plug-ins into a spawner, particle buffer or group, and keeps the tree
 * and the preview in step. Call_Add_Plug_In_Dialog gets a plug-in for each registry entry, frees
 * those of other kinds, shows the rest and frees all but the picked one. It then hands the picked
 * one to Place_Plugin, which puts it into the slot for its kind. Adding, deleting and moving a
 * buffer's modifier all end in Plugins_Changed. That method rebuilds the buffer's plug-in nodes
 * through the shared PEDataUIMapper, marks the emitter modified, redisplays the node and restarts
 * the animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The Plug In menu's members of the main window: picking a plug-in of a kind from the engine's
    // registry for a spawner or buffer, deleting a buffer's modifier and moving it in the order.
    public unsafe partial class Form1
    {
        // Lists the registry's plug-ins of the kind; the one picked goes into the spawner's or
        // buffer's slot for that kind (a modifier is added after the others). The others are freed.
        public void Call_Add_Plug_In_Dialog(PEDataWrapperClass wrapper, alPGPPlugin.PluginType type, alPGPPlugin.Category category)
        {
            // Returning before the list is built means no plug-in exists yet that would need
            // freeing.
            if (wrapper == null)
            {
                return;
            }
            ListBox plugin_list = new ListBox();
            plugin_list.Dock = DockStyle.Fill;
            // Plug-ins of another kind are freed at once, so the rest of the method only has the
            // listed ones to account for.
            foreach (PEPluginWrapperClass plugin_wrapper in Create_List_Of_Plugins())
            {
                if (plugin_wrapper.GetPlugin()->Kind == (int)type)
                {
                    plugin_list.Items.Add(plugin_wrapper);
                }
                else
                {
                    alPGPPlugin.Destroy(plugin_wrapper.GetPlugin());
                }
            }
            Button ok_button = new Button();
            ok_button.Text = "OK";
            ok_button.Dock = DockStyle.Bottom;
            ok_button.DialogResult = DialogResult.OK;
            // This stays null when the dialog is closed without OK, or when OK is pressed with
            // nothing selected.
            PEPluginWrapperClass picked = null;
            using (Form dialog = new Form())
            {
                dialog.Name = "AddPlugInDialog";
                dialog.Text = "Add Plug In: " + type + " (" + category + ")";
                dialog.Controls.Add(plugin_list);
                dialog.Controls.Add(ok_button);
                dialog.AcceptButton = ok_button;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    picked = (PEPluginWrapperClass)plugin_list.SelectedItem;
                }
            }
            PESpawnerWrapperClass spawner_wrapper = wrapper as PESpawnerWrapperClass;
            PEBufferWrapperClass buffer_wrapper = wrapper as PEBufferWrapperClass;
            PERenderableWrapperClass renderable_wrapper = wrapper as PERenderableWrapperClass;
            // Every listed plug-in except the picked one is freed. The picked one is freed too
            // when the wrapper is not a spawner, buffer or group, since nothing would take it.
            foreach (PEPluginWrapperClass plugin_wrapper in plugin_list.Items)
            {
                if (plugin_wrapper != picked || (spawner_wrapper == null && buffer_wrapper == null && renderable_wrapper == null))
                {
                    alPGPPlugin.Destroy(plugin_wrapper.GetPlugin());
                }
            }
            if (picked == null || (spawner_wrapper == null && buffer_wrapper == null && renderable_wrapper == null))
            {
                return;
            }
            // A false result means Place_Plugin found no slot and has already freed the plug-in.
            if (!Place_Plugin(type, picked.GetPlugin(), spawner_wrapper, buffer_wrapper, renderable_wrapper))
            {
                return;
            }
            Plugins_Changed(wrapper);
        }

        // Puts the plug-in into the slot of its kind of the spawner, buffer or group; false, and the
        // plug-in freed, when none of them has a slot of that kind.
        private bool Place_Plugin(alPGPPlugin.PluginType type, alPGPPlugin* plugin, PESpawnerWrapperClass spawner_wrapper, PEBufferWrapperClass buffer_wrapper, PERenderableWrapperClass renderable_wrapper)
        {
            // Each slot accepts both the plain kind and its PGS_ counterpart. For example, a
            // PGS_Emit_Stomper plug-in ends up in the buffer's stomper slot, just as a STOMPER one
            // does.
            switch (type)
            {
            case alPGPPlugin.PluginType.SPAWNER:
            case alPGPPlugin.PluginType.CREATOR:
            case alPGPPlugin.PluginType.PGS_Emit_Creation:
                spawner_wrapper.SetPlugin((alPGPSpawnerPlugin*)plugin);
                break;
            case alPGPPlugin.PluginType.MODIFIER:
            case alPGPPlugin.PluginType.PGS_Particle_Modifier:
                buffer_wrapper.AddModifier((alPGPModifier*)plugin);
                break;
            case alPGPPlugin.PluginType.VISUALIZER:
            case alPGPPlugin.PluginType.PGS_Emit_Visualizer:
                buffer_wrapper.SetVisualizer((alPGPVisualizer*)plugin);
                break;
            case alPGPPlugin.PluginType.STOMPER:
            case alPGPPlugin.PluginType.PGS_Emit_Stomper:
                buffer_wrapper.SetStomper((alPGPStomper*)plugin);
                break;
            case alPGPPlugin.PluginType.TRANSFORMER:
            case alPGPPlugin.PluginType.PGS_Emit_Transformer:
                buffer_wrapper.SetTransformer((alPGPTransformer*)plugin);
                break;
            // The group kinds need a renderable. Without one they fall through to default and the
            // plug-in is freed.
            case alPGPPlugin.PluginType.GROUP_LIGHT_TYPE when renderable_wrapper != null:
                ((PEGroupWrapperClass)renderable_wrapper).AddLightPlugin((alPGPLightPlugin*)plugin);
                break;
            case alPGPPlugin.PluginType.GROUP_COLOR_TYPE when renderable_wrapper != null:
            case alPGPPlugin.PluginType.GROUP_SCALE_TYPE when renderable_wrapper != null:
            case alPGPPlugin.PluginType.GROUP_OPACITY_TYPE when renderable_wrapper != null:
                Add_Renderable_Modifier(renderable_wrapper, plugin);
                break;
            default:
                alPGPPlugin.Destroy(plugin);
                return false;
            }
            return true;
        }

        public void Particle_Modifier_Deleted(PEPluginWrapperClass plugin)
        {
            PEBufferWrapperClass buffer_wrapper = plugin.GetParent() as PEBufferWrapperClass;
            // A plug-in is ignored if its parent is not a buffer, or if its buffer no longer lists
            // it.
            if (buffer_wrapper == null || buffer_wrapper.GetPlugins().IndexOf(plugin) < 0)
            {
                return;
            }
            // The selection moves to the buffer first, so it never refers to the removed plug-in.
            if (SelectedWrapper == plugin)
            {
                SelectedWrapper = buffer_wrapper;
            }
            // A killer, renderer or translator is taken out of its slot. Only a plug-in that is in
            // none of the slots is removed as a modifier.
            if (!buffer_wrapper.RemoveSlotPlugin(plugin))
            {
                buffer_wrapper.RemoveModifier(plugin);
            }
            Plugins_Changed(buffer_wrapper);
        }

        private void MoveModifierUpMenuItem_Common()
        {
            Move_Selected_Modifier(-1);
        }

        private void MoveModifierDownMenuItem_Common()
        {
            Move_Selected_Modifier(1);
        }

        // Swaps the selected modifier with the one before or after it in its buffer.
        private void Move_Selected_Modifier(int step)
        {
            PEPluginWrapperClass plugin = SelectedWrapper as PEPluginWrapperClass;
            PEBufferWrapperClass buffer_wrapper = plugin == null ? null : plugin.GetParent() as PEBufferWrapperClass;
            if (buffer_wrapper == null)
            {
                return;
            }
            int index = -1;
            // Only the modifiers are searched, so a plug-in in a slot keeps index -1 and nothing
            // moves.
            for (int i = 0; i < buffer_wrapper.GetModifierCount(); i++)
            {
                if (buffer_wrapper.GetModifier(i) == plugin)
                {
                    index = i;
                }
            }
            // Moves past either end do nothing. With three modifiers, index 0 up gives -1 and
            // index 2 down gives 3, so both are refused, while index 1 up swaps positions 1 and 0.
            if (index < 0 || index + step < 0 || index + step >= buffer_wrapper.GetModifierCount())
            {
                return;
            }
            buffer_wrapper.SwapModifiers(index, index + step);
            Plugins_Changed(buffer_wrapper);
        }

        // The plug-in nodes under a buffer's node (its own node when parent is null), in the
        // buffer's order.
        private void Make_Plugin_Nodes(PEBufferWrapperClass buffer, TreeNode parent)
        {
            if (parent == null)
            {
                parent = PEDataUIMapper.Get().GetTreeNode(buffer);
            }
            if (parent == null)
            {
                return;
            }
            // Clearing moves the tree's selection: no node display while the nodes are rebuilt.
            bool lock_events = LockEvents;
            LockEvents = true;
            // The old nodes' mappings are removed before the nodes, so the mapper keeps no entries
            // for nodes that have left the tree.
            PEDataUIMapper.Get().RemoveMapping(parent.Nodes);
            parent.Nodes.Clear();
            // The earlier value is put back rather than false, so a caller that had locked events
            // keeps them locked.
            LockEvents = lock_events;
            // Nodes follow the GetPlugins order. The slot plug-ins get their own icons, and every
            // other plug-in gets the generic buffer icon.
            foreach (PEPluginWrapperClass plugin in buffer.GetPlugins())
            {
                TreeViewIconEnum icon = TreeViewIconEnum.BUFFER_PLUGIN;
                if (plugin == buffer.GetStomper())
                {
                    icon = TreeViewIconEnum.KILL_PLUGIN;
                }
                else if (plugin == buffer.GetTransformer())
                {
                    icon = TreeViewIconEnum.TRANSLATE_PLUGIN;
                }
                else if (plugin == buffer.GetVisualizer())
                {
                    icon = TreeViewIconEnum.RENDER_PLUGIN;
                }
                TreeNode node = new TreeNode(plugin.GetName());
                node.ImageIndex = (int)icon;
                node.SelectedImageIndex = (int)icon;
                PEDataUIMapper.Get().MapDataToUI(plugin, node);
                parent.Nodes.Add(node);
            }
        }

        // The buffer's plug-in nodes and the parameter window follow its plug-ins, and its emitter
        // is marked changed.
        private void Plugins_Changed(PEDataWrapperClass wrapper)
        {
            // Only a buffer's nodes are rebuilt here; a renderable's plug-ins go through
            // Renderable_Plugins_Changed instead.
            PEBufferWrapperClass buffer_wrapper = wrapper as PEBufferWrapperClass;
            if (buffer_wrapper != null)
            {
                Make_Plugin_Nodes(buffer_wrapper, null);
            }
            else if (wrapper is PERenderableWrapperClass)
            {
                Renderable_Plugins_Changed(wrapper);
            }
            wrapper.GetOwningEmitter().Modified = true;
            Do_Node_Display(wrapper, true);
            // Stopping and then starting again restarts the animation with the changed plug-ins.
            Stop_Animation();
            Start_Animation();
        }
    }
}
