using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriroNor;

namespace ParticleEditor
{
    /// <summary>
    /// The owned window that shows the key frame graph of the keyed parameters on show in the
    /// parameter window: a curve for each, under its plug-in in the curve tree. Keys added, moved or
    /// deleted on the graph are written into the parameter (PEParameterKeyData).
    /// </summary>
    public class PlugInGraphWindow : Form
    {
        private KeyframeGraphPanel GraphPanel;
        private List<PEParameterKeyData> ShownKeyData = new List<PEParameterKeyData>();

        public PlugInGraphWindow(Object parent_form, String executable_directory, ImageList image_list, PEUtilClass pe_util, ParticleEditorPreferencesClass prefs, ParticleEditorConfigClass config)
        {
            this.Text = "Graph";
            this.ClientSize = new System.Drawing.Size(760, 560);
            GraphPanel = new KeyframeGraphPanel(parent_form, prefs.ColorSwatches, executable_directory);
            GraphPanel.Dock = DockStyle.Fill;
            GraphPanel.TreeImageList = image_list;
            GraphPanel.MinKeyFrames = 1;
            GraphPanel.ParametersModified += (sender, e) => ((Form1)parent_form).Parameters_Modified(null);
            this.Controls.Add(GraphPanel);
        }

        /// <summary>
        /// Puts the keyed parameter's curve on the graph, under its plug-in's node, and frames all.
        /// </summary>
        public void Add_Parameter(PEParameterWrapperClass param_wrapper)
        {
            PEParameterKeyData key_data = param_wrapper.GetKeyData();
            PEPluginWrapperClass plugin = param_wrapper.GetParentPlugin();
            key_data.Name = param_wrapper.GetName();
            key_data.ParentName = plugin.GetName();
            TreeNode plugin_node = GraphPanel.Add_Curve_Tree_Node(null, plugin.GetName(), 0, new TreeTagID(plugin));
            TreeNode node = GraphPanel.Add_Curve_Tree_Node(plugin_node, key_data.Name, 1, new TreeTagID(key_data));
            GraphPanel.Add_Curve(key_data, node, GraphPanel.Get_Key_Frame_Graph(), key_data.Get_Points());
            key_data.IsConnected = true;
            ShownKeyData.Add(key_data);
            plugin_node.Expand();
            GraphPanel.Frame_All();
        }

        public void Clear_Controls()
        {
            foreach (PEParameterKeyData key_data in ShownKeyData)
            {
                GraphPanel.Remove_Curve(key_data);
            }
            ShownKeyData.Clear();
            GraphPanel.Clear_Controls(true);
        }
    }
}
