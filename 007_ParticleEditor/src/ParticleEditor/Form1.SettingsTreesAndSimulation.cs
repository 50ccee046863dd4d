/*
 * Connects the editor's menus, tree views, simulation control window, timers and render panel to
 * the native shell held in AlamoShell, forwarding each setting through a PE5_C_Wrapper call. Most
 * view-menu handlers flip their item's Checked flag, send the new value to the shell, mirror it
 * into Preferences and invalidate RenderPanel so the next Paint picks it up. Selection in the
 * spawner, private-buffer and public-buffer trees is kept to one tree at a time by clearing the
 * others while LockEvents makes the nested AfterSelect calls return at once. PlayState gates
 * painting, mouse input and stats, and Stop_Animation resets the shell and returns it to INIT. The
 * stats and autosave ticks skip their work while any of InRenderTick, InStatsTick or
 * InAutoSaveTick is set.
 */
using System;

using System.IO;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;

using Soldalio.Asset;

using ZedGraph;

namespace ParticleEditor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
            /// <summary>
            /// Opens RenderTimerDialog preloaded with the live RenderTimer interval. On OK the new
            /// value goes both to the running timer and to Preferences, so it takes effect now and
            /// persists. Cancel leaves both untouched.
            /// </summary>
            private void RenderTimerMilisecondsMenuItem_Click(object sender, EventArgs e)
            {
                RenderTimerDialog dialog = new RenderTimerDialog();
                dialog.Milliseconds = RenderTimer.Interval;

                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    RenderTimer.Interval = dialog.Milliseconds;
                    Preferences.RenderTimerMiliseconds = dialog.Milliseconds;
                }
            }

            /// <summary>
            /// Edits Preferences.AmbientColor with the RGBA picker, with alpha editing turned off.
            /// Playback is stopped around the modal dialog and resumed only if it was PLAYING on
            /// entry, so a paused or stopped simulation ends in INIT.
            /// </summary>
            private void LightDirectionMenuItem_Click(object sender, EventArgs e)
            {
                bool animating = (PlayState == StateEnum.PLAYING);

                // Stop_Animation resets the shell even when PlayState is already INIT.
                Stop_Animation();

                PriroNor.RGBAColorPicker dialog = new PriroNor.RGBAColorPicker(Preferences.ColorSwatches);
                dialog.AlphaEnabled = false;
                dialog.R = Preferences.AmbientColor.Get_Rf();
                dialog.G = Preferences.AmbientColor.Get_Gf();
                dialog.B = Preferences.AmbientColor.Get_Bf();

                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    // Only OK replaces the stored color. The panel is invalidated and the restart
                    // check runs whether or not the dialog was confirmed.
                    Preferences.AmbientColor = new PriroNor.PrefsColorClass(dialog.R, dialog.G, dialog.B, dialog.A);
                }

                RenderPanel.Invalidate();

                if ( animating )
                {
                    Start_Animation();
                }
            }

            /// <summary>
            /// Uses the same stop, edit, optional restart sequence as the ambient color handler,
            /// this time for Preferences.DirectionalLightIntensity.
            /// </summary>
            private void DirectionalLightIntensityMenuItem_Click(object sender, EventArgs e)
            {
                bool animating = (PlayState == Form1.StateEnum.PLAYING);

                 Stop_Animation();

                // The local copy starts at the stored value and changes only on OK, so the
                // preference is rewritten only when the user confirms.
                float intensity = Preferences.DirectionalLightIntensity;
                LightIntensityDialog intensity_dialog = new LightIntensityDialog();
                intensity_dialog.Intensity = intensity;

                if ( intensity_dialog.ShowDialog() == DialogResult.OK )
                {
                    intensity = intensity_dialog.Intensity;
                    Preferences.DirectionalLightIntensity = intensity;
                }

                RenderPanel.Invalidate();

                if ( animating )
                {
                    Start_Animation();
                }
            }


            /// <summary>
            /// The menu item's Checked flag is the state that counts here. It is flipped first, the
            /// flipped value goes to the shell via SetShellAnimated, and then it is copied to
            /// Preferences.ShowGrid, so the shell and the saved preference always end with the same
            /// value.
            /// </summary>
            private void ShowGridMenuItem_Click(object sender, EventArgs e)
            {
                if ( ShowGridMenuItem.Checked )
                {
                    ShowGridMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellAnimated( AlamoShell, false );
				    }
                }
                else
                {
                    ShowGridMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellAnimated( AlamoShell, true );
				    }
                }

                // Written after the branch so the preference holds the final Checked state
                // whichever branch ran.
                Preferences.ShowGrid = ShowGridMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles ShowBackgroundImageMenuItem the same way, sending the new state through
            /// SetShellTrail and saving it as Preferences.ShowBackgroundImage.
            /// </summary>
            private void ShowBackgroundImageMenuItem_Click(object sender, EventArgs e)
            {
                if ( ShowBackgroundImageMenuItem.Checked )
                {
                    ShowBackgroundImageMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellTrail( AlamoShell, false );
				    }
                }
                else
                {
                    ShowBackgroundImageMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellTrail( AlamoShell, true );
				    }
                }

                Preferences.ShowBackgroundImage = ShowBackgroundImageMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Lets the user pick a .tga file, turns the chosen path into a relative one, stores it
            /// in Preferences.BackgroundImage and hands a native copy of it to the shell with
            /// SetShellKey.
            /// </summary>
            private void SetBackgroundImageMenuItem_Click(object sender, EventArgs e)
            {     
                // The current directory is saved because the file dialog can change it. It is
                // restored before the path conversion and again after the dialog, so a cancel also
                // leaves the process directory as it was.
                string old_path = Directory.GetCurrentDirectory();

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "tga";
                dialog.Filter     = "tga files(*.tga)|*.tga";
                // WorkingDirectory is concatenated directly, so it must end with a separator. For
                // example, "D:\Data\" gives "D:\Data\..\Art\Textures".
                string textures = Preferences.WorkingDirectory + Path.Combine("..", "Art", "Textures");
                // Falls back to the saved current directory when that textures folder does not
                // exist.
                dialog.InitialDirectory = Directory.Exists(textures) ? textures : old_path;
                if ( dialog.ShowDialog() == DialogResult.OK )
                {
				    // Restored before the conversion so that get_relative_path_from_full_path runs
				    // under the same current directory the editor had before the dialog opened.
				    Directory.SetCurrentDirectory(old_path);
				    string file_name = PE5_C_Wrapper.get_relative_path_from_full_path( dialog.FileName, false );
				    unsafe
				    {
					    // ConvertStringToSbyte returns a native buffer that FreeObject releases
					    // right after SetShellKey. The pointer must not be kept or used past that
					    // point.
					    sbyte*	Managed_File_Name = PE5_C_Wrapper.ConvertStringToSbyte( file_name );
					    // Preferences keeps the managed relative string, not the native buffer.
					    Preferences.BackgroundImage = file_name;
					    PE5_C_Wrapper.SetShellKey( AlamoShell, Managed_File_Name );
					    PE5_C_Wrapper.FreeObject( Managed_File_Name );
				    }
                }
			    Directory.SetCurrentDirectory(old_path);
                RenderPanel.Invalidate();
            }
        
		    /// <summary>
		    /// Toggles ShowGroundPlaneMenuItem, sending the new state through SetShellDepthWrite
		    /// and saving it as Preferences.ShowGroundPlane.
		    /// </summary>
		    private void ShowGroundPlaneMenuItem_Click(object sender, EventArgs e)
            {  
			    if ( ShowGroundPlaneMenuItem.Checked )
                {
                    ShowGroundPlaneMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellDepthWrite( AlamoShell, false );
				    }
                }
                else
                {
                    ShowGroundPlaneMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellDepthWrite( AlamoShell, true );
				    }
                }
    
                Preferences.ShowGroundPlane = ShowGroundPlaneMenuItem.Checked;

                RenderPanel.Invalidate();
            }

		    /// <summary>
		    /// Toggles ShowPropsMenuItem, sending the new state through SetShellAlphaTest and
		    /// saving it as Preferences.ShowProps.
		    /// </summary>
		    private void ShowPropsMenuItem_Click(object sender, EventArgs e)
            {
                if ( ShowPropsMenuItem.Checked )
                {
                    ShowPropsMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellAlphaTest( AlamoShell, false );
				    }
                }
                else
                {
                    ShowPropsMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellAlphaTest( AlamoShell, true );
				    }
                }
    
                Preferences.ShowProps = ShowPropsMenuItem.Checked;

                RenderPanel.Invalidate();
            }
        
		    /// <summary>
		    /// Toggles ShowAxesMenuItem, sending the new state through SetShellHidden and saving it
		    /// as Preferences.RenderAxes.
		    /// </summary>
		    private void ShowAxesMenuItem_Click(object sender, EventArgs e)
            {
			    if ( ShowAxesMenuItem.Checked )
                {
                    ShowAxesMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellHidden( AlamoShell, false );
				    }
                }
                else
                {
                    ShowAxesMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellHidden( AlamoShell, true );
				    }
                }
    
                Preferences.RenderAxes = ShowAxesMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles ShowSelectedTransformMenuItem, sending the new state through SetShellFrozen
            /// and saving it as Preferences.RenderSelectedTransform.
            /// </summary>
            private void ShowSelectedTransformMenuItem_Click(object sender, EventArgs e)
            {
                if ( ShowSelectedTransformMenuItem.Checked )
                {
                    ShowSelectedTransformMenuItem.Checked = false;

                    unsafe
                    {

					    PE5_C_Wrapper.SetShellFrozen( AlamoShell, false );
				    }
                }
                else
                {
                    ShowSelectedTransformMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellFrozen( AlamoShell, true );
				    }
                }

                Preferences.RenderSelectedTransform = ShowSelectedTransformMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles EnableShadowsMenuItem, sending the new state through SetShellDirty and
            /// saving it as Preferences.EnableShadows.
            /// </summary>
            private void EnableShadowsMenuItem_Click(object sender, EventArgs e)
            {
                if ( EnableShadowsMenuItem.Checked )
                {
                    EnableShadowsMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellDirty( AlamoShell, false );
				    }
                }
                else
                {
                    EnableShadowsMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellDirty( AlamoShell, true );
				    }
                }

                Preferences.EnableShadows = EnableShadowsMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles ShowBoundsMenuItem, sending the new state through SetShellTransparent and
            /// saving it as Preferences.ShowBounds.
            /// </summary>
            private void ShowBoundsMenuItem_Click(object sender, EventArgs e)
            {
			    if ( ShowBoundsMenuItem.Checked )
                {
                    ShowBoundsMenuItem.Checked = false;

                    unsafe
                    {

					    PE5_C_Wrapper.SetShellTransparent( AlamoShell, false );
				    }
                }
                else
                {
                    ShowBoundsMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellTransparent( AlamoShell, true );
				    }
                }

                Preferences.ShowBounds = ShowBoundsMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles EnableHeatMenuItem through SetShellWireframe and Preferences.HeatEnabled. It
            /// is the only toggle here that also calls Parameters_Modified.
            /// </summary>
            private void EnableHeatMenuItem_Click(object sender, EventArgs e)
            {
			    if ( EnableHeatMenuItem.Checked )
                {
                    EnableHeatMenuItem.Checked = false;

                    unsafe
                    {

					    PE5_C_Wrapper.SetShellWireframe(AlamoShell, false);
				    }
                }
                else
                {
                    EnableHeatMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellWireframe(AlamoShell, true);
				    }
                }

                Preferences.HeatEnabled = EnableHeatMenuItem.Checked;

                // Runs after Preferences.HeatEnabled already holds the new value, with a null
                // argument.
                Parameters_Modified(null);

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles EnableBloomMenuItem, sending the new state through SetShellDoubleSided and
            /// saving it as Preferences.BloomEnabled.
            /// </summary>
            private void EnableBloomMenuItem_Click(object sender, EventArgs e)
            {
                if ( EnableBloomMenuItem.Checked )
                {
                    EnableBloomMenuItem.Checked = false;

                    unsafe
                    {
				     
					    PE5_C_Wrapper.SetShellDoubleSided( AlamoShell, false );
				    }
                }
                else
                {
                    EnableBloomMenuItem.Checked = true;

                    unsafe
                    {
					    PE5_C_Wrapper.SetShellDoubleSided( AlamoShell, true );
				    }
                }

                Preferences.BloomEnabled = EnableBloomMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Toggles EnableWireframeMenuItem, sending the new state through SetShellLit and
            /// saving it as Preferences.WireframeEnabled.
            /// </summary>
            private void EnableWireframeMenuItem_Click(object sender, EventArgs e)
            {
                if ( EnableWireframeMenuItem.Checked )
                {
                    EnableWireframeMenuItem.Checked = false;
                    
                    unsafe
                    {

					    PE5_C_Wrapper.SetShellLit( AlamoShell, false );
				    }
                }
                else
                {
                    EnableWireframeMenuItem.Checked = true;
                    
                    unsafe
                    {
					    PE5_C_Wrapper.SetShellLit( AlamoShell, true );
				    }
                }

                Preferences.WireframeEnabled = EnableWireframeMenuItem.Checked;
                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Switches the shell between two renderer types. Checking the item selects
            /// ALR_LIGHTPREPASS and unchecking it selects ALR_LBUFFER, with the choice saved as
            /// Preferences.LPPRendererEnabled.
            /// </summary>
            private void LightPrepassRendererMenuItem_Click(object sender, EventArgs e)
            {
                if ( LightPrepassRendererMenuItem.Checked )
                {
                    LightPrepassRendererMenuItem.Checked = false;
                    unsafe
                    {

					    PE5_C_Wrapper.SetShellRenderer(AlamoShell, alRendererTypeEnum.ALR_LBUFFER);
				    }
                }
                else
                {
                    LightPrepassRendererMenuItem.Checked = true;
                    unsafe
                    {
					    PE5_C_Wrapper.SetShellRenderer(AlamoShell, alRendererTypeEnum.ALR_LIGHTPREPASS);
				    }
                }

                Preferences.LPPRendererEnabled = LightPrepassRendererMenuItem.Checked;

                // The debug light meshes item can be used only while the light prepass renderer is
                // checked.
                ShowDebugLightMeshesMenuItem.Enabled = LightPrepassRendererMenuItem.Checked;

                RenderPanel.Invalidate();
            }

            /// <summary>
            /// Loads a .ter terrain file into the shell. On OK, animation is stopped before
            /// SetShellMaterial and Start_Animation is called afterwards whatever the earlier
            /// PlayState was. Cancel changes nothing and leaves playback alone.
            /// </summary>
            private void LoadTerrainFileMenuItem_Click(object sender, EventArgs e)
            {
                string old_path = Directory.GetCurrentDirectory();

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "ter";
                dialog.Filter     = "ter files(*.ter)|*.ter";
                // Unlike the texture path, "Art\Maps" sits directly under WorkingDirectory with no
                // "..". The same trailing-separator rule applies.
                string maps = Preferences.WorkingDirectory + Path.Combine("Art", "Maps");
                dialog.InitialDirectory = Directory.Exists(maps) ? maps : old_path;
                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    Stop_Animation();

                    Directory.SetCurrentDirectory(old_path);

                    unsafe
                    {

					    // The full dialog path is passed, not a relative one, and the same full
					    // path is stored in Preferences.TerrainFileName.
					    PE5_C_Wrapper.SetShellMaterial( AlamoShell, PE5_C_Wrapper.ConvertStringToSbyte( dialog.FileName ) );
				    }
                    Preferences.TerrainFileName = dialog.FileName;

                    Start_Animation();
                }
            }

            /// <summary>
            /// A right-click selects the node under the cursor so that the context menu acts on it.
            /// Selection changes only when the node maps to a wrapper other than SelectedWrapper,
            /// so right-clicking the current item does not re-run TreeView_AfterSelect. Clicks on
            /// empty space (null node) are ignored.
            /// </summary>
            private void TreeView_MouseDown( Object sender, MouseEventArgs e )
            {
                if ( e.Button == MouseButtons.Right )
                {
                    TreeView tree = (TreeView)sender;
                    TreeNode node = tree.GetNodeAt( e.X, e.Y );
                    if ( node != null )
                    {
                        if ( PEDataUIMapper.Get().GetData( node ) != SelectedWrapper )
                        {
                            tree.SelectedNode = node;
                        }
                    }
                }
            }

            /// <summary>
            /// Selection handler shared by the spawner, private-buffer and public-buffer trees. It
            /// maps the node to its wrapper and works out the selected renderable, emitter and
            /// spawner. It then clears the other trees, refreshes menus and parameter display,
            /// redirects buffer-name nodes to their buffer, and restarts the simulation when the
            /// selected emitter changed.
            /// </summary>
            private void TreeView_AfterSelect( Object sender, TreeViewEventArgs e )
            {
                // LockEvents is set while this handler changes SelectedNode itself. The
                // AfterSelect events those changes raise therefore do nothing, which stops
                // recursion.
                if ( LockEvents == false )
                {
                    TreeView tree = (TreeView)sender;

                    SelectedTreeView         = tree;

                    // Captured on entry so that a later restart resumes playback only if it was
                    // already playing.
                    bool animating = (PlayState == StateEnum.PLAYING);

                    if ( tree.SelectedNode != null )
                    {
                        PEDataWrapperClass wrapper = PEDataUIMapper.Get().GetData( tree.SelectedNode );

						SelectedWrapper      = wrapper;

                        // Prefers the nearest GROUP wrapper as the selected renderable and falls
                        // back to a MODEL wrapper if there is none. Both casts rely on those types
                        // deriving from PERenderableWrapperClass.
                        PERenderableWrapperClass renderable = (PERenderableWrapperClass)wrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.GROUP );
                        SelectedRenderable   = renderable;

						if ( renderable == null )
						{
                            SelectedRenderable = (PERenderableWrapperClass)wrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.MODEL );
						}

						// Cleared on every selection. It is set again only when a SPAWNER node is
						// chosen outside the public-buffer tree.
						SelectedPrivateSpawner = null;

						// The previous emitters are saved before they are overwritten so the end
						// of the handler can tell whether the emitter changed.
						PEEmitterWrapperClass old_emitter_pub = SelectedPublicEmitter;
						PEEmitterWrapperClass old_emitter_priv = SelectedPrivateEmitter;

						// if this is a public emitter already selected then we need to
						// trigger the sim restart because a new emitter has been selected
						PEEmitterWrapperClass old_emitter_wrapper = null;
						// When a public emitter was selected it is the baseline for comparison;
						// otherwise the previous private emitter is.
						if ( old_emitter_pub != null ) {
							old_emitter_wrapper = old_emitter_pub;
						} else {
							old_emitter_wrapper = old_emitter_priv;
						}

                        // Selecting in the spawner or private tree clears the public emitter and
                        // sets the private emitter, renderable and possibly spawner. Selecting in
                        // the public tree updates only SelectedPublicEmitter, and the earlier
                        // private selection stays as it was.
                        if ( tree != PublicBufferTreeView )
                        {
							SelectedPublicEmitter   = null;
                            SelectedPrivateEmitter  = (PEEmitterWrapperClass)wrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.EMITTER_FILE );
							SelectedPrivateRenderable = SelectedRenderable;

							if ( wrapper.GetType() == PEDataWrapperType.SPAWNER )
							{
								SelectedPrivateSpawner = (PESpawnerWrapperClass)wrapper;
							}
							
                        }
                        else
                        {
							SelectedPublicEmitter   = (PEEmitterWrapperClass)wrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.EMITTER_FILE );
                        }



                        // Clearing SelectedNode in the other trees would raise their AfterSelect.
                        // With LockEvents set those calls return at once, so at most one tree
                        // keeps a selection.
                        LockEvents = true;
                        {
                            TreeView spawner_tree = SpawnerTreeView;
                            if ( tree != spawner_tree )
                            {
                                spawner_tree.SelectedNode = null;
                            }

                            TreeView priv_tree = PrivateBufferTreeView;
                            if ( tree != priv_tree )
                            {
                                priv_tree.SelectedNode = null;
                            }

                            TreeView pub_tree = PublicBufferTreeView;
                            if ( tree != pub_tree )
                            {
                                pub_tree.SelectedNode = null;
                            }
                        }
                        LockEvents = false;

                        EditMenu.Enabled = true;

                        // The menus are matched to the selection before the node is displayed.
                        // ForceParameterUpdate applies to this one display call and is then
                        // cleared.
                        Update_Menu_Options_To_Match_Selection( wrapper, tree );

                        Do_Node_Display( SelectedWrapper, ForceParameterUpdate );

                        ForceParameterUpdate = false;

                        // Choosing a buffer-name node moves the selection to the buffer it refers
                        // to, in whichever tree holds that buffer. If FindBuffer returns null, or
                        // the buffer's node is not in a tree, the selection stays where it is.
                        if ( wrapper.GetType() == PEDataWrapperType.BUFFER_NAME )
                        {
                            PEBufferNameWrapperClass buffname = (PEBufferNameWrapperClass)wrapper;

                            PEBufferWrapperClass buffer = buffname.FindBuffer();
                            if ( buffer != null )
                            {
                                TreeNode node = PEDataUIMapper.Get().GetTreeNode( buffer );
                                if ( node != null && node.TreeView != null )
                                {
                                    LockEvents = true;
                                    node.TreeView.SelectedNode = node;
                                    node.EnsureVisible();
                                    LockEvents = false;
                                }
                            }
                        }
                        else
                        {
                            // Any other node is reselected through the mapper and scrolled into
                            // view, again with events locked.
                            TreeNode node = PEDataUIMapper.Get().GetTreeNode( wrapper );

                            LockEvents        = true;
                            tree.SelectedNode = node;
                            node.EnsureVisible();
                            LockEvents        = false;
                        }

						// Restart rule: a newly selected public emitter that differs from the
						// baseline, or a private emitter that differs from it. Example: the
						// baseline is private emitter E1 and no public emitter was selected.
						// Picking a node under E2 gives E2 != E1, so the simulation restarts;
						// another node under E1 gives E1 == E1, so nothing restarts.
						PEEmitterWrapperClass new_emitter_wrapper = null;
						new_emitter_wrapper = SelectedPublicEmitter;

						if (((new_emitter_wrapper != null) && (new_emitter_wrapper != old_emitter_wrapper)) ||
							(SelectedPrivateEmitter != old_emitter_wrapper))
						{
							// restart sim for new emitter

							Stop_Animation();

							// Stop_Animation always ran. Playback resumes only if it was PLAYING
							// on entry, so a paused simulation ends in INIT after an emitter
							// change.
							if (animating)
							{
								Start_Animation();
							}
						}
                    }
                }
            }

            /// <summary>
            /// Repoints spawners at referenced_wrapper. It walks every emitter, looks only at GROUP
            /// renderables, and matches spawners whose public flag equals the buffer's and whose
            /// buffer name equals old_name. Because of the public flag check, a public and a
            /// private buffer with the same name are never mixed up.
            /// </summary>
            private void UpdateBufferNameRefs( PEBufferWrapperClass referenced_wrapper, String old_name )
            {
                foreach ( PEEmitterWrapperClass emitter in EmitterList )
                {
                    for ( int j = 0; j < emitter.GetRenderableCount(); ++j )
                    {
                        PERenderableWrapperClass renderable = emitter.GetRenderable( j );
                        if ( renderable.GetType() == PEDataWrapperType.GROUP )
                        {
                            PEGroupWrapperClass group = (PEGroupWrapperClass)renderable;
                            for ( int i = 0; i < group.GetSpawnerCount(); ++i )
                            {
                                PESpawnerWrapperClass spawner = group.GetSpawner( i );
                                unsafe {
                                    // Dereferences the native spawner pointer, so GetSpawner must
                                    // return a valid non-null pointer for every spawner in a
                                    // group.
                                    if ( spawner.GetSpawner()->Public == referenced_wrapper.IsPublic() )
                                    {
                                        if ( spawner.GetBufferNameWrapper().GetName() == old_name )
                                        {
                                            spawner.SetBufferAndUpdateTreeNode( referenced_wrapper );
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return;
            }

            private void EmitterPopUpMenuStrip_Popup( object sender, EventArgs e )
            {
                unsafe
                {
                    // Paste group is offered only after something has been copied into
                    // CopiedRenderable.
                    PasteParticleGroupPopUpMenuItem.Enabled = ( CopiedRenderable != null );
                }
            }
            private void ParticlePopUpMenuStrip_Popup( object sender, EventArgs e )
            {
            }

            /// <summary>
            /// The popup items below pass straight to the shared _Common routines or to
            /// Call_Add_Plug_In_Dialog. They act on the current selection and take no data from the
            /// clicked node.
            /// </summary>
            private void NewEmitterTreeVeiwPopUpMenuItem_Click( object sender, EventArgs e )
            {
                AddEmitterMenuItem_Common();
            }

            private void CloseEmitterTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                CloseEmitter_Common();
            }

            private void AddParticleGroupTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                AddParticleGroupMenuItem_Common();
            }

            private void DeleteRenderableTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                DeleteRenderableMenuItem_Common();
            }

            private void AddParticleTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                AddParticleSpawnerMenuItem_Common();
            }

            private void DeleteParticleTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                DeleteParticleSpawnerMenuItem_Common();
            }

            /// <summary>
            /// Turns on label editing for the tree that holds the selected wrapper's node and
            /// starts an edit unless one is already in progress. A node not found by the mapper
            /// would make this throw.
            /// </summary>
            private void RenameTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                TreeNode node = PEDataUIMapper.Get().GetTreeNode( SelectedWrapper );
                node.TreeView.LabelEdit = true;
                if ( !node.IsEditing )
                {
                    node.BeginEdit();
                }
            }

            /// <summary>
            /// The plug-in popup items differ only in the PluginType they pass. All of them use the
            /// Spawner category and target SelectedWrapper.
            /// </summary>
            private void SetSpawnerTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                Call_Add_Plug_In_Dialog( SelectedWrapper, alPGPPlugin.PluginType.PGS_Emit_Creation, alPGPPlugin.Category.Spawner );
            }

            private void AddModifierTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                Call_Add_Plug_In_Dialog( SelectedWrapper, alPGPPlugin.PluginType.PGS_Particle_Modifier, alPGPPlugin.Category.Spawner );
            }

            private void DeleteModifierTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                DeletePlugInMenuItem_Common();
            }

            private void SetVisualizerTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                Call_Add_Plug_In_Dialog( SelectedWrapper, alPGPPlugin.PluginType.PGS_Emit_Visualizer, alPGPPlugin.Category.Spawner );
            }

            private void SetStomperTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                Call_Add_Plug_In_Dialog( SelectedWrapper, alPGPPlugin.PluginType.PGS_Emit_Stomper, alPGPPlugin.Category.Spawner );
            }

            private void SetTransformerTreeViewPopUpMenuItem_Click( object sender, EventArgs e )
            {
                Call_Add_Plug_In_Dialog( SelectedWrapper, alPGPPlugin.PluginType.PGS_Emit_Transformer, alPGPPlugin.Category.Spawner );
            }

            /// <summary>
            /// Closes at once if construction flagged an exit. It then places the side windows on a
            /// first run and opens any file queued in LoadFile.
            /// </summary>
            private void Form1_Load( object sender, EventArgs e )
            {
                if ( ExitDuringConstruction )
                {
                    Close();
                    return;
                }

                // With no saved layout, the plug-in window goes to the right of the main form and
                // the graph window to its right, all top-aligned. Example: a form at X=100 that is
                // 800 wide puts the plug-in window at 900; a 300-wide plug-in window puts the
                // graph window at 1200.
                if ( Preferences.WindowLocationsSet == false )
                {
                    PlugInWindow.Location = new Point( this.Width + this.Location.X, this.Location.Y );
                    GraphWindow.Location  = new Point( PlugInWindow.Width + PlugInWindow.Location.X, this.Location.Y );
                }

                if ( !String.IsNullOrEmpty( LoadFile ) )
                {
                    Open_File( LoadFile );
                    // LoadFile is cleared after opening so that a later Load does not open the
                    // same file again.
                    LoadFile = string.Empty;
                }
            }

            /// <summary>
            /// On activation, applies the saved main window size once. FirstActivate is cleared
            /// only inside the height check, so while the heights already match, the check repeats
            /// on later activations.
            /// </summary>
            private void Form1_Activated( object sender, EventArgs e )
            {
                if ( FirstActivate )
                {
                    if ( Size.Height != Preferences.MainWindowSize.Height )
                    {
                        Size          = Preferences.MainWindowSize;
                        FirstActivate = false;
                    }
                }

                // On every activation, if the shell exists, it is sorted, validated and has its
                // transform reset in that order. The panel is repainted either way.
                unsafe
                {
                    if ( AlamoShell != null )
                    {
                        PE5_C_Wrapper.SortShell( AlamoShell );
                        PE5_C_Wrapper.ValidateShell( AlamoShell );
                        PE5_C_Wrapper.ResetShellTransform( AlamoShell );
                    }
                    RenderPanel.Invalidate();
                }
            }

            /// <summary>
            /// Updates the status labels. Its work is skipped while any of the three tick flags is
            /// set, and InStatsTick marks this tick as running.
            /// </summary>
            private void StatsTimer_Tick( object sender, EventArgs e )
            {
                if ( InAutoSaveTick == false && InRenderTick == false && InStatsTick == false )
                {
                    InStatsTick = true;

					unsafe
                    {
						void * renderable;

						PERenderableWrapperClass selected_private_renderable = SelectedPrivateRenderable;
					
						// The group and particle labels are refreshed only for a private
						// renderable whose native renderable and owning emitter both exist. The
						// emitter and rendered labels below are refreshed on every run.
						if ((selected_private_renderable != null) && (selected_private_renderable.GetRenderable() != null) &&
							(selected_private_renderable.GetOwningEmitter().GetEmitter() != null))
						{
							int group_instance_count = 0;

							renderable = (void *)selected_private_renderable.GetRenderable();


							alPGParticleGroup * particle_group = null;
							// If the renderable is not a particle group, particle_group stays null
							// and group_instance_count stays 0, and 0 is what goes to
							// RemoveShellAt.
							if (PE5_C_Wrapper.PE5_PG_Renderable_Is_Particle_Group(renderable))
							{
								particle_group = (alPGParticleGroup *)renderable;

								if (renderable != null)
								{
									group_instance_count = PE5_C_Wrapper.AddEmitterRenderable( selected_private_renderable.GetOwningEmitter().GetEmitter(), (alRenderable *)renderable );
								}
							}

							GroupCountLabel.Text = "Group: " + PE5_C_Wrapper.RemoveShellAt( AlamoShell, group_instance_count );

							PEBufferWrapperClass buffer_wrapper = null;

							PEDataWrapperClass selected_wrapper = SelectedWrapper;
							if (selected_wrapper != null)
							{
								// The buffer comes from the nearest spawner's FindBuffer when a
								// spawner exists, otherwise from the nearest BUFFER wrapper. A
								// null SelectedWrapper leaves buffer_wrapper null and the particle
								// label unchanged.
								PESpawnerWrapperClass spawner_wrapper = (PESpawnerWrapperClass)selected_wrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.SPAWNER );
								if (spawner_wrapper != null)
								{
									buffer_wrapper = spawner_wrapper.FindBuffer();
								}
								else
								{
									buffer_wrapper = (PEBufferWrapperClass)SelectedWrapper.Get_Best_Child_Or_Parent_Of_Type( PEDataWrapperType.BUFFER );
								}
							}

							if ((buffer_wrapper != null) && (buffer_wrapper.GetBuffer() != null))
							{
								// A private buffer's count is taken for the selected group through
								// AddGroupBuffer and then FindShellEntry with the group instance
								// count. A public buffer is queried directly.
								if (buffer_wrapper.IsPublic() == false)
								{
									int alive_particle_count;

									alive_particle_count  = PE5_C_Wrapper.AddGroupBuffer(particle_group, buffer_wrapper.GetBuffer());
									ParticleCountLabel.Text = "Private Buffer: " + PE5_C_Wrapper.FindShellEntry(AlamoShell, alive_particle_count, group_instance_count);
								}
								else
								{
									ParticleCountLabel.Text = "Public Buffer: " + PE5_C_Wrapper.PE5_Get_Public_Buffer_Particle_Count(buffer_wrapper.GetBuffer());						
								}
							}

						}
						

						EmitterCountLabel.Text  = "Emitter: " + PE5_C_Wrapper.GetShellIndex( AlamoShell );
						ParticleStatsLabel.Text = "Rendered: " + PE5_C_Wrapper.GetShellCount( AlamoShell );

						// Cleared only when the block completes. If a call above throws, the flag
						// stays set and later stats and autosave ticks skip their work.
						InStatsTick = false;
					}
                }

            }

            /// <summary>
            /// Saves a backup copy of each emitter that passes Check_Emitter into a backup folder.
            /// It takes the same three-flag guard as the stats tick.
            /// </summary>
            private void AutoSaveTimer_Tick( object sender, EventArgs e )
            {
                if ( InAutoSaveTick == false && InRenderTick == false && InStatsTick == false )
                {
                    InAutoSaveTick = true;

                    // WorkingDirectory is concatenated without a separator, so it must end with
                    // one for the folder to sit under it.
                    string path = Preferences.WorkingDirectory + "Art//MODELSBACKUP";
                    if ( Directory.Exists( path ) == false )
                    {
                        DirectoryInfo directory = Directory.CreateDirectory( path );
                        if ( directory == null )
                        {
                            MessageBox.Show("Unable to create PEBACKUP folder.", "CANNOT CREATE FOLDER", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The early return clears the flag so that later ticks can still run.
                            InAutoSaveTick = false;
                            return;
                        }
                    }

                    foreach ( PEEmitterWrapperClass emitterWrapper in EmitterList )
                    {
					    if (Check_Emitter(emitterWrapper))
					    {
						    // Each backup is named after its emitter. Example: an emitter named
						    // "Fire" is saved as "Fire_BACKUP.alo", overwriting the previous
						    // backup with that name.
						    string save_file_name = Path.Combine( path, emitterWrapper.Name + "_BACKUP" + ".alo" );
						    if (emitterWrapper.GetOwningEmitter().Save_As( save_file_name, true ) == false)
						    {
							    // One failed save shows a message, and the loop continues with the
							    // remaining emitters.
							    MessageBox.Show("Unable to auto save backup!", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
						    }
					    }
                    }

                    InAutoSaveTick = false;

                }
            }

            /// <summary>
            /// Resets the shell origin and then the shell on every call. The state change applies
            /// only when not already INIT: PlayState returns to INIT, the render and stats timers
            /// stop, and the simulation window shows zero runtime and not playing, paused or awake.
            /// </summary>
            public void Stop_Animation()
            {
                unsafe
                {
				    PE5_C_Wrapper.ResetShellOrigin( AlamoShell );

				    PE5_C_Wrapper.ResetShell( AlamoShell );
			    }

                if ( PlayState != Form1.StateEnum.INIT )
                {
                    PlayState               = StateEnum.INIT;
                    RenderTimer.Enabled     = false;
                    StatsTimer.Enabled      = false;

                    // Set the state of the Simulation control window accordingly.
                    SimulationControlWindow.Runtime        = 0;
					SimulationControlWindow.Playing        = false;
					SimulationControlWindow.Paused         = false;
					SimulationControlWindow.AwakeState     = false;
                }
            }

            private void Simulation_Play_Button_Clicked( object sender, EventArgs e )
            {           
                Start_Animation();                        
            }
            
            private void Simulation_Stop_Button_Clicked( object sender, EventArgs e )
            {
                Stop_Animation();                      
            }

            /// <summary>
            /// Pause acts as a toggle. PLAYING becomes PAUSED without stopping any timer, and
            /// PAUSED resumes through Start_Animation. Any other state ignores the button.
            /// </summary>
            private void Simulation_Pause_Button_Clicked( object sender, EventArgs e )
            {
                switch ( PlayState )
                {
                    case StateEnum.PLAYING:
                        PlayState = StateEnum.PAUSED;
						SimulationControlWindow.Paused = true;
                        break;

                    case StateEnum.PAUSED:
                        Start_Animation();
                        break;
                }
            }

            /// <summary>
            /// From PLAYING or PAUSED only the state changes. From any other state Start_Animation
            /// runs first and PlayState is then overwritten with SINGLE_STEP, so whatever
            /// Start_Animation set up stays in place under the single-step state.
            /// </summary>
            private void Simulation_Single_Step_Button_Clicked( object sender, EventArgs e )
            {
                switch ( PlayState )
                {
                    case StateEnum.PLAYING:
                    case StateEnum.PAUSED:
                        PlayState = StateEnum.SINGLE_STEP;
                        break;

                    default:
                        Start_Animation();
                        PlayState = StateEnum.SINGLE_STEP;
                        break;
                }
            }

            /// <summary>
            /// Sends all three restart settings to the shell whenever any of them changes.
            /// </summary>
            private void Restart_Parameters_Changed( object sender, EventArgs e )
            {
                  unsafe
                  {
			      PE5_C_Wrapper.SetShellVisible( AlamoShell, SimulationControlWindow.RestartOnInterval );
			      PE5_C_Wrapper.SetShellLocked( AlamoShell, SimulationControlWindow.RestartOnZeroParticles );
			      PE5_C_Wrapper.SetShellLayer( AlamoShell, SimulationControlWindow.RestartInterval );
			  }
            }

             /// <summary>
             /// Sends the remove-emitter flag and its time to the shell together.
             /// </summary>
             private void Remove_Emitter_Parameters_Changed( object sender, EventArgs e )
             {
                 unsafe
                 {
				PE5_C_Wrapper.SetShellSelected( AlamoShell, SimulationControlWindow.RemoveEmitter );
				PE5_C_Wrapper.SetShellPriority( AlamoShell, SimulationControlWindow.RemoveEmitterTime );
			}
             }

             private void Hide_Emitter_Parameters_Changed( object sender, EventArgs e )
             {
                 unsafe
                 {
				// Sets the default culling state. Hide_Emitter_Pulse below flips it while a pulse
				// is active.
				PE5_C_Wrapper.SetShellCulling( AlamoShell, SimulationControlWindow.HideEmitterByDefault );
			}
             }
             /// <summary>
             /// The shell culling value works out to HideEmitterByDefault XOR HideEmitterPulsed.
             /// Example: hidden by default with a pulse active gives false, shown by default with a
             /// pulse gives true, and with no pulse the default is used.
             /// </summary>
             private void Hide_Emitter_Pulse( object sender, EventArgs e )
             {
                 if (SimulationControlWindow.HideEmitterByDefault)
                 {
                     if (SimulationControlWindow.HideEmitterPulsed)
                     {
                         unsafe
                         {
						PE5_C_Wrapper.SetShellCulling( AlamoShell, false );
					}
                     }
                     else
                     {
                         unsafe
                         {
						PE5_C_Wrapper.SetShellCulling( AlamoShell, true );
					}
                     }
                 }
                 else
                 {
                     if (SimulationControlWindow.HideEmitterPulsed)
                     {
                         unsafe
                         {
						PE5_C_Wrapper.SetShellCulling( AlamoShell, true );
					}
                     }
                     else
                     {
                         unsafe
                         {
						PE5_C_Wrapper.SetShellCulling( AlamoShell, false );
					}
                     }
                 }
             }

            private void Code_Spawn(object sender, EventArgs e)
            {
                unsafe
                {
				    // The same constant is sent on every event; no setting from the simulation
				    // window is read.
				    PE5_C_Wrapper.SetShellStyle(AlamoShell, 1);
			    }
            }

            /// <summary>
            /// Sends all four motion settings to the shell together whenever any one changes.
            /// </summary>
            private void Motion_Simulation_Parameters_Changed( object sender, EventArgs e )
            {
                unsafe
				{
                    PE5_C_Wrapper.SetShellShadowed( AlamoShell, SimulationControlWindow.MotionActive );
                    PE5_C_Wrapper.SetShellGroup( AlamoShell, SimulationControlWindow.MotionType );
                    PE5_C_Wrapper.SetShellScale( AlamoShell, SimulationControlWindow.MotionSize );
				    PE5_C_Wrapper.SetShellSpeed( AlamoShell, SimulationControlWindow.CyclesPerSecond );
				}
            }

            private void Global_LOD_Changed( object sender, EventArgs e )
            {
                unsafe
                {
				    PE5_C_Wrapper.SetShellMode( AlamoShell, SimulationControlWindow.GlobalLOD );
			    }
            }

            private void Alternate_Index_Changed( object sender, EventArgs e )
            {
                unsafe
				{
                    // The new index is applied first, and then the simulation is stopped and
                    // started. This restart happens even if playback was stopped or paused before.
                    PE5_C_Wrapper.SetShellIndex( AlamoShell, SimulationControlWindow.AlternateIndex );
					Stop_Animation();
					Start_Animation();
				}
            }

            private void Projectile_Settings_Changed( object sender, EventArgs e )
            {
                unsafe
				{
                    // Same set-then-restart order as the alternate index handler, for the
                    // projectile flight duration.
                    PE5_C_Wrapper.SetShellBlend( AlamoShell, SimulationControlWindow.ProjectileFlightDuration );
					Stop_Animation();
					Start_Animation();
				}
            }

            private void Sleep_Simulation_Settings_Changed( object sender, EventArgs e )
            {
                // Saved to Preferences first, and the shell is given the stored value so the two
                // cannot differ.
                Preferences.SleepTestActive = SimulationControlWindow.SleepSimulationActive;
                unsafe
				    {
				PE5_C_Wrapper.SetShellAutoScale( AlamoShell, Preferences.SleepTestActive );
                        }
            }

            /// <summary>
            /// Mouse presses are ignored in INIT. The panel takes focus, and the press position in
            /// client coordinates goes to both SetShellMargin and SetShellPadding, the same calls
            /// the matching button release makes in RenderPanel_MouseUp.
            /// </summary>
            private void RenderPanel_MouseDown( Object sender, MouseEventArgs e )
            {
				if ( PlayState != StateEnum.INIT )
                {
                    RenderPanel.Focus();

                    bool do_snap_to_terrain      = false;

                    // Reads the live cursor and button state from Control rather than from e, so
                    // the values are the ones at the moment the event is handled.
                    Point mouse_pos_screen       = Control.MousePosition;
                    Point mouse_pos              = RenderPanel.PointToClient( mouse_pos_screen );
                    unsafe
                    {
				    	PE5_C_Wrapper.SetShellMargin( AlamoShell, mouse_pos.X, mouse_pos.Y );
				    	PE5_C_Wrapper.SetShellPadding( AlamoShell, mouse_pos.X, mouse_pos.Y );
				    }

                    do_snap_to_terrain = false;
                    // An equality test, so Ctrl alone sets the snap flag. Ctrl held with Shift or
                    // Alt does not.
                    if(Control.ModifierKeys == Keys.Control)
                    {
                        do_snap_to_terrain = true;
                    }

                    // Control.MouseButtons reports every button held. Left alone, right alone and
                    // both together are therefore separate branches, and any other combination
                    // does nothing.
                    if ( Control.MouseButtons == MouseButtons.Left )
                    {
						unsafe
						{
                        	PE5_C_Wrapper.SetShellBounds(AlamoShell, mouse_pos.X, mouse_pos.Y, do_snap_to_terrain);
					    }
                        // A plain left click restarts the simulation after SetShellBounds. A Ctrl
                        // left click only updates the shell.
                        if ( do_snap_to_terrain == false )
                        {
                            Stop_Animation();
                            Start_Animation();
                        }
                    }
                    else if ( Control.MouseButtons == MouseButtons.Right )
                    {
                        unsafe
				    	{
					    	PE5_C_Wrapper.SetShellSize( AlamoShell, mouse_pos.X, mouse_pos.Y );
					    }
                    }
                    else if ( Control.MouseButtons == (MouseButtons.Left | MouseButtons.Right))
                    {
                        unsafe
				    	{
					    	PE5_C_Wrapper.SetShellSize( AlamoShell, mouse_pos.X, mouse_pos.Y );
					    }
                    }
                }
            }

            /// <summary>
            /// The release position goes to SetShellMargin for the left button and to
            /// SetShellPadding for the right, matching the two calls made on press.
            /// </summary>
            private void RenderPanel_MouseUp( Object sender, MouseEventArgs e )
            {
				if ( PlayState != StateEnum.INIT )
                {
                    Point mouse_pos_screen  = Control.MousePosition;
                    Point mouse_pos         = RenderPanel.PointToClient( mouse_pos_screen );

                    if ( e.Button == MouseButtons.Left )
                    {
					    unsafe
						{
                    	    PE5_C_Wrapper.SetShellMargin( AlamoShell, mouse_pos.X, mouse_pos.Y );
					    }
                    }
                    else if ( e.Button == MouseButtons.Right )
                    {
					    unsafe
						{
                    	    PE5_C_Wrapper.SetShellPadding( AlamoShell, mouse_pos.X, mouse_pos.Y );
					    }
                    }
                }
            }

            /// <summary>
            /// Outside INIT, every mouse move sends the client position and the Ctrl-only snap flag
            /// to SetShellRange.
            /// </summary>
            private void RenderPanel_MouseMove( Object sender, MouseEventArgs e )
            {
				if ( PlayState != StateEnum.INIT )
                {
                    bool do_snap_to_terrain = false;
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        do_snap_to_terrain = true;
                    }

                    Point mouse_pos_screen  = Control.MousePosition;
                    Point mouse_pos         = RenderPanel.PointToClient( mouse_pos_screen );
                    unsafe
				    {
                        PE5_C_Wrapper.SetShellRange( AlamoShell, mouse_pos.X, mouse_pos.Y, do_snap_to_terrain );
                    }
                }
            }

            /// <summary>
            /// While playing or paused, entering the panel gives it focus, but only when this form
            /// already contains focus. Another application keeps focus when the cursor passes over
            /// the panel.
            /// </summary>
            private void RenderPanel_MouseEnter( Object sender, EventArgs e )
            {
                switch ( PlayState )
                {
                    case StateEnum.PLAYING:
                    case StateEnum.PAUSED:
                        if ( this.ContainsFocus == true )
                        {
                            RenderPanel.Focus();
                        }
                        break;

                    default:
                        break;
                }
            }

            private void RenderPanel_MouseWheel( Object sender, MouseEventArgs e )
            {
			    if ( PlayState != StateEnum.INIT )
                {
					// The same delta is sent twice per wheel event. Example: one notch with Delta
					// 120 makes two SetShellLoopCount calls, each with 120.
					for (uint i = 0; i < 2; ++i)
					{
					    unsafe
				        {
                            PE5_C_Wrapper.SetShellLoopCount( AlamoShell, e.Delta );
                        }
                    }
                }
            }

            private void RenderPanel_Paint( Object sender, PaintEventArgs e )
            {
	            unsafe
                {
                    // INIT calls StopShell, SHUTDOWN makes no shell call, and every other state
                    // calls RefreshShell.
                    switch (PlayState)
                        {
                            case StateEnum.INIT:
                                PE5_C_Wrapper.StopShell( AlamoShell );
                                break;

                            case StateEnum.SHUTDOWN:
                                
                                break;

                            default:
                                PE5_C_Wrapper.RefreshShell( AlamoShell );
                                break;
                        }
                }
            }

            /// <summary>
            /// Skipped before the shell exists or while the form is minimized. Otherwise the shell
            /// is started, given the panel's width divided by its height, and the panel is
            /// repainted. Example: an 800×600 panel gives 1.333.
            /// </summary>
            private void RenderPanel_Resize( Object sender, EventArgs e )
            {
	            unsafe
	            {             
			        if ( ( AlamoShell != null ) && ( WindowState != FormWindowState.Minimized ) )
			        {
				        PE5_C_Wrapper.StartShell( AlamoShell );

				        PE5_C_Wrapper.SetShellLifetime( AlamoShell, (float)RenderPanel.Width / (float)RenderPanel.Height );

				        RenderPanel.Invalidate();
			        }
		        }
            }

            /// <summary>
            /// After a plug-in is removed from wrapper, marks the owning emitter as modified,
            /// clears the plug-in parameters and redisplays the node with a forced update. It then
            /// runs Parameters_Modified, brings the given category tab forward and forces a garbage
            /// collection.
            /// </summary>
            public void Modifier_Delete_Common( PEDataWrapperClass wrapper, alPGPPlugin.Category category )
            {
                wrapper.GetOwningEmitter().Modified   = true;

                PlugInWindow.Clear_Parameters();

                Do_Node_Display( wrapper, true );
                Parameters_Modified( null );

                PlugInWindow.Select_Category_Tab( category );

                GC.Collect();
            }
    }
}
