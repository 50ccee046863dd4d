namespace ParticleEditor
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		private void Create_Graph_Window()
		{
			PlugInGraphWindow plugInGraphWindow = new PlugInGraphWindow(this, Form1.LaunchDirectory, this.TreeViewImageList, this.PEUtil, this.Preferences, this.Config);
			this.GraphWindow = plugInGraphWindow;
			ParticleEditorPreferencesClass preferences = this.Preferences;
			if (preferences.WindowLocationsSet)
			{
				plugInGraphWindow.Location = preferences.GraphWindowLocation;
				this.GraphWindow.Size = this.Preferences.GraphWindowSize;
			}
			this.AddOwnedForm(this.GraphWindow);
			this.GraphWindow.KeyPreview = true;
			this.GraphWindow.KeyDown += new global::System.Windows.Forms.KeyEventHandler(OwnedWindow_KeyDown);
			this.GraphWindow.Show();
		}

		private void Destroy_Graph_Window()
		{
			PlugInGraphWindow graphWindow = this.GraphWindow;
			if (graphWindow != null)
			{
				global::System.Drawing.Point location = graphWindow.Location;
				this.Preferences.GraphWindowLocation = location;
				global::System.Drawing.Size size = this.GraphWindow.Size;
				this.Preferences.GraphWindowSize = size;
				this.RemoveOwnedForm(this.GraphWindow);
				this.GraphWindow.Close();
				global::System.IDisposable disposable = this.GraphWindow;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.GraphWindow = null;
			}
		}

		private void Create_Plug_In_Window()
		{
			PlugInParameterWindow plugInParameterWindow = new PlugInParameterWindow(this, this.GraphWindow, Form1.LaunchDirectory, this.PEUtil, this.Preferences, this.Config);
			this.PlugInWindow = plugInParameterWindow;
			ParticleEditorPreferencesClass preferences = this.Preferences;
			if (preferences.WindowLocationsSet)
			{
				plugInParameterWindow.Location = preferences.PlugInWindowLocation;
				this.PlugInWindow.Size = this.Preferences.PlugInWindowSize;
			}
			this.AddOwnedForm(this.PlugInWindow);
			this.PlugInWindow.KeyPreview = true;
			this.PlugInWindow.KeyDown += new global::System.Windows.Forms.KeyEventHandler(OwnedWindow_KeyDown);
			this.PlugInWindow.Show();
			this.PlugInWindow.Activate();
		}

		private void Destroy_Plug_In_Window()
		{
			PlugInParameterWindow plugInWindow = this.PlugInWindow;
			if (plugInWindow != null)
			{
				global::System.Drawing.Point location = plugInWindow.Location;
				this.Preferences.PlugInWindowLocation = location;
				global::System.Drawing.Size size = this.PlugInWindow.Size;
				this.Preferences.PlugInWindowSize = size;
				this.RemoveOwnedForm(this.PlugInWindow);
				this.PlugInWindow.Close();
				global::System.IDisposable disposable = this.PlugInWindow;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.PlugInWindow = null;
			}
		}

		private void Destroy_Simulation_Window()
		{
			SimulationWindow simulationWindow = this.SimulationControlWindow;
			if (simulationWindow != null)
			{
				global::System.Drawing.Point location = simulationWindow.Location;
				this.Preferences.SimulationWindowLocation = location;
				this.SimulationControlWindow.PlayButtonClicked -= new global::System.EventHandler(Simulation_Play_Button_Clicked);
				this.SimulationControlWindow.StopButtonClicked -= new global::System.EventHandler(Simulation_Stop_Button_Clicked);
				this.SimulationControlWindow.PauseButtonClicked -= new global::System.EventHandler(Simulation_Pause_Button_Clicked);
				this.SimulationControlWindow.SingleStepButtonClicked -= new global::System.EventHandler(Simulation_Single_Step_Button_Clicked);
				this.SimulationControlWindow.RestartParametersChanged -= new global::System.EventHandler(Restart_Parameters_Changed);
				this.SimulationControlWindow.RemoveEmitterParametersChanged -= new global::System.EventHandler(Remove_Emitter_Parameters_Changed);
				this.SimulationControlWindow.MotionSimulationParametersChanged -= new global::System.EventHandler(Motion_Simulation_Parameters_Changed);
				this.SimulationControlWindow.HideEmitterParametersChanged -= new global::System.EventHandler(Hide_Emitter_Parameters_Changed);
				this.SimulationControlWindow.HideEmitterPulse -= new global::System.EventHandler(Hide_Emitter_Pulse);
				this.SimulationControlWindow.CodeSpawn -= new global::System.EventHandler(Code_Spawn);
				this.SimulationControlWindow.DynamicSettingsChanged -= new global::System.EventHandler(Dynamic_Settings_Changed);
				this.SimulationControlWindow.GlobalLODChanged -= new global::System.EventHandler(Global_LOD_Changed);
				this.SimulationControlWindow.AlternateIndexChanged -= new global::System.EventHandler(Alternate_Index_Changed);
				this.SimulationControlWindow.ProjectileSettingsChanged -= new global::System.EventHandler(Projectile_Settings_Changed);
				this.SimulationControlWindow.SleepSimulationSettingsChanged -= new global::System.EventHandler(Sleep_Simulation_Settings_Changed);
				this.SimulationControlWindow.WindChanged -= new global::System.EventHandler(Wind_Settings_Changed);
				this.SimulationControlWindow.KeyDown -= new global::System.Windows.Forms.KeyEventHandler(OwnedWindow_KeyDown);
				this.RemoveOwnedForm(this.SimulationControlWindow);
				this.SimulationControlWindow.Close();
				global::System.IDisposable disposable = this.SimulationControlWindow;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.SimulationControlWindow = null;
			}
		}

		private unsafe global::System.Collections.ArrayList Create_List_Of_Plugins()
		{
			global::System.Collections.ArrayList arrayList = new global::System.Collections.ArrayList();
			for (int plugin = 0; plugin < 137; plugin++)
			{
				arrayList.Add(new PEPluginWrapperClass(global::Module1.GetPluginByType((alPGPPlugin.Plugin)plugin), null));
			}
			return arrayList;
		}

		private global::System.Drawing.Color MakeColor(float r, float g, float b, float a)
		{
			return global::System.Drawing.Color.FromArgb((int)((double)a * 255.0), (int)((double)r * 255.0), (int)((double)g * 255.0), (int)((double)b * 255.0));
		}

		private unsafe Vector3* MakeColorVector3(Vector3* a, int r, int g, int b)
		{
			*(float*)a = (float)((double)r / 255.0);
			*(float*)((nint)a + 4) = (float)((double)g / 255.0);
			*(float*)((nint)a + 8) = (float)((double)b / 255.0);
			return a;
		}

		private void Make_Public_Buffer_Wrapper_Display()
		{
			PEDataUIMapper.Get().RemoveMapping(this.PublicNodeCache);
			this.PublicBufferTreeView.Nodes.Clear();
			this.PublicNodeCache.Clear();
			string text = this.PublicFilterBox.Text;
			global::System.Collections.Generic.List<PEEmitterWrapperClass> list = this.PublicBufferSettings.Get_Public_Emitters();
			int i = 0;
			if (0 < list.Count)
			{
				do
				{
					PEEmitterWrapperClass peemitterWrapperClass = list[i];
					int j = 0;
					if (0 < peemitterWrapperClass.GetRenderableCount())
					{
						do
						{
							PERenderableWrapperClass renderable = peemitterWrapperClass.GetRenderable(j);
							if (renderable.GetType() == PEDataWrapperType.GROUP)
							{
								PEGroupWrapperClass peGroupWrapperClass = (PEGroupWrapperClass)renderable;
								int k = 0;
								if (0 < peGroupWrapperClass.GetBufferCount())
								{
									do
									{
										PEBufferWrapperClass buffer = peGroupWrapperClass.GetBuffer(k);
										global::System.Windows.Forms.TreeNode treeNode = this.Make_Buffer_Tree_Node(buffer);
										if (global::System.String.IsNullOrWhiteSpace(text) || treeNode.Text.ToUpperInvariant().Contains(text.ToUpperInvariant()))
						{
							this.PublicBufferTreeView.Nodes.Add(treeNode);
						}
									this.PublicNodeCache.Add(treeNode);
									treeNode.Collapse();
										k++;
									}
									while (k < peGroupWrapperClass.GetBufferCount());
								}
							}
							j++;
						}
						while (j < peemitterWrapperClass.GetRenderableCount());
					}
					i++;
				}
				while (i < list.Count);
			}
		}

		private unsafe void Add_Public_Copy(alPGParticleBuffer* to_copy, PEDataWrapperClass before_wrapper)
		{
			PEEmitterWrapperClass peemitterWrapperClass = this.Make_Public_Copy(to_copy);
			if (peemitterWrapperClass != null)
			{
				PEEmitterWrapperClass owningEmitter = null;
				if (before_wrapper != null)
				{
					owningEmitter = before_wrapper.GetOwningEmitter();
				}
				if (this.PublicBufferSettings.Add_Public_Emitter(peemitterWrapperClass, owningEmitter, true))
				{
					PEBufferWrapperClass peBufferWrapperClass = (PEBufferWrapperClass)peemitterWrapperClass.Get_First_Child_Of_Type(PEDataWrapperType.BUFFER);
					global::System.Windows.Forms.TreeNode treeNode = this.Make_Buffer_Tree_Node(peBufferWrapperClass);
					PEDataUIMapper.Get().MapDataToUI(peBufferWrapperClass, treeNode);
					global::System.Windows.Forms.TreeNode treeNode2 = null;
					if (before_wrapper != null)
					{
						treeNode2 = PEDataUIMapper.Get().GetTreeNode(before_wrapper);
					}
					if (treeNode2 != null)
					{
						this.PublicNodeCache.Insert(this.PublicNodeCache.IndexOf(treeNode2), treeNode);
						this.PublicBufferTreeView.Nodes.Insert(this.PublicBufferTreeView.Nodes.IndexOf(treeNode2), treeNode);
					}
					else
					{
						this.PublicNodeCache.Add(treeNode);
						this.PublicBufferTreeView.Nodes.Add(treeNode);
					}
					this.Update_Buffer_References();
					this.PublicBufferTreeView.SelectedNode = treeNode;
				}
			}
		}

		private global::System.Windows.Forms.TreeNode Make_Emitter_File_Tree_Node(PEEmitterWrapperClass emitter_file)
		{
			global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode(emitter_file.Name);
			PEDataUIMapper.Get().MapDataToUI(emitter_file, treeNode);
			if (emitter_file.ReadOnly)
			{
				treeNode.ImageIndex = 2;
				treeNode.SelectedImageIndex = 2;
			}
			else
			{
				treeNode.ImageIndex = 3;
				treeNode.SelectedImageIndex = 3;
			}
			treeNode.Checked = true;
			return treeNode;
		}

		private unsafe global::System.Windows.Forms.TreeNode Make_Spawner_Tree_Node(PESpawnerWrapperClass spawner_wrapper)
		{
			global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode(new string(global::Module1.GetSpawnerName(spawner_wrapper.GetSpawner())));
			treeNode.ImageIndex = 6;
			treeNode.SelectedImageIndex = 6;
			alPGParticleSpawner* ptr = spawner_wrapper.GetSpawner();
			int num;
			if (0 != *((byte*)ptr + 37) || 0 != *((byte*)ptr + 38) || 0 != *((byte*)ptr + 39))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			bool flag = 0 == num;
			treeNode.Checked = flag;
			PEDataUIMapper.Get().MapDataToUI(spawner_wrapper, treeNode);
			string name = new string(global::Module1.GetSpawnerBufferName(spawner_wrapper.GetSpawner()));
			if (global::System.String.IsNullOrEmpty(name))
			{
				name = "UNASSIGNED";
			}
			global::System.Windows.Forms.TreeNode treeNode2 = new global::System.Windows.Forms.TreeNode(name);
			PEDataUIMapper.Get().MapDataToUI(spawner_wrapper.GetBufferNameWrapper(), treeNode2);
			spawner_wrapper.GetBufferNameWrapper().UpdateTreeNode();
			treeNode2.Checked = treeNode.Checked;
			treeNode.Nodes.Add(treeNode2);
			return treeNode;
		}

		private unsafe global::System.Windows.Forms.TreeNode Make_Buffer_Tree_Node(PEBufferWrapperClass buffer_wrapper)
		{
			global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode(new string(global::Module1.GetBufferName(buffer_wrapper.GetBuffer())));
			if (buffer_wrapper.IsPublic())
			{
				if (buffer_wrapper.GetOwningEmitter().ReadOnly)
				{
					treeNode.ImageIndex = 9;
					treeNode.SelectedImageIndex = 9;
				}
				else
				{
					treeNode.ImageIndex = 10;
					treeNode.SelectedImageIndex = 10;
				}
			}
			else
			{
				treeNode.ImageIndex = 8;
				treeNode.SelectedImageIndex = 8;
			}
			PEDataUIMapper.Get().MapDataToUI(buffer_wrapper, treeNode);
			this.Make_Plugin_Nodes(buffer_wrapper, null);
			return treeNode;
		}

		private void FileMenu_Popup(object sender, global::System.EventArgs e)
		{
			bool flag;
			if (0 < this.EmitterList.Count && this.SelectedWrapper != null)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			bool flag2 = flag;
			this.SaveMenuItem.Enabled = flag2;
			this.SaveAsMenuItem.Enabled = flag2;
			this.CloseMenuItem.Enabled = flag2;
		}

		private void NewMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.AddEmitterMenuItem_Common();
		}

		private void AddEmitterMenuItem_Common()
		{
			string text;
			bool nameInUse;
			do
			{
				text = string.Format("Emitter{0}", this.UniqueEmitterNameIndex++);
				nameInUse = false;
				for (int i = 0; i < this.EmitterList.Count; i++)
				{
					if (string.Compare(text, this.EmitterList[i].Name) == 0)
					{
						nameInUse = true;
						break;
					}
				}
			}
			while (nameInUse);
			NewEmitterDialog newEmitterDialog = new NewEmitterDialog();
			newEmitterDialog.EmitterName = text;
			if (newEmitterDialog.ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)
			{
				PEEmitterWrapperClass peemitterWrapperClass = new PEEmitterWrapperClass();
				peemitterWrapperClass.Name = newEmitterDialog.EmitterName;
				this.EmitterList.Add(peemitterWrapperClass);
				global::System.Windows.Forms.TreeNode treeNode = this.Make_Emitter_File_Tree_Node(peemitterWrapperClass);
				this.SpawnerTreeView.Nodes.Add(treeNode);
				this.SpawnerTreeView.SelectedNode = treeNode;
				this.AddParticleGroupMenuItem_Common();
				this.Stop_Animation();
				this.Start_Animation();
			}
		}

		private void OpenMenuItem_Click(object sender, global::System.EventArgs e)
		{
			global::System.GC.Collect();
			string currentDirectory = global::System.IO.Directory.GetCurrentDirectory();
			global::System.Windows.Forms.OpenFileDialog openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
			openFileDialog.DefaultExt = "alo";
			openFileDialog.Filter = "alo files(*.alo)|*.alo";
			openFileDialog.Multiselect = true;
			openFileDialog.InitialDirectory = this.Preferences.Get_Most_Recent_File_Path();
			this.AutoSaveTimer.Enabled = false;
			if (openFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
			{
				global::System.IO.Directory.SetCurrentDirectory(currentDirectory);
				string[] fileNames = openFileDialog.FileNames;
				int i = 0;
				if (0 < fileNames.Length)
				{
					do
					{
						this.Open_File(fileNames[i]);
						i++;
					}
					while (i < fileNames.Length);
				}
			}
			this.AutoSaveTimer.Enabled = true;
			global::System.IO.Directory.SetCurrentDirectory(currentDirectory);
		}
	}
}
