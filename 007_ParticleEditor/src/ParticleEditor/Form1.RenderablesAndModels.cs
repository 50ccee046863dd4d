using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    // The group panel's members of the main window: a group's light plug-ins and its colour,
    // opacity and scale plug-ins, added and deleted; a model added to the emitter.
    public unsafe partial class Form1
    {
        // A group's light plug-in leaves the group (Renderable_Modifier_Deleted); false for
        // another plug-in.
        private bool Remove_Light_Plugin(PEPluginWrapperClass plugin)
        {
            PEGroupWrapperClass group_wrapper = plugin.GetParent() as PEGroupWrapperClass;
            for (int i = 0; group_wrapper != null && i < group_wrapper.GetLightPluginCount(); i++)
            {
                if (group_wrapper.GetLightPlugin(i) == plugin)
                {
                    group_wrapper.RemoveLightPlugin(plugin);
                    alPGPPlugin.Destroy(plugin.GetPlugin());
                    return true;
                }
            }
            return false;
        }

        // A colour or scale plug-in takes the place of the renderable's one of that kind; opacity
        // plug-ins add up.
        private void Add_Renderable_Modifier(PERenderableWrapperClass renderable_wrapper, alPGPPlugin* plugin)
        {
            for (int i = renderable_wrapper.GetModifierCount() - 1; i >= 0; i--)
            {
                if (plugin->Kind != (int)alPGPPlugin.PluginType.GROUP_OPACITY_TYPE && renderable_wrapper.GetModifier(i).GetPlugin()->Kind == plugin->Kind)
                {
                    renderable_wrapper.RemoveModifier(renderable_wrapper.GetModifier(i));
                }
            }
            renderable_wrapper.AddModifier((alPGPRenderableModifier*)plugin);
        }

        private void Renderable_Plugins_Changed(PEDataWrapperClass wrapper)
        {
            PlugInWindow.Clear_Parameters();
            Do_Node_Display(wrapper, true);
        }

        // Adds a model, named in the dialog, to the selected emitter and selects it.
        private void AddModelMenuItem_Common()
        {
            if (SelectedPrivateEmitter == null)
            {
                return;
            }
            NewParticleGroupDialog dialog = new NewParticleGroupDialog();
            dialog.Text = "New Model";
            dialog.Name = "Model";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SelectedPrivateEmitter.Modified = true;
                PERenderableWrapperClass model_wrapper = SelectedPrivateEmitter.AddRenderable((alPGPRenderable*)alPGPModel.Create(dialog.Name));
                TreeNode tree_node = Make_Model_Tree_Node(model_wrapper);
                PEDataUIMapper.Get().GetTreeNode(SelectedPrivateEmitter).Nodes.Add(tree_node);
                SpawnerTreeView.SelectedNode = tree_node;
            }
        }

        private TreeNode Make_Model_Tree_Node(PERenderableWrapperClass model)
        {
            TreeNode tree_node = new TreeNode(model.GetName());
            tree_node.ImageIndex = (int)TreeViewIconEnum.MODEL;
            tree_node.SelectedImageIndex = (int)TreeViewIconEnum.MODEL;
            tree_node.Checked = true;
            PEDataUIMapper.Get().MapDataToUI(model, tree_node);
            return tree_node;
        }
    }
}
