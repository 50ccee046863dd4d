/*
 * Implements the main form's File, Edit, Particle Group, Spawner and Plug-In menu actions. These
 * cover opening and saving emitter files, rebuilding the recent-file and recent-directory
 * submenus, enabling menu items by the type of the selected tree node, and adding or deleting
 * groups, spawners, buffers and plug-ins. Data objects are found from tree nodes through the
 * PEDataUIMapper singleton, so every add or delete updates that mapping together with the tree.
 * Most edits set the owning emitter's Modified flag before asking the user anything, and finish by
 * calling Stop_Animation then Start_Animation so the preview runs on the changed data. Save paths
 * turn AutoSaveTimer off while a dialog is up and back on afterwards, then call
 * Parameters_Modified(null).
 */
using ZenvoTiaR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ParticleEditor
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Refuses to open a second emitter with the same name, comparing the string hub returns
		/// for the path against each open emitter's Name. On a successful load it registers the
		/// emitter and builds its tree: one emitter node with one child per renderable.
		/// </summary>
		private void Open_File(string filename)
		{
			string short_name = Module1.hub(filename, true);
			foreach (PEEmitterWrapperClass open_emitter in EmitterList)
			{
				// Both sides are upper-cased with the invariant culture, so the check ignores
				// case; "Fire" and "FIRE" count as the same file.
				if (short_name.ToUpperInvariant() == open_emitter.Name.ToUpperInvariant())
				{
					MessageBox.Show("A file named " + short_name + " is already open.  Please close this before opening another.", "Notice");
					return;
				}
			}

			PEEmitterWrapperClass emitter_wrapper = new PEEmitterWrapperClass();
			if (!emitter_wrapper.Load(filename))
			{
				// A path that fails to load is dropped from the recent list and the menu is
				// rebuilt, so the bad entry stops being offered.
				Preferences.Remove_Recently_Opened(filename);
				Update_Recently_Opened_Files_Menus();
				MessageBox.Show("Error Loading File", "Error");
				return;
			}

			// A successful open moves the path into the recent list through Preferences before the
			// menu is rebuilt from it.
			Preferences.Add_Recently_Opened(filename);
			Update_Recently_Opened_Files_Menus();
			// EmitterList is what this method scans for duplicates and what
			// Update_Buffer_References walks, so the emitter must be added here to take part in
			// both.
			EmitterList.Add(emitter_wrapper);
			TreeNode emitter_node = Make_Emitter_File_Tree_Node(emitter_wrapper);
			SpawnerTreeView.Nodes.Add(emitter_node);
			// Group renderables get a particle-group node and model renderables get a model node,
			// in the emitter's renderable order.
			for (int index = 0; index < emitter_wrapper.GetRenderableCount(); index++)
			{
				PERenderableWrapperClass renderable = emitter_wrapper.GetRenderable(index);
				TreeNode renderable_node = null;
				if (renderable.GetType() == PEDataWrapperType.GROUP)
				{
					renderable_node = Make_Particle_Group_Tree_Node(renderable);
				}
				else if (renderable.GetType() == PEDataWrapperType.MODEL)
				{
					renderable_node = Make_Model_Tree_Node(renderable);
				}
				emitter_node.Nodes.Add(renderable_node);
			}
			emitter_node.ExpandAll();
			// After opening, the selection is the first renderable, or the emitter node itself
			// when it has none.
			if (emitter_node.Nodes.Count == 0)
			{
				SpawnerTreeView.SelectedNode = emitter_node;
			}
			else
			{
				SpawnerTreeView.SelectedNode = emitter_node.Nodes[0];
			}
			// Notifies the form of the change and repaints the render panel so the newly opened
			// emitter is drawn.
			Parameters_Modified(null);
			RenderPanel.Invalidate();
		}

		private void CloseMenuItem_Click(object sender, EventArgs e)
		{
			CloseEmitter_Common();
		}

		/// <summary>
		/// The Ctrl test masks Modifiers, so Ctrl+Shift+S or Ctrl+Alt+S also triggers the normal
		/// save.
		/// </summary>
		public void OwnedWindow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.S && (e.Modifiers & Keys.Control) == Keys.Control)
			{
				SaveMenuItem_Click(sender, e);
			}
		}

		/// <summary>
		/// Does nothing when PublicBufferSettings is null; otherwise the prompt flag is passed
		/// straight to Save_All.
		/// </summary>
		private void Save_Public_Buffers([MarshalAs(UnmanagedType.U1)] bool prompt)
		{
			if (PublicBufferSettings != null)
			{
				PublicBufferSettings.Save_All(prompt);
			}
		}

		/// <summary>
		/// Public buffers are saved first, with prompting, then the selected private emitter, if
		/// any, is saved through Do_Save after passing Check_Emitter.
		/// </summary>
		private void SaveMenuItem_Click(object sender, EventArgs e)
		{
			Save_Public_Buffers(prompt: true);
			PEEmitterWrapperClass selectedPrivateEmitter = SelectedPrivateEmitter;
			if (selectedPrivateEmitter != null && Check_Emitter(selectedPrivateEmitter) && !Do_Save(SelectedPrivateEmitter))
			{
				MessageBox.Show("Unable to save emitter file!", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Saves public buffers without prompting, independent of which emitter is selected.
		/// </summary>
		private void SavePublicBuffersMenuItem_Click(object sender, EventArgs e)
		{
			Save_Public_Buffers(prompt: false);
		}

		/// <summary>
		/// Before the dialog, the heat shader of every buffer listed in the private buffer tree is
		/// refreshed with UpdateHeatShader(..., true), the same step Do_Save performs per group.
		/// </summary>
		private unsafe void SaveAsMenuItem_Click(object sender, EventArgs e)
		{
			PEEmitterWrapperClass selectedPrivateEmitter = SelectedPrivateEmitter;
			if (selectedPrivateEmitter == null || !Check_Emitter(selectedPrivateEmitter))
			{
				return;
			}
			int index = 0;
			if (0 < PrivateBufferTreeView.Nodes.Count)
			{
				do
				{
					TreeNode treeNode = PrivateBufferTreeView.Nodes[index];
					PEBufferWrapperClass buffer_wrapper = (PEBufferWrapperClass)PEDataUIMapper.Get().GetData(treeNode);
					PEUtil.UpdateHeatShader(buffer_wrapper.GetBuffer(), true);
					index++;
				}
				while (index < PrivateBufferTreeView.Nodes.Count);
			}
			// The current directory is captured because the file dialog may change it; it is
			// restored before Save_As runs and again after the dialog closes, on every path.
			string currentDirectory = Environment.CurrentDirectory;
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// The dialog starts with the file name of the emitter that owns the selected wrapper.
			saveFileDialog.FileName = SelectedWrapper.GetOwningEmitter().Filename;
			saveFileDialog.DefaultExt = "alo";
			saveFileDialog.Filter = "xml files(*.alo)|*.alo";
			// Auto-save is held off while the modal dialog is open and re-enabled at the end
			// whether the user saved, cancelled or the save failed.
			AutoSaveTimer.Enabled = false;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				Environment.CurrentDirectory = currentDirectory;
				if (!SelectedWrapper.GetOwningEmitter().Save_As(saveFileDialog.FileName, false))
				{
					MessageBox.Show("Unable to save emitter file!", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// After a successful Save_As, the emitter's tree node text is reset to its
					// Name and the path is added to the recent files.
					SpawnerTreeView.LabelEdit = true;
					PEDataUIMapper.Get().GetTreeNode(SelectedPrivateEmitter).Text = SelectedPrivateEmitter.Name;
					SpawnerTreeView.Invalidate();
					SpawnerTreeView.LabelEdit = false;
					Preferences.Add_Recently_Opened(saveFileDialog.FileName);
					Update_Recently_Opened_Files_Menus();
				}
			}
			Environment.CurrentDirectory = currentDirectory;
			Parameters_Modified(null);
			AutoSaveTimer.Enabled = true;
		}

		private void ExitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Depth-first, sets Checked on every descendant of tree_node, but not on tree_node itself.
		/// The enumerator is disposed in finally, which is the same cleanup a foreach would do.
		/// </summary>
		private void Check_All_Child_Nodes(TreeNode tree_node, [MarshalAs(UnmanagedType.U1)] bool nodeChecked)
		{
			IEnumerator enumerator = tree_node.Nodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					TreeNode treeNode = (TreeNode)enumerator.Current;
					treeNode.Checked = nodeChecked;
					if (treeNode.Nodes.Count > 0)
					{
						Check_All_Child_Nodes(treeNode, nodeChecked);
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns true only when the file was written. An emitter failing Check_Emitter returns
		/// false before the timer is touched. Otherwise, heat shaders are refreshed, then existing
		/// files go through Save() and new files through a Save As dialog. Cancelling that dialog
		/// returns false. Every path after the check re-enables AutoSaveTimer and calls
		/// Parameters_Modified.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool Do_Save(PEEmitterWrapperClass emitter_wrapper)
		{
			if (!Check_Emitter(emitter_wrapper))
			{
				return false;
			}
			AutoSaveTimer.Enabled = false;
			int renderable_index = 0;
			if (0 < emitter_wrapper.GetRenderableCount())
			{
				do
				{
					// Only group renderables carry buffers, so models are skipped; each group's
					// buffers get UpdateHeatShader(..., true) before writing.
					if (emitter_wrapper.GetRenderable(renderable_index).GetType() == PEDataWrapperType.GROUP)
					{
						PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)emitter_wrapper.GetRenderable(renderable_index);
						int buffer_index = 0;
						if (0 < group_wrapper.GetBufferCount())
						{
							do
							{
								PEBufferWrapperClass buffer = group_wrapper.GetBuffer(buffer_index);
								PEUtil.UpdateHeatShader(buffer.GetBuffer(), true);
								buffer_index++;
							}
							while (buffer_index < group_wrapper.GetBufferCount());
						}
					}
					renderable_index++;
				}
				while (renderable_index < emitter_wrapper.GetRenderableCount());
			}
			bool result;
			// NewFile decides the route: false writes to the known file; true asks for a path
			// first.
			if (!emitter_wrapper.NewFile)
			{
				result = emitter_wrapper.Save();
			}
			else
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.DefaultExt = "alo";
				saveFileDialog.Filter = "alo files(*.alo)|*.alo";
				// The Save As dialog opens in the directory of the most recent file from
				// Preferences.
				saveFileDialog.InitialDirectory = Preferences.Get_Most_Recent_File_Path();
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (!emitter_wrapper.Save_As(saveFileDialog.FileName, false))
					{
						MessageBox.Show("Unable to save emitter file!", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						result = false;
					}
					else
					{
						SpawnerTreeView.LabelEdit = true;
						PEDataUIMapper.Get().GetTreeNode(emitter_wrapper).Text = emitter_wrapper.Name;
						SpawnerTreeView.LabelEdit = false;
						SpawnerTreeView.Invalidate();
						// Clearing NewFile makes later saves of this emitter go straight to Save()
						// without asking again.
						emitter_wrapper.NewFile = false;
						// Public emitters are saved but never added to the recent-files list.
						if (!emitter_wrapper.IsPublic())
						{
							Preferences.Add_Recently_Opened(saveFileDialog.FileName);
							Update_Recently_Opened_Files_Menus();
						}
						result = true;
					}
				}
				else
				{
					result = false;
				}
			}
			Parameters_Modified(null);
			AutoSaveTimer.Enabled = true;
			return result;
		}

		/// <summary>
		/// Expects RecentFilesSeparator to be in FileMenu with only recent-file entries after it.
		/// Items are removed from the end until the last one is the separator, then one item per
		/// Preferences entry is appended. For example, [Open, Save, Sep, a, b] with three recents
		/// becomes [Open, Save, Sep, r0, r1, r2].
		/// </summary>
		private void Update_Recently_Opened_Files_Menus()
		{
			MenuItem menuItem = FileMenu.MenuItems[FileMenu.MenuItems.Count - 1];
			if (menuItem != RecentFilesSeparator)
			{
				do
				{
					FileMenu.MenuItems.Remove(menuItem);
					menuItem = FileMenu.MenuItems[FileMenu.MenuItems.Count - 1];
				}
				while (menuItem != RecentFilesSeparator);
			}
			int separator_index = FileMenu.MenuItems.IndexOf(RecentFilesSeparator);
			int index = 0;
			if (0 < Preferences.RecentlyOpenedCount)
			{
				do
				{
					// The caption comes from hub(path, false), while Tag keeps the full path that
					// RecentlyOpenedFileItem_Click reads back.
					menuItem = new MenuItem(Module1.hub(Preferences.get_RecentlyOpened(index), false));
					menuItem.Index = index + separator_index;
					menuItem.Click += RecentlyOpenedFileItem_Click;
					menuItem.Tag = Preferences.get_RecentlyOpened(index);
					FileMenu.MenuItems.Add(menuItem);
					index++;
				}
				while (index < Preferences.RecentlyOpenedCount);
			}
		}

		/// <summary>
		/// Rebuilds the recent-working-directories submenu from Preferences, with each path as both
		/// caption and Tag. The parent item is enabled when entries exist; an empty list leaves its
		/// Enabled state as it was.
		/// </summary>
		private void Update_Recent_Working_Directories_Menus()
		{
			RecentWorkingDirectoriesMenuItem.MenuItems.Clear();
			int index = 0;
			if (0 < Preferences.RecentWorkingDirectoriesCount)
			{
				do
				{
					MenuItem menuItem = new MenuItem(Preferences.RecentWorkingDirectories[index]);
					menuItem.Index = index;
					menuItem.Click += RecentWorkingDirectoryItem_Click;
					menuItem.Tag = Preferences.RecentWorkingDirectories[index];
					RecentWorkingDirectoriesMenuItem.MenuItems.Add(menuItem);
					index++;
				}
				while (index < Preferences.RecentWorkingDirectoriesCount);
			}
			if (RecentWorkingDirectoriesMenuItem.MenuItems.Count > 0)
			{
				RecentWorkingDirectoriesMenuItem.Enabled = true;
			}
		}

		/// <summary>
		/// A null node is ignored. The node's mapped data is cast to a group wrapper, so the node
		/// must belong to a group. When the native group exists, the node is drawn black (visible)
		/// or gray (hidden), its check box is set, and each child node is passed to
		/// Set_Spawner_Visible.
		/// </summary>
		private unsafe void Set_Particle_Group_Visible(TreeNode tree_node, [MarshalAs(UnmanagedType.U1)] bool visible)
		{
			if (tree_node == null)
			{
				return;
			}
			PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)PEDataUIMapper.Get().GetData(tree_node);
			if (group_wrapper.GetGroup() != null)
			{
				Color color = default(Color);
				if (visible)
				{
					color = Color.Black;
				}
				else
				{
					color = Color.Gray;
				}
				tree_node.ForeColor = color;
				tree_node.Checked = visible;
				int index = 0;
				if (index < tree_node.Nodes.Count)
				{
					do
					{
						Set_Spawner_Visible(tree_node.Nodes[index], visible);
						index++;
					}
					while (index < tree_node.Nodes.Count);
				}
			}
		}

		/// <summary>
		/// A null node is ignored, and nothing changes when the native spawner is null. Animation
		/// is stopped before the spawner's enabled state changes and restarted afterwards. Color
		/// and check state are applied to the spawner node and its direct children only, one level
		/// deep.
		/// </summary>
		private unsafe void Set_Spawner_Visible(TreeNode tree_node, [MarshalAs(UnmanagedType.U1)] bool visible)
		{
			if (tree_node == null)
			{
				return;
			}
			PESpawnerWrapperClass spawner_wrapper = (PESpawnerWrapperClass)PEDataUIMapper.Get().GetData(tree_node);
			if (spawner_wrapper.GetSpawner() != null)
			{
				Stop_Animation();
				Color color = default(Color);
				Module1.SetSpawnerEnabled(spawner_wrapper.GetSpawner(), !visible);
				if (visible)
				{
					color = Color.Black;
				}
				else
				{
					color = Color.Gray;
				}
				tree_node.ForeColor = color;
				tree_node.Checked = visible;
				int index = 0;
				if (index < tree_node.Nodes.Count)
				{
					do
					{
						tree_node.Nodes[index].ForeColor = color;
						tree_node.Nodes[index].Checked = visible;
						index++;
					}
					while (index < tree_node.Nodes.Count);
				}
				Start_Animation();
			}
		}

		/// <summary>
		/// Tag holds the full path. A missing file only shows an error and stays in the recent
		/// list, unlike a file that exists but fails to load in Open_File.
		/// </summary>
		private void RecentlyOpenedFileItem_Click(object sender, EventArgs e)
		{
			string path = (string)((MenuItem)sender).Tag;
			if (File.Exists(path))
			{
				Open_File(path);
			}
			else
			{
				MessageBox.Show("File Not Found", "Error");
			}
		}

		/// <summary>
		/// The directory is applied through Set_Working_Directory, and the user is told a restart
		/// is needed for it to take effect.
		/// </summary>
		private void RecentWorkingDirectoryItem_Click(object sender, EventArgs e)
		{
			string path = (string)((MenuItem)sender).Tag;
			if (Directory.Exists(path))
			{
				Set_Working_Directory(path);
				MessageBox.Show("You must restart the application for the changes to take effect.", "Notice");
			}
			else
			{
				MessageBox.Show("Directory Not Found", "Error");
			}
		}

		/// <summary>
		/// For an emitter file, cut and copy are off and paste needs a copied renderable. For
		/// groups, spawners, buffers and plug-ins, cut and copy are on and paste needs any copied
		/// item. Other types leave the items as they were last set.
		/// </summary>
		private unsafe void EditMenu_Popup(object sender, EventArgs e)
		{
			switch (SelectedWrapper.GetType())
			{
			case PEDataWrapperType.EMITTER_FILE:
				CutMenuItem.Enabled = false;
				CopyMenuItem.Enabled = false;
				PasteMenuItem.Enabled = CopiedRenderable != null;
				break;
			case PEDataWrapperType.GROUP:
			case PEDataWrapperType.SPAWNER:
			case PEDataWrapperType.BUFFER:
			case PEDataWrapperType.PLUGIN:
				CutMenuItem.Enabled = true;
				CopyMenuItem.Enabled = true;
				PasteMenuItem.Enabled = CopiedRenderable != null || CopiedSpawner != null || CopiedBuffer != null || CopiedPlugin != null;
				break;
			}
		}

		/// <summary>
		/// Dispatches on the selected wrapper's type; any type other than spawner, group, buffer or
		/// plug-in does nothing.
		/// </summary>
		private void CutMenuItem_Click(object sender, EventArgs e)
		{
			PEDataWrapperClass selectedWrapper = SelectedWrapper;
			if (selectedWrapper.GetType() == PEDataWrapperType.SPAWNER)
			{
				Cut_Spawner(null, null);
			}
			else
			{
				if (selectedWrapper.GetType() == PEDataWrapperType.GROUP)
				{
					Cut_Renderable(null, null);
				}
				else
				{
					if (selectedWrapper.GetType() == PEDataWrapperType.BUFFER)
					{
						Cut_Buffer(null, null);
					}
					else
					{
						if (selectedWrapper.GetType() == PEDataWrapperType.PLUGIN)
						{
							Cut_Plugin(null, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Spawner, buffer, buffer name and group each have their own copy; every other type falls
		/// through to Copy_Plugin.
		/// </summary>
		private void CopyMenuItem_Click(object sender, EventArgs e)
		{
			PEDataWrapperClass selectedWrapper = SelectedWrapper;
			if (selectedWrapper.GetType() == PEDataWrapperType.SPAWNER)
			{
				Copy_Spawner(null, null);
				return;
			}
			if (selectedWrapper.GetType() == PEDataWrapperType.BUFFER)
			{
				Copy_Buffer(null, null);
				return;
			}
			if (selectedWrapper.GetType() == PEDataWrapperType.BUFFER_NAME)
			{
				CopyBufferNameMenuItem_Click(null, null);
			}
			else if (selectedWrapper.GetType() == PEDataWrapperType.GROUP)
			{
				Copy_Renderable(null, null);
			}
			else
			{
				Copy_Plugin(null, null);
			}
		}

		/// <summary>
		/// Each non-null clipboard slot is pasted, in the order renderable, spawner, buffer,
		/// plug-in, so several pastes can run from one click.
		/// </summary>
		private unsafe void PasteMenuItem_Click(object sender, EventArgs e)
		{
			if (CopiedRenderable != null)
			{
				Paste_Renderable(null, null);
			}
			if (CopiedSpawner != null)
			{
				Paste_Spawner(null, null);
			}
			if (CopiedBuffer != null)
			{
				Paste_Buffer(null, null);
			}
			if (CopiedPlugin != null)
			{
				Paste_Plugin(null, null);
			}
		}

		/// <summary>
		/// Both items start disabled and are enabled from the type of the node selected in
		/// SelectedTreeView: emitter files allow adding, groups and spawners allow adding and
		/// deleting.
		/// </summary>
		private void ParticleGroupMenu_Popup(object sender, EventArgs e)
		{
			AddParticleGroupMenuItem.Enabled = false;
			DeleteParticleGroupMenuItem.Enabled = false;
			if (SelectedTreeView != null && SelectedTreeView.SelectedNode != null)
			{
				switch (PEDataUIMapper.Get().GetData(SelectedTreeView.SelectedNode).GetType())
				{
				case PEDataWrapperType.EMITTER_FILE:
					AddParticleGroupMenuItem.Enabled = true;
					break;
				case PEDataWrapperType.GROUP:
				case PEDataWrapperType.SPAWNER:
					AddParticleGroupMenuItem.Enabled = true;
					DeleteParticleGroupMenuItem.Enabled = true;
					break;
				}
			}
		}

		private void AddParticleGroupMenuItem_Click(object sender, EventArgs e)
		{
			AddParticleGroupMenuItem_Common();
		}

		/// <summary>
		/// Needs a selected node in SpawnerTreeView. The emitter is marked Modified before the
		/// dialog, so cancelling still leaves it marked. The new group's node goes under the
		/// emitter's node and is selected, then the spawner dialog is chained so a fresh group is
		/// offered a first spawner and, through that, a first buffer.
		/// </summary>
		private unsafe void AddParticleGroupMenuItem_Common()
		{
			if (SpawnerTreeView.SelectedNode != null)
			{
				SelectedPrivateEmitter.Modified = true;
				NewParticleGroupDialog newParticleGroupDialog = new NewParticleGroupDialog();
				newParticleGroupDialog.Name = "Particle Group";
				if (newParticleGroupDialog.ShowDialog(this) == DialogResult.OK)
				{
					sbyte* name = Module1.ConvertStringToSbyte(newParticleGroupDialog.Name);
					alPGParticleGroup* group = Make_Default_Group(name);
					PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)SelectedPrivateEmitter.AddRenderable((alPGPRenderable*)group);
					TreeNode treeNode = Make_Particle_Group_Tree_Node(group_wrapper);
					PEDataUIMapper.Get().GetTreeNode(SelectedPrivateEmitter).Nodes.Add(treeNode);
					SpawnerTreeView.SelectedNode = treeNode;
					AddParticleSpawnerMenuItem_Common();
					Stop_Animation();
					Start_Animation();
				}
			}
		}

		private void DeleteParticleGroupMenuItem_Click(object sender, EventArgs e)
		{
			DeleteRenderableMenuItem_Common();
		}

		/// <summary>
		/// A null wrapper is ignored. Any answer other than No deletes. The renderable is removed
		/// from the emitter, its node mapping is dropped before the node leaves the tree, and the
		/// selection fields are cleared if they pointed at it.
		/// </summary>
		private void DeleteRenderableMenuItem_Common(PERenderableWrapperClass renderable_wrapper)
		{
			if (renderable_wrapper != null)
			{
				SelectedPrivateEmitter.Modified = true;
				Focus();
				if (MessageBox.Show(string.Format("Delete renderable '{0}'?", renderable_wrapper.GetName()), "Delete Renderable?", MessageBoxButtons.YesNo) != DialogResult.No)
				{
					SelectedPrivateEmitter.RemoveRenderable(renderable_wrapper);
					TreeNode treeNode = PEDataUIMapper.Get().GetTreeNode(renderable_wrapper);
					PEDataUIMapper.Get().RemoveMapping(treeNode);
					treeNode.Remove();
					if (SelectedWrapper == renderable_wrapper)
					{
						SelectedWrapper = null;
						SelectedPrivateRenderable = null;
					}
					Stop_Animation();
					Start_Animation();
				}
			}
		}

		/// <summary>
		/// Deletes whatever SelectedPrivateRenderable currently holds, which may be null and then
		/// does nothing.
		/// </summary>
		private void DeleteRenderableMenuItem_Common()
		{
			DeleteRenderableMenuItem_Common(SelectedPrivateRenderable);
		}

		private void AddModelPopupMenuItem_Click(object sender, EventArgs e)
		{
			AddModelMenuItem_Common();
		}

		/// <summary>
		/// All four items start disabled. Groups allow adding spawners and buffers, spawners allow
		/// adding or deleting spawners, and buffers allow adding or deleting buffers.
		/// </summary>
		private void SpawnerMenu_Popup(object sender, EventArgs e)
		{
			AddParticleSpawnerMenuItem.Enabled = false;
			DeleteParticleSpawnerMenuItem.Enabled = false;
			AddParticleBufferMenuItem.Enabled = false;
			DeleteParticleBufferMenuItem.Enabled = false;
			if (SelectedTreeView != null && SelectedTreeView.SelectedNode != null)
			{
				switch (PEDataUIMapper.Get().GetData(SelectedTreeView.SelectedNode).GetType())
				{
				case PEDataWrapperType.GROUP:
					AddParticleSpawnerMenuItem.Enabled = true;
					AddParticleBufferMenuItem.Enabled = true;
					break;
				case PEDataWrapperType.SPAWNER:
					AddParticleSpawnerMenuItem.Enabled = true;
					DeleteParticleSpawnerMenuItem.Enabled = true;
					break;
				case PEDataWrapperType.BUFFER:
					AddParticleBufferMenuItem.Enabled = true;
					DeleteParticleBufferMenuItem.Enabled = true;
					break;
				}
			}
		}

		private void AddParticleSpawnerMenuItem_Click(object sender, EventArgs e)
		{
			AddParticleSpawnerMenuItem_Common();
		}

		/// <summary>
		/// Returns the new spawner wrapper, or null when the selected private renderable is not a
		/// group or the dialog is cancelled. The native name string is freed with FreeObject as
		/// soon as Make_Default_Spawner has used it. The new spawner is passed to the buffer dialog
		/// so any buffer created there is linked to it.
		/// </summary>
		private unsafe PESpawnerWrapperClass AddParticleSpawnerMenuItem_Common()
		{
			if (SelectedPrivateRenderable.GetType() == PEDataWrapperType.GROUP)
			{
				PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)SelectedPrivateRenderable;
				SelectedPrivateEmitter.Modified = true;
				NewParticleDialog newParticleDialog = new NewParticleDialog();
				newParticleDialog.Name = "Spawner";
				if (newParticleDialog.ShowDialog(this) == DialogResult.OK)
				{
					sbyte* particleName = Module1.ConvertStringToSbyte(newParticleDialog.Name);
					alPGParticleSpawner* value = Make_Default_Spawner(particleName);
					Module1.FreeObject(particleName);
					PESpawnerWrapperClass spawner_wrapper = group_wrapper.AddSpawner(value);
					TreeNode treeNode = Make_Spawner_Tree_Node(spawner_wrapper);
					PEDataUIMapper.Get().GetTreeNode(SelectedPrivateRenderable).Nodes.Add(treeNode);
					treeNode.ExpandAll();
					SpawnerTreeView.SelectedNode = treeNode;
					AddParticleBufferMenuItem_Common(spawner_wrapper);
					Stop_Animation();
					Start_Animation();
					return spawner_wrapper;
				}
			}
			return null;
		}

		private void DeleteParticleSpawnerMenuItem_Click(object sender, EventArgs e)
		{
			DeleteParticleSpawnerMenuItem_Common();
		}

		/// <summary>
		/// The target spawner is resolved from the selection with Get_Best_Child_Or_Parent_Of_Type,
		/// so it works when a related node is selected. It is removed from its parent group, its
		/// node and mapping are dropped, and SelectedWrapper and SelectedPrivateSpawner are cleared
		/// if they held it.
		/// </summary>
		private void DeleteParticleSpawnerMenuItem_Common()
		{
			PEDataWrapperClass data_wrapper = SelectedWrapper.Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType.SPAWNER);
			if (data_wrapper != null)
			{
				SelectedPrivateEmitter.Modified = true;
				Focus();
				if (MessageBox.Show(string.Format("Delete particle spawner '{0}'?", data_wrapper.GetName()), "Delete Spawner?", MessageBoxButtons.YesNo) != DialogResult.No)
				{
					PESpawnerWrapperClass spawner_wrapper = (PESpawnerWrapperClass)data_wrapper;
					spawner_wrapper.GetParentGroup().RemoveSpawner(spawner_wrapper);
					TreeNode treeNode = PEDataUIMapper.Get().GetTreeNode(spawner_wrapper);
					treeNode.Remove();
					PEDataUIMapper.Get().RemoveMapping(treeNode);
					if (SelectedWrapper == spawner_wrapper)
					{
						SelectedWrapper = null;
						SelectedPrivateSpawner = null;
					}
					Stop_Animation();
					Start_Animation();
				}
			}
		}

		private void AddParticleBufferMenuItem_Click(object sender, EventArgs e)
		{
			AddParticleBufferMenuItem_Common(null);
		}

		/// <summary>
		/// Uses SelectedRenderable and returns the new buffer wrapper, or null when it is not a
		/// group or the dialog is cancelled. When a spawner is passed, the buffer is assigned to it
		/// immediately. Afterwards every spawner's buffer reference is recomputed.
		/// </summary>
		private unsafe PEBufferWrapperClass AddParticleBufferMenuItem_Common(PESpawnerWrapperClass spawner_wrapper_to_associate_with)
		{
			if (SelectedRenderable.GetType() == PEDataWrapperType.GROUP)
			{
				PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)SelectedRenderable;
				group_wrapper.GetOwningEmitter().Modified = true;
				NewParticleDialog newParticleDialog = new NewParticleDialog();
				newParticleDialog.Name = "Buffer";
				if (newParticleDialog.ShowDialog(this) == DialogResult.OK)
				{
					sbyte* particleName = Module1.ConvertStringToSbyte(newParticleDialog.Name);
					alPGParticleBuffer* buffer = Make_Default_Buffer(particleName);
					Module1.FreeObject(particleName);
					PEBufferWrapperClass buffer_wrapper = group_wrapper.AddBuffer(buffer);
					if (spawner_wrapper_to_associate_with != null)
					{
						spawner_wrapper_to_associate_with.SetBufferAndUpdateTreeNode(buffer_wrapper);
					}
					byte* group_bytes = (byte*)group_wrapper.GetGroup();
					// When bit mask 8 of byte 581 in the native group's memory is set, the buffer
					// goes to the public tree, PublicNodeCache and the mapper's public-buffer
					// registry under its name; otherwise it goes only to the private tree.
					if ((group_bytes[581] & 8) != 0)
					{
						TreeNode treeNode = Make_Buffer_Tree_Node(buffer_wrapper);
						PublicNodeCache.Add(treeNode);
						PublicBufferTreeView.Nodes.Add(treeNode);
						PublicBufferTreeView.SelectedNode = treeNode;
						PEDataUIMapper.Get().AddPublicBuffer(buffer_wrapper.GetName(), buffer_wrapper);
					}
					else
					{
						TreeNode treeNode2 = Make_Buffer_Tree_Node(buffer_wrapper);
						PrivateBufferTreeView.Nodes.Add(treeNode2);
						PrivateBufferTreeView.SelectedNode = treeNode2;
					}
					Update_Buffer_References();
					Stop_Animation();
					Start_Animation();
					return buffer_wrapper;
				}
			}
			return null;
		}

		/// <summary>
		/// For every emitter in EmitterList, each spawner of each group renderable is re-pointed at
		/// the result of its own FindBuffer, refreshing its tree node. Emitters with no renderables
		/// and groups with no spawners are skipped by the count checks before each loop.
		/// </summary>
		private void Update_Buffer_References()
		{
			IEnumerator<PEEmitterWrapperClass> enumerator = EmitterList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PEEmitterWrapperClass current = enumerator.Current;
				int renderable_index = 0;
				if (0 >= current.GetRenderableCount())
				{
					continue;
				}
				while (true)
				{
					PERenderableWrapperClass renderable = current.GetRenderable(renderable_index);
					if (renderable.GetType() == PEDataWrapperType.GROUP)
					{
						PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)renderable;
						int spawner_index = 0;
						if (0 < group_wrapper.GetSpawnerCount())
						{
							while (true)
							{
								PESpawnerWrapperClass spawner = group_wrapper.GetSpawner(spawner_index);
								spawner.SetBufferAndUpdateTreeNode(spawner.FindBuffer());
								spawner_index = spawner_index + 1;
								if (spawner_index >= group_wrapper.GetSpawnerCount())
								{
									break;
								}
							}
						}
					}
					renderable_index = renderable_index + 1;
					if (renderable_index >= current.GetRenderableCount())
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Removes the buffer from its parent group and its node from the tree. Public buffers are
		/// also taken out of PublicNodeCache and the mapper's public registry, looked up by their
		/// current name. The node mapping is removed last.
		/// </summary>
		public void RemoveAndCleanup(PEBufferWrapperClass buffer_wrapper)
		{
			buffer_wrapper.GetParentGroup().RemoveBuffer(buffer_wrapper);
			TreeNode treeNode = PEDataUIMapper.Get().GetTreeNode(buffer_wrapper);
			treeNode.Remove();
			if (buffer_wrapper.IsPublic())
			{
				PublicNodeCache.Remove(treeNode);
				PEDataUIMapper.Get().RemovePublicBuffer(buffer_wrapper.GetName());
			}
			PEDataUIMapper.Get().RemoveMapping(treeNode);
		}

		private void DeleteParticleBufferMenuItem_Click(object sender, EventArgs e)
		{
			DeleteParticleBufferMenuItem_Common();
		}

		/// <summary>
		/// The target buffer is resolved from the selection like the spawner delete. Public buffers
		/// are removed through PublicBufferSettings.Remove_Public_Buffer and private ones through
		/// RemoveAndCleanup. Spawner references are then recomputed so any spawner that used the
		/// deleted buffer picks up what FindBuffer now returns.
		/// </summary>
		private void DeleteParticleBufferMenuItem_Common()
		{
			PEDataWrapperClass data_wrapper = SelectedWrapper.Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType.BUFFER);
			if (data_wrapper != null)
			{
				data_wrapper.GetOwningEmitter().Modified = true;
				Focus();
				if (MessageBox.Show(string.Format("Delete particle buffer '{0}'?", data_wrapper.GetName()), "Delete Buffer?", MessageBoxButtons.YesNo) != DialogResult.No)
				{
					PEBufferWrapperClass buffer_wrapper = (PEBufferWrapperClass)data_wrapper;
					if (buffer_wrapper.IsPublic())
					{
						PublicBufferSettings.Remove_Public_Buffer(buffer_wrapper);
					}
					else
					{
						RemoveAndCleanup(buffer_wrapper);
					}
					if (SelectedWrapper == buffer_wrapper)
					{
						SelectedWrapper = null;
					}
					Update_Buffer_References();
					Stop_Animation();
					Start_Animation();
				}
			}
		}

		/// <summary>
		/// All items start disabled. Spawners allow adding a spawner plug-in; buffers allow
		/// stompers, visualizers, modifiers and a transformer; plug-ins allow delete and moving up
		/// or down.
		/// </summary>
		private void PlugInMenu_Popup(object sender, EventArgs e)
		{
			AddSpawnerMenuItem.Enabled = false;
			AddStomperMenuItem.Enabled = false;
			AddVisualizerMenuItem.Enabled = false;
			AddModifierPlugIn.Enabled = false;
			DeletePlugInMenuItem.Enabled = false;
			MoveModifierUpMenuItem.Enabled = false;
			MoveModifierDownMenuItem.Enabled = false;
			SetTransformerMenuItem.Enabled = false;
			if (SelectedTreeView != null && SelectedTreeView.SelectedNode != null)
			{
				switch (PEDataUIMapper.Get().GetData(SelectedTreeView.SelectedNode).GetType())
				{
				case PEDataWrapperType.SPAWNER:
					AddSpawnerMenuItem.Enabled = true;
					break;
				case PEDataWrapperType.BUFFER:
					AddStomperMenuItem.Enabled = true;
					AddVisualizerMenuItem.Enabled = true;
					AddModifierPlugIn.Enabled = true;
					SetTransformerMenuItem.Enabled = true;
					break;
				case PEDataWrapperType.PLUGIN:
					DeletePlugInMenuItem.Enabled = true;
					MoveModifierUpMenuItem.Enabled = true;
					MoveModifierDownMenuItem.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Every add handler uses Call_Add_Plug_In_Dialog on the selected wrapper with the PARTICLE
		/// category, differing only in plug-in type.
		/// </summary>
		private void AddSpawnerMenuItem_Click(object sender, EventArgs e)
		{
			Call_Add_Plug_In_Dialog(SelectedWrapper, alPGPPlugin.PluginType.SPAWNER, alPGPPlugin.Category.PARTICLE);
		}

		private void AddStomperMenuItem_Click(object sender, EventArgs e)
		{
			Call_Add_Plug_In_Dialog(SelectedWrapper, alPGPPlugin.PluginType.STOMPER, alPGPPlugin.Category.PARTICLE);
		}

		private void AddVisualizerMenuItem_Click(object sender, EventArgs e)
		{
			Call_Add_Plug_In_Dialog(SelectedWrapper, alPGPPlugin.PluginType.VISUALIZER, alPGPPlugin.Category.PARTICLE);
		}

		private void AddModifierPlugIn_Click(object sender, EventArgs e)
		{
			Call_Add_Plug_In_Dialog(SelectedWrapper, alPGPPlugin.PluginType.MODIFIER, alPGPPlugin.Category.PARTICLE);
		}

		private void MoveModifierUpMenuItem_Click(object sender, EventArgs e)
		{
			MoveModifierUpMenuItem_Common();
		}

		private void MoveModifierDownMenuItem_Click(object sender, EventArgs e)
		{
			MoveModifierDownMenuItem_Common();
		}

		private void DeletePlugInMenuItem_Click(object sender, EventArgs e)
		{
			DeletePlugInMenuItem_Common();
		}

		/// <summary>
		/// A null selection is ignored; otherwise the selected wrapper is cast to a plug-in wrapper
		/// and the deletion is handed to Particle_Modifier_Deleted.
		/// </summary>
		private void DeletePlugInMenuItem_Common()
		{
			PEDataWrapperClass selectedWrapper = SelectedWrapper;
			if (selectedWrapper != null)
			{
				PEPluginWrapperClass particle_mod_wrapper_to_delete = (PEPluginWrapperClass)selectedWrapper;
				Particle_Modifier_Deleted(particle_mod_wrapper_to_delete);
			}
		}

		/// <summary>
		/// Setting the transformer uses the same add dialog with the TRANSFORMER type.
		/// </summary>
		private void SetTransformerMenuItem_Click(object sender, EventArgs e)
		{
			Call_Add_Plug_In_Dialog(SelectedWrapper, alPGPPlugin.PluginType.TRANSFORMER, alPGPPlugin.Category.PARTICLE);
		}
	}
}
