/*
 * Exercises the GUI component wrappers. Components are made in managed code, linked under a scene
 * with GUIEngine.Add_Child, and checked through bounds, child order, animations and per-kind
 * properties. The constructor makes a temp folder with Art/Shaders and Art/Models and makes it the
 * current directory, because the model, shader and texture-library tests use relative Art paths.
 * Dispose restores the old directory before deleting the folder. Scene makes a scene whose window
 * matches its native size, R prints rectangles to four decimals, and Order lists a parent's
 * children by Text.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using ZenvoTia;
using ZenvoTia.GUI;

namespace Tests
{
    /// <summary>The GUI wrappers over the engine stand-in; the current directory is a game folder with Art.</summary>
    public unsafe class ZenvoTiaGuiTests : IDisposable
    {
        /// <summary>
        /// The current directory is process-wide, so it is saved here and restored in Dispose.
        /// </summary>
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "zenvotia-gui-" + Guid.NewGuid().ToString("N"));

        public ZenvoTiaGuiTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Art", "Shaders"));
            Directory.CreateDirectory(Path.Combine(dir, "Art", "Models"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(dir, true);
        }

        private static SceneClass Scene(int width, int height)
        {
            var scene = new SceneClass(GUIComponentType.GUI_SCENE);
            scene.NativeWidth = width;
            scene.NativeHeight = height;
            // With the window equal to the native size, one world unit across is the native width
            // in pixels; for example, 50 pixels in a 1000-wide scene is 0.05.
            scene.WindowSize = new Size(width, height);
            return scene;
        }

        private static T Add<T>(ComponentClass parent, T child) where T : ComponentClass
        {
            // The native child is linked and the same wrapper is returned, so a test can build and
            // keep it in one line.
            GUIEngine.Add_Child(parent.Get_Component(), child.Get_Component());
            return child;
        }

        private static string R(RectangleF r) => string.Format("{0:0.####} {1:0.####} {2:0.####} {3:0.####}", r.X, r.Y, r.Width, r.Height);

        private static string Order(ComponentClass parent) =>
            string.Join(",", GUIEngine.Children(parent.Get_Component()).Select(c => ManagedWrapperFactory.Create_Component(c).Text));

        [Fact]
        public void Components_bounds_parent_flags_justification_and_z_order()
        {
            SceneClass scene = Scene(1000, 500);
            FrameClass frame = Add(scene, new FrameClass { Text = "f" });
            QuadClass quad = Add(frame, new QuadClass { Text = "q" });
            Add(scene, new TextClass { Text = "t" });
            Add(scene, new GroupClass { Text = "g" });
            frame.Bounds = new RectangleF(0.1f, 0.1f, 0.5f, 0.5f);
            quad.Bounds = new RectangleF(0.1f, 0.2f, 0.2f, 0.1f);

            // World bounds add the frame's origin to the quad's: 0.1 + 0.1 = 0.2, and 0.1 + 0.2 =
            // 0.3.
            Assert.Equal("0.2 0.3 0.2 0.1", R(quad.WorldBounds));
            Assert.True(quad.Parent.Equals(frame) && quad.Parent is FrameClass);
            Assert.True(quad.Get_Scene().Equals(scene));
            // The factory returns a wrapper with the same hash for the same native component.
            Assert.Equal(ManagedWrapperFactory.Create_Component((long)quad.Get_Component()).GetHashCode(), quad.GetHashCode());
            quad.Dissolve_Out();
            Assert.True(quad.Hidden);
            quad.Dissolve_In();
            Assert.False(quad.Hidden);
            quad.MouseCollision = false;
            Assert.False(quad.MouseCollision);

            // Right-justified 50 pixels from the frame's right edge: it follows the edge when the frame widens.
            quad.ScreenJustification = ComponentClass.ScreenJustifyType.Right;
            quad.RightLayoutMarginPixels = 50;
            // The frame is 0.5 wide, the quad 0.2 and the margin 50/1000 = 0.05, so 0.5 - 0.2 -
            // 0.05 = 0.25; at width 0.8 the same sum gives 0.55.
            Assert.Equal(0.25f, quad.Bounds.X, 4);
            frame.Bounds = new RectangleF(0.1f, 0.1f, 0.8f, 0.5f);
            Assert.Equal(0.55f, quad.Bounds.X, 4);

            Assert.Equal("f,t,g", Order(scene));
            frame.Move_Forward();
            // Move_Forward swaps one place toward the end. Bring_To_Front moves the frame last,
            // Send_To_Back moves it first, and Move_Back there leaves it first.
            Assert.Equal("t,f,g", Order(scene));
            frame.Bring_To_Front();
            Assert.Equal("t,g,f", Order(scene));
            frame.Send_To_Back();
            frame.Move_Back();
            Assert.Equal("f,t,g", Order(scene));
        }

        [Fact]
        public void Animations_and_key_frames_from_a_chart()
        {
            SceneClass scene = Scene(1000, 500);
            FrameClass frame = Add(scene, new FrameClass());
            QuadClass quad = Add(frame, new QuadClass());
            frame.Bounds = new RectangleF(0.1f, 0.1f, 0.5f, 0.5f);
            Assert.True(quad.Add_Animation("Slide"));
            // Playing the animation makes it current, so the key-frame edits below go to Slide.
            quad.Play_Animation("Slide");

            // Chart X 45 is 1.5 s; chart Y 300 pixels is world x 0.3, stored relative to the frame (0.2).
            quad.Replace_Key_Frames("POSX", null, new PointPairList(new double[] { 0, 45 }, new double[] { 200, 300 }));
            quad.Add_Key_Frame("ALPHA", 0.5f, 0.25f);
            PointPairList keys = quad.Get_Key_Frames("Slide", "POSX");
            Assert.Equal(new[] { 0.0, 45.0 }, keys.Select(p => Math.Round(p.X, 3)));
            // Y 200 pixels is world 0.2, which is 0.1 relative to the frame's 0.1; likewise 300
            // pixels gives 0.2.
            Assert.Equal(new[] { 0.1, 0.2 }, keys.Select(p => Math.Round(p.Y, 4)));
            Assert.Equal(0.25, quad.Get_Key_Frames("Slide", "ALPHA").Single().Y);

            // A clone shares the animation until it edits it.
            var copy = (QuadClass)quad.Clone();
            copy.Play_Animation("Slide");
            copy.Add_Key_Frame("ALPHA", 1f, 1f);
            Assert.Equal(2, copy.Get_Key_Frames("Slide", "ALPHA").Count);
            // The copy has 2 ALPHA keys while the original keeps its 1, and the copy is placed
            // under the same frame.
            Assert.Single(quad.Get_Key_Frames("Slide", "ALPHA"));
            Assert.True(copy.Parent.Equals(frame));

            quad.Rename_Animation("Slide", "Enter");
            quad.Bounds = new RectangleF(0.4f, 0, 0.1f, 0.1f);
            quad.Play_Animation("Enter");
            // Playing the renamed animation moves the quad to the first POSX key, 0.1, over the
            // 0.4 just set; the old name now has no keys.
            Assert.Equal(0.1f, quad.Bounds.X, 4);
            Assert.Empty(quad.Get_Key_Frames("Slide", "POSX"));
            Assert.True(quad.Remove_Animation("Enter"));
            // After its only animation is removed, the quad has none active.
            Assert.False(quad.Animation_Is_Active());
        }

        [Fact]
        public void Invalid_animation_names_are_refused()
        {
            var quad = new QuadClass();
            Assert.True(quad.Add_Animation("Idle"));
            Assert.False(quad.Add_Animation("Idle"));
            Assert.False(quad.Add_Animation(""));
            // Duplicate, empty and "(none)" names are all refused.
            Assert.False(quad.Add_Animation("(none)"));
            Assert.False(quad.Remove_Animation("Missing"));
            Assert.Equal("Animation_1", quad.Get_New_Animation_Name());
            quad.Add_Animation("Animation_1");
            // The suggested name uses the first free number.
            Assert.Equal("Animation_2", quad.Get_New_Animation_Name());
        }

        [Fact]
        public void Resize_keeps_aspect_with_shift_and_centre_with_alt()
        {
            SceneClass scene = Scene(1000, 500);
            QuadClass quad = Add(scene, new QuadClass());
            quad.Bounds = new RectangleF(0.1f, 0.1f, 0.2f, 0.1f);
            using (var form = new Form())
            {
                // A visible window gives xdotool something to focus, so the key presses reach this
                // process.
                form.Show();
                RectangleF plain = quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.03f, 0.04f);
                // With no modifier, the drag is added as is: 0.2 + 0.03 and 0.1 + 0.04.
                Assert.Equal("0.1 0.1 0.23 0.14", R(plain));
                RectangleF shift = Holding(form, "shift", () => quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.03f, 0.04f));
                Assert.Equal(2.0, shift.Width / shift.Height, 3);
                // Shift keeps the 2:1 ratio. The width grows by the drag length, √(0.03² + 0.04²)
                // = 0.05, times cos(atan2(1, 2)), about 0.0447.
                Assert.Equal(0.2 + 0.05 * Math.Cos(Math.Atan2(1, 2)), shift.Width, 4);
                RectangleF alt = Holding(form, "alt", () => quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.04f, 0.02f));
                // Alt grows both sides by half the drag: x = 0.1 - 0.02 with width 0.24, and y =
                // 0.1 - 0.01 with height 0.12.
                Assert.Equal("0.08 0.09 0.24 0.12", R(alt));
            }
        }

        private static RectangleF Holding(Form form, string key, Func<RectangleF> compute)
        {
            // The key is released in finally, so it never stays held down if compute throws.
            Xdotool("windowfocus --sync " + form.Handle.ToInt64());
            Xdotool("keydown " + key);
            try
            {
                return compute();
            }
            finally
            {
                Xdotool("keyup " + key);
            }
        }

        private static void Xdotool(string arguments)
        {
            Process.Start("xdotool", arguments).WaitForExit();
            // After each command, messages are pumped for about 200 ms (20 × 10 ms) so the focus
            // or key change is handled before the next step.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void Scene_sizes_pivot_focus_list_and_removal()
        {
            var scene = new SceneClass(GUIComponentType.GUI_SCENE);
            int changes = 0;
            scene.SizeChanged += (s, e) => changes++;
            scene.NativeWidth = 800;
            scene.NativeWidth = 800;
            scene.NativeHeight = 600;
            // Setting the same width twice raises SizeChanged once, so two real changes give 2.
            Assert.Equal(2, changes);
            Assert.False(scene.IsNativeSize);
            QuadClass quad = Add(scene, new QuadClass());
            scene.WindowSize = new Size(800, 600);
            Assert.True(scene.IsNativeSize);
            Assert.Equal(400, scene.World_To_Pixel_Width(0.5f));
            scene.WindowSize = new Size(1600, 1200);
            // Doubling the window doubles pixel widths: 0.5 × 1600 = 800.
            Assert.Equal(800, scene.World_To_Pixel_Width(0.5f));
            // Scene_To_Pixel uses the native size, not the window: 0.5 × 800 = 400 and 0.25 × 600
            // = 150.
            Assert.Equal(new Point(400, 150), scene.Scene_To_Pixel(new PointF(0.5f, 0.25f)));
            scene.Pivot = new Point(200, 300);
            Assert.Equal(new Point(200, 300), scene.Pivot);
            Assert.Equal(1, scene.Build_Initial_Focus_List());
            // The first build finds the one quad, and a second call returns 0.
            Assert.Equal(0, scene.Build_Initial_Focus_List());

            ComponentClass cached = ManagedWrapperFactory.Create_Component((long)quad.Get_Component());
            scene.Remove_Component(quad);
            Assert.Empty(GUIEngine.Children(scene.Get_Component()));
            Assert.Null(quad.Parent);
            // Removing the quad unlinks it, clears Parent and drops the cached wrapper, so the
            // factory then makes a new one.
            Assert.NotSame(cached, ManagedWrapperFactory.Create_Component((long)quad.Get_Component()));
        }

        [Fact]
        public void Factory_gives_the_class_of_the_native_kind_and_caches_it()
        {
            GUIGenericComponentClass* list = GUIEngine.Create(GUIComponentType.ListBox);
            ComponentClass wrapper = ManagedWrapperFactory.Create_Component((long)list);
            Assert.IsType<ListBoxClass>(wrapper);
            // The factory returns the same cached wrapper for the same native pointer.
            Assert.Same(wrapper, ManagedWrapperFactory.Create_Component((long)list));
            Assert.IsType<ComboBoxClass>(ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.GUI_COMBO_BOX)));
            // A kind without a wrapper class of its own gets the plain component wrapper; no component gives null.
            Assert.Equal(typeof(ComponentClass), ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.QuadCollection)).GetType());
            Assert.Null(ManagedWrapperFactory.Create_Component(0));
        }

        [Fact]
        public void Kinds_read_back_their_own_properties()
        {
            SceneClass scene = Scene(1000, 500);
            ListBoxClass list = Add(scene, new ListBoxClass());
            list.Bounds = new RectangleF(0, 0, 0.2f, 0.1f);
            list.RowHeight = 20;
            Assert.Equal(1, list.ColumnCount);
            Assert.Equal(1, list.Get_Slider_Bar_Steps());
            list.Set_Show_Headers(true);
            // Showing headers raises the slider steps from 1 to 2.
            Assert.Equal(2, list.Get_Slider_Bar_Steps());
            Assert.IsType<TextClass>(list.Get_Entry_Component("Row_3", "Column_1"));
            // With one column, Column_1 exists and Column_2 does not.
            Assert.Null(list.Get_Entry_Component("Row_3", "Column_2"));

            var edit = new EditBoxClass { TextLimit = 40000, Multiline = true };
            // TextLimit is capped at 32767, and Multiline turns on AcceptsReturn.
            Assert.Equal(32767, edit.TextLimit);
            Assert.True(edit.AcceptsReturn);
            var progress = new ProgressBarClass { Filled = 1.5f, SegmentCount = 4 };
            progress.Size_To_Segments();
            Assert.Equal(1f, progress.Filled);
            // Filled is clamped to 1, and sizing to 4 segments sets a width of 64 out of 1024.
            Assert.Equal(64, (int)Math.Round(progress.Bounds.Width * 1024));
            SliderBarClass slider = Add(scene, new SliderBarClass());
            slider.Bounds = new RectangleF(0, 0, 0.2f, 0.04f);
            slider.Horizontal = false;
            // The 200 × 20 pixel bar turns to 20 × 200 pixels, which is 0.02 of 1000 and 0.4 of
            // 500.
            Assert.Equal(new SizeF(0.02f, 0.4f), slider.Bounds.Size);
            var button = new TextButtonClass();
            button.CheckState = CheckStateEnum.Checked;
            // CheckState ignores Checked until Checkable is set.
            Assert.Equal(CheckStateEnum.Unchecked, button.CheckState);
            button.Checkable = true;
            button.CheckState = CheckStateEnum.Checked;
            Assert.Equal(CheckStateEnum.Checked, button.CheckState);
            var carousel = new CarouselClass { ArrowSizeX = 20, HasArrows = true };
            carousel.Set_Arrow_Properties_From_Quad((uint)new QuadClass { Bounds = new RectangleF(0, 0, 48f / 1024, 0.1f) }.Get_Component());
            // The quad's width of 48/1024 sets the arrow size to 48, replacing the 20 set earlier.
            Assert.Equal(48, carousel.ArrowSizeX);
            var tooltip = (TooltipClass)ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.GUI_TOOLTIP));
            tooltip.AnimationSpeedMultiplier = 4;
            tooltip.LineWidth = 3;
            Assert.Equal(4f, tooltip.AnimationSpeedMultiplier);
            Assert.Equal(3f, tooltip.LineWidth);
            var tree = new TreeClass();
            tree.Add_Tree_Level();
            Assert.Equal(16f, tree.Get_Level_Pixel_Indentation(1));
            File.WriteAllText(Path.Combine("Art", "Models", "hero_walk.ala"), "");
            var model = new ModelClass { ModelName = "hero" };
            // The empty hero_walk.ala file in Art/Models appears as hero_walk, after "(none)".
            Assert.Equal(new[] { "(none)", "hero_walk" }, model.AnimationList);
        }

        [Fact]
        public void Tree_refuses_an_outline_style_it_does_not_know()
        {
            var tree = new TreeClass();
            string shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Any modal box shown during the call is closed and its type is recorded, so the
                // test does not block.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (box != null)
                {
                    shown = box.GetType().Name;
                    box.Close();
                }
            };
            timer.Start();
            tree.Set_Level_Outline_Style(0, 2);
            Assert.Equal(2, tree.Get_Level_Outline_Style(0));
            tree.Set_Level_Outline_Style(0, 7);
            timer.Stop();
            Assert.NotNull(shown);
            // Style 7 is refused with a box, and the level keeps style 2.
            Assert.Equal(2, tree.Get_Level_Outline_Style(0));
        }

        [Fact]
        public void Engine_names_zoom_libraries_fonts_effects_and_texture_animation()
        {
            Assert.Equal(0, Array.IndexOf(EngineClass.AnimationApplications, "POSX"));
            Assert.Contains("UPPER_CASE", EngineClass.CaseTypes);
            Assert.NotEmpty(EngineClass.Events);
            GUIEngine.Zoom(2);
            Assert.True(EngineClass.Zoomed);
            EngineClass.Clear_Zoom();
            Assert.False(EngineClass.Zoomed);
            // A texture path under MegaTextures is refused, and one under Textures is accepted.
            Assert.False(EngineClass.Verify_Custom_Effect_Texture(Path.Combine("Art", "MegaTextures", "a.tga")));
            Assert.True(EngineClass.Verify_Custom_Effect_Texture(Path.Combine("Art", "Textures", "a.tga")));
            Assert.True(EngineClass.Save_Texture_Library());
            // Saving writes Art/TextureLibrary.txt under the current temp folder.
            Assert.Contains("set Default", File.ReadAllLines(Path.Combine("Art", "TextureLibrary.txt")));
            int frames = GUIEngine.Frames_Rendered;
            EngineClass.GUIStats_Begin_Render_Frame();
            EngineClass.GUIStats_End_Render_Frame();
            // One begin/end pair counts one rendered frame.
            Assert.Equal(frames + 1, GUIEngine.Frames_Rendered);

            new SceneClass(GUIComponentType.GUI_SCENE).Dispose();
            int scenes = GUIEngine.Scene_Library_Count;
            EngineClass.Flush_Scene_Library();
            // The disposed scene stays in the library until the flush removes it.
            Assert.True(GUIEngine.Scene_Library_Count < scenes);

            var font = new FontClass("Body") { PixelSize = 20, Italic = true };
            Assert.Equal(20, new FontClass("Body").PixelSize);
            // Font settings are kept by name, so a new FontClass("Body") sees the size and italic
            // set above.
            Assert.True(new FontClass("Body").Italic);
            Assert.Throws<ArgumentException>(() => font.CompareTo(null));

            File.WriteAllText(Path.Combine("Art", "Shaders", "glow.fx"), "float Amount;\ntexture Map;\nfloat4 PS() : COLOR { float x; return 0; }\n");
            var effect = new EffectClass("Glow");
            effect.Set_Shader("glow.fx");
            Assert.Equal("glow.fx", effect.Get_Shader());
            // Only the file-scope float and texture are counted; the local float x inside PS is
            // not.
            Assert.Equal(2, effect.Get_Parameter_Count());
            Assert.Equal("Map", effect.Get_Parameter_Name(1));
            Assert.Equal(EffectClass.ParameterType.PARAM_TYPE_TEXTURE, effect.Get_Parameter_Type(1));

            TextureDataClass texture = new QuadClass().TextureData;
            texture.Start_Animation(false);
            Assert.True(texture.Is_Animation_Playing());
            texture.Animate(1f);
            // A non-looping animation has stopped after Animate(1f), and Pause stops a looping
            // one.
            Assert.False(texture.Is_Animation_Playing());
            texture.Start_Animation(true);
            texture.Pause_Animation();
            Assert.False(texture.Is_Animation_Playing());
        }
    }
}
