/*
 * Builds native particle groups, spawners and buffers from C-string names and turns a group into
 * tree nodes, sending each buffer to the public or private buffer tree. It also keeps the menus,
 * the context menu and the parameter window in step with the selected wrapper, closes an emitter
 * and sets the working directory. These members share the PEDataUIMapper singleton, which maps
 * each wrapper to its tree node and back, along with PublicNodeCache, EmitterList and the Selected
 * fields. A node is mapped when it is made and unmapped when it is taken down, so GetTreeNode and
 * GetData lookups stay valid.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The emitter data's members of the main window: new native objects, the tree nodes of a
    // group, the node display, closing an emitter and the working directory.
    public unsafe partial class Form1
    {
        private alPGParticleGroup* Make_Default_Group(sbyte* name)
        {
            // new string(sbyte*) copies the null-terminated characters into a managed string, so
            // the caller keeps ownership of name.
            return alPGParticleGroup.Create(new string(name));
        }

        private alPGParticleSpawner* Make_Default_Spawner(sbyte* name)
        {
            return alPGParticleSpawner.Create(new string(name));
        }

        private alPGParticleBuffer* Make_Default_Buffer(sbyte* name)
        {
            return alPGParticleBuffer.Create(new string(name));
        }

        // A group's node with its spawners under it; its buffers go to the public or private
        // buffer tree, as the group says.
        private TreeNode Make_Particle_Group_Tree_Node(PERenderableWrapperClass renderable)
        {
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)renderable;
            TreeNode tree_node = new TreeNode(group_wrapper.GetName());
            tree_node.ImageIndex = (int)TreeViewIconEnum.PARTICLE_GROUP;
            tree_node.SelectedImageIndex = (int)TreeViewIconEnum.PARTICLE_GROUP;
            tree_node.Checked = true;
            // The group is mapped before its children are built, so lookups from the group's node
            // resolve while the spawner and buffer nodes are added.
            PEDataUIMapper.Get().MapDataToUI(group_wrapper, tree_node);
            for (int index = 0; index < group_wrapper.GetSpawnerCount(); index++)
            {
                tree_node.Nodes.Add(Make_Spawner_Tree_Node(group_wrapper.GetSpawner(index)));
            }
            for (int index = 0; index < group_wrapper.GetBufferCount(); index++)
            {
                PEBufferWrapperClass buffer_wrapper = group_wrapper.GetBuffer(index);
                TreeNode buffer_node = Make_Buffer_Tree_Node(buffer_wrapper);
                // Buffer nodes never sit under the group node. A public one is cached and
                // registered under its name as well, so it can be found by name.
                if (buffer_wrapper.IsPublic())
                {
                    PublicNodeCache.Add(buffer_node);
                    PublicBufferTreeView.Nodes.Add(buffer_node);
                    PEDataUIMapper.Get().AddPublicBuffer(buffer_wrapper.GetName(), buffer_wrapper);
                }
                else
                {
                    PrivateBufferTreeView.Nodes.Add(buffer_node);
                }
            }
            return tree_node;
        }

        // The Group, Spawner and Buffer menus follow the selection: a node of an emitter in the
        // emitter or private buffer tree opens all three, a public buffer only the Buffer menu;
        // their popups enable the items that fit the node. The tree's context menu is the node's.
        private void Update_Menu_Options_To_Match_Selection(PEDataWrapperClass wrapper, TreeView tree_view)
        {
            // A node counts as private whenever a wrapper is given and the tree is not the public
            // buffer tree. The private buffer tree therefore counts too.
            bool private_node = wrapper != null && tree_view != PublicBufferTreeView;
            ParticleGroupMenu.Enabled = private_node;
            SpawnerMenu.Enabled = private_node;
            // Only the Buffer menu opens for a public buffer, since it is the one menu not tied to
            // private_node.
            BufferMenu.Enabled = wrapper != null;
            PlugInMenu.Enabled = private_node;
            // A type not listed here leaves the tree's previous context menu in place.
            switch (wrapper.GetType())
            {
            case PEDataWrapperType.EMITTER_FILE:
                tree_view.ContextMenuStrip = EmitterPopUpMenuStrip;
                break;
            case PEDataWrapperType.GROUP:
                tree_view.ContextMenuStrip = ParticleGroupPopUpMenuStrip;
                break;
            case PEDataWrapperType.MODEL:
                tree_view.ContextMenuStrip = ModelPopUpMenuStrip;
                break;
            case PEDataWrapperType.SPAWNER:
                tree_view.ContextMenuStrip = SpawnerPopUpMenuStrip;
                break;
            case PEDataWrapperType.BUFFER:
                tree_view.ContextMenuStrip = BufferPopupMenuStrip;
                break;
            case PEDataWrapperType.BUFFER_NAME:
                tree_view.ContextMenuStrip = BufferNamePopupMenuStrip;
                break;
            case PEDataWrapperType.PLUGIN:
                // One plug-in type splits into two menus, chosen by Is_Modifier.
                tree_view.ContextMenuStrip = Is_Modifier((PEPluginWrapperClass)wrapper) ? ModifierPluginPopUpMenuStrip : UniquePluginPopUpMenuStrip;
                break;
            }
        }

        // Shows the selected node's parameters in the parameter window.
        private void Do_Node_Display(PEDataWrapperClass wrapper, bool force)
        {
            // Parameters are cleared first, so a null wrapper leaves the parameter window empty.
            PlugInWindow.Clear_Parameters();
            if (wrapper == null)
            {
                return;
            }
            switch (wrapper.GetType())
            {
            case PEDataWrapperType.EMITTER_FILE:
                PlugInWindow.Display_Emitter_Parameters((PEEmitterWrapperClass)wrapper, true);
                break;
            case PEDataWrapperType.GROUP:
            case PEDataWrapperType.MODEL:
                // A model shares the renderable page with a group.
                PlugInWindow.Display_Renderable_Parameters((PERenderableWrapperClass)wrapper, true);
                break;
            case PEDataWrapperType.SPAWNER:
            case PEDataWrapperType.BUFFER:
                PlugInWindow.Display_Spawner_Or_Buffer_Parameters(wrapper);
                break;
            case PEDataWrapperType.PLUGIN:
                // The plug-in's spawner or buffer, on the plug-in's page.
                Do_Node_Display(wrapper.GetParent(), force);
                PlugInWindow.Select_Category_Tab(((PEPluginWrapperClass)wrapper).GetPlugin()->GetCategory());
                break;
            }
        }

        // An emitter may be saved when it is editable (a public emitter is, once in the library).
        private bool Check_Emitter(PEEmitterWrapperClass emitter)
        {
            return emitter.IsEditable();
        }

        // Closes the selected emitter, offering to save it first when it has changed.
        private void CloseEmitter_Common()
        {
            PEEmitterWrapperClass emitter_wrapper = SelectedPrivateEmitter;
            if (emitter_wrapper == null)
            {
                return;
            }
            if (emitter_wrapper.Modified)
            {
                DialogResult result = MessageBox.Show(string.Format("Save changes to {0}?", emitter_wrapper.Name), "Close Emitter", MessageBoxButtons.YesNoCancel);
                // Cancel, or Yes followed by a failed or cancelled save, keeps the emitter open.
                // No closes it without saving.
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Do_Save(emitter_wrapper)))
                {
                    return;
                }
            }
            Stop_Animation();
            PlugInWindow.Clear_Parameters();
            for (int index = 0; index < emitter_wrapper.GetRenderableCount(); index++)
            {
                // The as-cast yields null for models, and the loop condition then skips them,
                // since only groups own buffers.
                PEGroupWrapperClass group_wrapper = emitter_wrapper.GetRenderable(index) as PEGroupWrapperClass;
                for (int buffer_index = 0; group_wrapper != null && buffer_index < group_wrapper.GetBufferCount(); buffer_index++)
                {
                    PEBufferWrapperClass buffer_wrapper = group_wrapper.GetBuffer(buffer_index);
                    TreeNode buffer_node = PEDataUIMapper.Get().GetTreeNode(buffer_wrapper);
                    // Buffer nodes live in the separate buffer trees, so removing the emitter node
                    // would not take them along; each one is removed and unmapped here.
                    buffer_node.Remove();
                    if (buffer_wrapper.IsPublic())
                    {
                        PublicNodeCache.Remove(buffer_node);
                        PEDataUIMapper.Get().RemovePublicBuffer(buffer_wrapper.GetName());
                    }
                    PEDataUIMapper.Get().RemoveMapping(buffer_node);
                }
            }
            // Removing the emitter node also removes its group, model and spawner child nodes from
            // the tree.
            TreeNode tree_node = PEDataUIMapper.Get().GetTreeNode(emitter_wrapper);
            PEDataUIMapper.Get().RemoveMapping(tree_node);
            tree_node.Remove();
            // The emitter leaves EmitterList before it is disposed, so the reference refresh below
            // never visits it.
            EmitterList.Remove(emitter_wrapper);
            emitter_wrapper.Dispose();
            // Every selection field is cleared because each may point into the disposed emitter.
            SelectedWrapper = null;
            SelectedRenderable = null;
            SelectedPrivateEmitter = null;
            SelectedPrivateRenderable = null;
            SelectedPrivateSpawner = null;
            // Spawners in the remaining emitters re-resolve their buffers, because public buffers
            // owned by the closed emitter were just unregistered.
            Update_Buffer_References();
            Start_Animation();
        }

        // The folder that holds the project's Art folder; kept with a separator at its end.
        private void Set_Working_Directory(string directory)
        {
            // For example, "C:\Proj" becomes "C:\Proj\", while "C:\Proj\" is stored unchanged.
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                directory += Path.DirectorySeparatorChar;
            }
            Preferences.WorkingDirectory = directory;
            // The directory is recorded in the recent list and the menu is rebuilt from
            // Preferences.
            Preferences.Add_Recent_Working_Directory(directory);
            Update_Recent_Working_Directories_Menus();
        }

        private void SetWorkingDirectoryMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Project working directory";
            // The browser opens at the current working directory.
            dialog.SelectedPath = Preferences.WorkingDirectory;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // A cancelled dialog changes nothing and shows no notice.
                Set_Working_Directory(dialog.SelectedPath);
                MessageBox.Show("You must restart the application for the changes to take effect.", "Notice");
            }
        }
    }
}
