/*
 * Builds a GUI scene of wrapped engine components in a temporary working folder, sets properties
 * on each kind and prints what the wrappers report back. Components are created through wrappers
 * but attached to their parents with GUIEngine.Add_Child (via Add). Names reads the z-order back
 * by rewrapping each native child with ManagedWrapperFactory. The numbered steps share the scene,
 * frame, quad, text and button. Later steps depend on the quad's parent, bounds and animations
 * from earlier ones, so reordering them changes the output. The modifier-key resize needs a shown
 * window and the xdotool program, which Holding and Xdotool use to hold keys while bounds are
 * computed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using ZenvoTia;
using ZenvoTia.GUI;
using ZenvoTia.Math;

// The GUI wrappers over the engine (its stand-in here): a scene with a frame, a quad, a text and a
// text button, then each kind's own properties, fonts, effects and the engine's functions. The scene
// is built the way a game does it (GUIEngine.Add_Child); everything else goes through the wrappers.
static unsafe class GuiExample
{
    /// <summary>
    /// Attaches the child through the engine on the native components rather than through a wrapper
    /// method.
    /// </summary>
    static void Add(ComponentClass parent, ComponentClass child) => GUIEngine.Add_Child(parent.Get_Component(), child.Get_Component());

    /// <summary>
    /// Lists the parent's children in the engine's order, wrapping each native child anew just to
    /// read its Text.
    /// </summary>
    static string Names(ComponentClass parent) =>
        string.Join(", ", GUIEngine.Children(parent.Get_Component()).Select(c => ManagedWrapperFactory.Create_Component(c).Text));

    public static void Run()
    {
        // The game's folder: art under Art (texture sets, shaders, model animations).
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zenvotia-example")).FullName;
        string art = "Art";
        Directory.CreateDirectory(Path.Combine(art, "Textures", "Metal"));
        Directory.CreateDirectory(Path.Combine(art, "Shaders"));
        Directory.CreateDirectory(Path.Combine(art, "Models"));
        // The shader text declares three parameters (a float, a float4 and a texture) and a local
        // inside PS. Step 6 sets this file on an effect and prints its parameter names and types.
        File.WriteAllText(Path.Combine(art, "Shaders", "glow.fx"), "float Intensity;\nfloat4 Tint : COLOR;\ntexture Glow;\nfloat4 PS() : COLOR { float local; return Tint; }\n");
        // Two empty .ala files whose names begin with hero_; step 6 creates a ModelClass named
        // hero and prints its AnimationList.
        File.WriteAllText(Path.Combine(art, "Models", "hero_walk.ala"), "");
        File.WriteAllText(Path.Combine(art, "Models", "hero_run.ala"), "");

        // 4. Scene
        var scene = new SceneClass(GUIComponentType.GUI_SCENE);
        // Subscribed before the native size is set, so both assignments below can trigger the
        // printout.
        scene.SizeChanged += (s, e) => Console.WriteLine("scene: native size changed to {0}x{1}", scene.NativeWidth, scene.NativeHeight);
        scene.NativeWidth = 1280;
        scene.NativeHeight = 720;
        scene.WindowSize = new Size(1280, 720);
        // Pivot (640, 180) is the same point as scene position (0.5, 0.25) in a 1280×720 window,
        // since 0.5 × 1280 = 640 and 0.25 × 720 = 180.
        scene.Pivot = new Point(640, 180);
        Console.WriteLine("scene: window {0}, native size {1}, pivot {2}, scene (0.5,0.25) is pixel {3}, pixel 320 is x {4}",
            scene.WindowSize, scene.IsNativeSize, scene.Pivot, scene.Scene_To_Pixel(new PointF(0.5f, 0.25f)), scene.Pixel_To_Component_X_Pos(320, scene));

        // 1. Components
        var frame = new FrameClass { Text = "frame" };
        var quad = new QuadClass { Text = "quad" };
        var text = new TextClass { Text = "text" };
        var button = new TextButtonClass { Text = "button" };
        // The order of these Add calls sets the starting z-order. The frame, text and button go on
        // the scene in that order, and the quad goes inside the frame.
        Add(scene, frame);
        Add(frame, quad);
        Add(scene, text);
        Add(scene, button);
        // Bounds are fractions. The frame's bounds are set before the quad's, and the printout
        // compares the quad's Bounds, its WorldBounds and the pixel rectangle from World_To_Pixel.
        frame.Bounds = new RectangleF(0.1f, 0.1f, 0.5f, 0.5f);
        quad.Bounds = new RectangleF(0.1f, 0.2f, 0.2f, 0.1f);
        Console.WriteLine("quad: bounds {0}, world {1}, parent {2}, scene {3}, world pixels {4}",
            quad.Bounds, quad.WorldBounds, quad.Parent.Text, quad.Get_Scene().Equals(scene), scene.World_To_Pixel(quad.WorldBounds, scene));
        quad.MouseCollision = false;
        // Hidden is read straight after Dissolve_Out and again after Dissolve_In, showing each
        // call's effect at the moment it returns.
        quad.Dissolve_Out();
        Console.WriteLine("quad: mouse collision {0}, hidden after dissolving out {1}, dissolve effect {2}", quad.MouseCollision, quad.Hidden, quad.DissolveOutEffect);
        quad.Dissolve_In();
        Console.WriteLine("quad: hidden after dissolving in {0}; focus list took {1} component (scene tab order {2})", quad.Hidden, scene.Build_Initial_Focus_List(), scene.TabOrder);
        // Justification and a 64-pixel margin are set before the frame widens from 0.5 to 0.8. The
        // printed X then shows whether the quad followed the frame's right edge.
        quad.ScreenJustification = ComponentClass.ScreenJustifyType.Right;
        quad.RightLayoutMarginPixels = 64;
        frame.Bounds = new RectangleF(0.1f, 0.1f, 0.8f, 0.5f);
        Console.WriteLine("quad: right-justified 64 pixels from its frame's right edge: x {0} of frame width {1}", quad.Bounds.X, frame.Bounds.Width);
        Console.WriteLine("z-order: {0}", Names(scene));
        // Each reorder starts from the previous result, so the four printouts depend on the order
        // of these calls.
        frame.Move_Forward();
        Console.WriteLine("frame forward: {0}", Names(scene));
        button.Send_To_Back();
        Console.WriteLine("button to back: {0}", Names(scene));
        text.Bring_To_Front();
        button.Move_Back();
        Console.WriteLine("text to front, button back: {0}", Names(scene));
        // A second wrapper is built over the same native pointer and compared with Equals.
        Console.WriteLine("a second wrapper of the quad equals it: {0}", ManagedWrapperFactory.Create_Component((long)quad.Get_Component()).Equals(quad));

        // 2. Animations and key frames
        Console.WriteLine("add animation Slide: {0}, again: {1}", quad.Add_Animation("Slide"), quad.Add_Animation("Slide"));
        // Slide is played before keys are added. The Add_Key_Frame calls name only a channel and a
        // time, while Get_Key_Frames names Slide to read the keys back.
        quad.Play_Animation("Slide");
        quad.Add_Key_Frame("POSX", 0f, 0.1f);
        quad.Add_Key_Frame("POSX", 1f, 0.3f);
        // SIZEX keys are given as paired arrays, (0, 64) and (45, 128), and null is passed as the
        // second argument.
        quad.Replace_Key_Frames("SIZEX", null, new PointPairList(new double[] { 0, 45 }, new double[] { 64, 128 }));
        // The TINT key takes a colour wrapper rather than a float value.
        quad.Add_Key_Frame("TINT", 0.5f, new RGBAWrapperClass(1, 0, 0, 0.5f));
        Console.WriteLine("POSX keys {0}; SIZEX keys {1}; TINT keys {2}", Points(quad.Get_Key_Frames("Slide", "POSX")), Points(quad.Get_Key_Frames("Slide", "SIZEX")), Points(quad.Get_Key_Frames("Slide", "TINT")));
        // The clone gets its own POSX key at time 2. Printing the quad's POSX keys afterwards
        // shows whether the two share keys.
        var copy = (QuadClass)quad.Clone();
        copy.Text = "copy";
        copy.Play_Animation("Slide");
        copy.Add_Key_Frame("POSX", 2f, 0.5f);
        Console.WriteLine("clone beside the quad in {0}: its POSX keys {1}, the quad's still {2}", copy.Parent.Text, Points(copy.Get_Key_Frames("Slide", "POSX")), Points(quad.Get_Key_Frames("Slide", "POSX")));
        // After the rename, Slide is checked as a free name and Enter is removed twice; the second
        // removal covers the missing-name case.
        quad.Rename_Animation("Slide", "Enter");
        quad.Play_Animation("Enter");
        Console.WriteLine("renamed to Enter and played: x {0}, width {1}; Slide is a valid new name again {2}", quad.Bounds.X, quad.Bounds.Width, quad.Is_Valid_Animation_Name("Slide"));
        Console.WriteLine("remove Enter: {0}, again: {1}", quad.Remove_Animation("Enter"), quad.Remove_Animation("Enter"));

        // 3. Resize and move with Shift and Alt
        RectangleF before = quad.WorldBounds;
        using (var form = new Form { Text = "ZenvoTia example" })
        {
            // Shown so the window has a handle that xdotool can focus.
            form.Show();
            Console.WriteLine("drag bottom right by (0.03, 0.04) from {0}: {1}", before, quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.03f, 0.04f));
            Console.WriteLine("  with Shift (keeps aspect): {0}", Holding(form, "shift", () => quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.03f, 0.04f)));
            Console.WriteLine("  with Alt (keeps the centre): {0}", Holding(form, "alt", () => quad.Get_Modified_Bounds(SizeMode.BottomRight, 0.03f, 0.04f)));
        }
        var removed = new GroupClass { Text = "group" };
        Add(scene, removed);
        // The group is added and removed straight away, then the names are listed again to compare
        // with the earlier order.
        scene.Remove_Component(removed);
        Console.WriteLine("after removing a group: {0}", Names(scene));

        // 5. Each kind's own properties
        var list = new ListBoxClass();
        Add(scene, list);
        list.Bounds = new RectangleF(0, 0, 0.2f, 0.05f);
        list.RowHeight = 18;
        list.Set_Show_Headers(true);
        // Get_Entry_Component is looked up by row and column name, and only the type of what it
        // returns is printed.
        Console.WriteLine("list box: {0} column, row height {1}, headers {2}, scroll steps {3}, entry Row_2/Column_1 is a {4}",
            list.ColumnCount, list.RowHeight, list.Get_Show_Headers(), list.Get_Slider_Bar_Steps(), list.Get_Entry_Component("Row_2", "Column_1").GetType().Name);
        var carousel = new CarouselClass { FrontScale = 1.5f, ArrowSizeX = 24, HasArrows = true };
        carousel.Set_Arrows_From_Properties(true);
        Console.WriteLine("carousel: front scale {0}, arrow width {1}, has arrows {2}, max icons {3}", carousel.FrontScale, carousel.ArrowSizeX, carousel.HasArrows, carousel.MaxIcons);
        var ticker = new TickerClass();
        var cards = new AdvancedTickerClass { RenderSmoothTime = 0.25f, Orientation = AdvancedTickerClass.OrientationType.Vertical };
        Console.WriteLine("ticker: scroll speed {0}, horizontal {1}; advanced ticker: smooth time {2}, {3}", ticker.ScrollSpeed, ticker.Horizontal, cards.RenderSmoothTime, cards.Orientation);
        text.FontObject = new FontClass("Title");
        // AutoResize is turned on after a new font is assigned and before 4 pixels of padding are
        // added. The text's height is read back through World_To_Pixel_Height.
        text.AutoResize = true;
        text.VerticalPadding = 4;
        text.ParseSubtext = true;
        button.Checkable = true;
        button.CheckState = CheckStateEnum.Checked;
        button.Justification = TextClass.JustifyType.Center;
        Console.WriteLine("text: auto resize to {0} pixels high, subtext {1}; button: {2}, {3}", scene.World_To_Pixel_Height(text.Bounds.Height), text.ParseSubtext, button.CheckState, button.Justification);
        // The Metal texture set matches the Art/Textures/Metal folder created at the start, so
        // AvailableTextureSets can list it next to the chosen set.
        var edit = new EditBoxClass { Text = "secret", TextLimit = 40000 };
        edit.PasswordBox = true;
        edit.Multiline = true;
        edit.TextureSet = "Metal";
        // Height × 768 turns the fractional height into pixels on a 768-pixel-high screen; for
        // example, 0.05 prints as 38.4.
        Console.WriteLine("edit box: limit {0}, password {1}, multiline {2} (accepts return {3}), texture set {4} of {5}, height {6} pixels",
            edit.TextLimit, edit.PasswordBox, edit.Multiline, edit.AcceptsReturn, edit.TextureSet, string.Join("/", edit.AvailableTextureSets), edit.Bounds.Height * 768);
        var combo = new ComboBoxClass { OpenUp = true, Justification = TextClass.JustifyType.Right };
        Console.WriteLine("combo box: open up {0}, {1}, max items {2}, default height {3}", combo.OpenUp, combo.Justification, combo.MaxItems, ComboBoxClass.DefaultHeight);
        frame.TileInterior = true;
        frame.LeftMarginPixels = 6;
        frame.TextureRotationMode = TextureRotation.Half_Turn;
        Console.WriteLine("frame: tile interior {0}, left margin {1}, rotation {2}, can drag the scene {3}", frame.TileInterior, frame.LeftMarginPixels, frame.TextureRotationMode, frame.CanBeADragFrame);
        var group = new GroupClass();
        var icon = new IconButtonClass { IsRadioButton = true };
        Console.WriteLine("group: allows optimization {0}, optimized {1}; icon button: radio {2}, checkable {3}, default {4}x{5}",
            group.AllowsOptimization, group.Optimized, icon.IsRadioButton, icon.Checkable, IconButtonClass.DefaultWidth, IconButtonClass.DefaultHeight);
        var line = new LineClass { Width = 3 };
        Add(frame, line);
        line.World_Start_Point = new Vector2Class(0.2f, 0.2f);
        line.World_End_Point = new Vector2Class(0.5f, 0.3f);
        Console.WriteLine("line: width {0}, local bounds {1}, parent {2}", line.Width, line.Bounds, line.Parent.Text);
        var branching = new BranchingLine();
        branching.Remove_Junction(7);
        Console.WriteLine("branching line: tiles connections {0}", branching.TileConnections);
        // Menu, movie and tooltip are created natively by type and wrapped by the factory. Each
        // cast expects the factory to return the matching wrapper class.
        var menu = (MenuClass)ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.GUI_MENU));
        menu.PlaysBuiltInAnimations = true;
        Console.WriteLine("menu: built-in animations {0}, has Row_1/Column_1 {1}", menu.PlaysBuiltInAnimations, menu.Has_Entry_Component("Row_1", "Column_1"));
        var model = new ModelClass { ModelName = "hero", CameraFOV = 60 };
        Console.WriteLine("model {0}: fov {1:0.#}, animations {2}", model.ModelName, model.CameraFOV, string.Join(", ", model.AnimationList));
        var movie = (MovieClass)ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.GUI_MOVIE));
        movie.RenderMode = ZenvoTia.Graphics.RenderModeType.Additive;
        Console.WriteLine("movie: render mode {0}", movie.RenderMode);
        var particle = new ParticleClass();
        Console.WriteLine("particle: name '{0}', default {1}x{2}", particle.ParticleName, ParticleClass.DefaultWidth, ParticleClass.DefaultHeight);
        // Filled is set to 1.4, past 1, and the printout shows the value actually kept. Width ×
        // 1024 turns the fractional width into pixels on a 1024-wide screen.
        var bar = new ProgressBarClass { Filled = 1.4f, SegmentCount = 8 };
        bar.Size_To_Segments();
        var clock = new ClockProgressClass { RenderMode = ZenvoTia.Graphics.RenderModeType.Screen };
        Console.WriteLine("progress bar: filled {0}, {1} segments, {2} pixels wide; clock: {3}", bar.Filled, bar.SegmentCount, bar.Bounds.Width * 1024, clock.RenderMode);
        quad.RenderMode = ZenvoTia.Graphics.RenderModeType.Additive;
        quad.Rotation = 90;
        quad.TextureData.Start_Animation(false);
        Console.WriteLine("quad: {0}, rotation {1:0.#}, not optimizable {2}, texture playing {3}", quad.RenderMode, quad.Rotation, quad.HasNonOptimizableProperties, quad.TextureData.Is_Animation_Playing());
        var reference = new SceneReferenceClass { Rotation = 45, ClipByViewPort = true };
        Add(scene, reference);
        Console.WriteLine("scene reference: rotation {0:0.#}, clips {1}, has a scene {2}, natural size {3}", reference.Rotation, reference.ClipByViewPort, reference.HasValidScene, reference.NaturalSize);
        var highlight = new SelectionHighlightClass { RepresentsObject = quad, LeftMouseSizingMode = SizeMode.BottomRight };
        Console.WriteLine("selection highlight: over {0}, sizing {1}", highlight.RepresentsObject.Text, highlight.LeftMouseSizingMode);
        // Steps is set to 0, and Horizontal is switched off only after the bounds are set. The
        // printed bounds show whether the orientation change altered them.
        var slider = new SliderBarClass { Steps = 0 };
        Add(scene, slider);
        slider.Bounds = new RectangleF(0, 0, 0.25f, 0.02f);
        slider.Horizontal = false;
        Console.WriteLine("slider: steps {0}, horizontal {1}, now {2}", slider.Steps, slider.Horizontal, slider.Bounds);
        var tooltip = (TooltipClass)ManagedWrapperFactory.Create_Component((long)GUIEngine.Create(GUIComponentType.GUI_TOOLTIP));
        tooltip.LineAngle = 90;
        tooltip.LineLength = 50;
        tooltip.LineWidth = 2;
        tooltip.AnimationSpeedMultiplier = 2;
        Console.WriteLine("tooltip: line {0:0.#} degrees, {1} pixels, width {2}, speed {3}", tooltip.LineAngle, tooltip.LineLength, tooltip.LineWidth, tooltip.AnimationSpeedMultiplier);
        var tree = new TreeClass { WordWrap = true };
        // A level is added first so that level 1 exists for the outline and indentation calls.
        tree.Add_Tree_Level();
        tree.Set_Level_Outline_Style(1, 1);
        Console.WriteLine("tree: word wrap {0}, level 1 indented {1} pixels, outline {2}", tree.WordWrap, tree.Get_Level_Pixel_Indentation(1), tree.Get_Level_Outline_Style(1));

        // 6. Engine, fonts, effects
        Console.WriteLine("engine: events {0}, animation applications {1}, case types {2}", EngineClass.Events.Length, EngineClass.AnimationApplications.Length, string.Join("/", EngineClass.CaseTypes));
        // Zoom goes through GUIEngine and Clear_Zoom through EngineClass, with Zoomed printed
        // after each.
        GUIEngine.Zoom(2f);
        Console.WriteLine("engine: zoomed {0}", EngineClass.Zoomed);
        EngineClass.Clear_Zoom();
        EngineClass.RenderEditorVisuals = true;
        // An empty begin/end frame pair and a half-second time step run before the frame count and
        // graphics time are read from GUIEngine.
        EngineClass.GUIStats_Begin_Render_Frame();
        EngineClass.GUIStats_End_Render_Frame();
        EngineClass.Update_Alamo_Graphics_Time(0.5f);
        Console.WriteLine("engine: zoomed {0}, editor visuals {1}, screen height {2}, frames {3}, time {4}", EngineClass.Zoomed, EngineClass.RenderEditorVisuals, EngineClass.NativeScreenHeight, GUIEngine.Frames_Rendered, GUIEngine.Graphics_Time);
        Console.WriteLine("engine: MEGATEXTURES texture allowed {0}, saved texture library {1}", EngineClass.Verify_Custom_Effect_Texture(Path.Combine("Art", "MegaTextures", "a.tga")), EngineClass.Save_Texture_Library());
        var font = new FontClass("Title") { PixelSize = 24, Bold = true, FontQuality = FontClass.FontQualityType.ClearType };
        // CompareTo returns 0 when the two fonts compare equal; here the comparison is against a
        // fresh Title font with no properties set.
        Console.WriteLine("font {0}: {1} pixels, bold {2}, {3}, same as text's {4}", font.Name, font.PixelSize, font.Bold, font.FontQuality, font.CompareTo(new FontClass("Title")) == 0);
        var effect = new EffectClass("Glow");
        effect.Set_Shader("glow.fx");
        EngineClass.Save_Effects_Library();
        Console.WriteLine("effect {0}: shader {1}, parameters {2}", effect.Name, effect.Get_Shader(),
            string.Join(", ", Enumerable.Range(0, effect.Get_Parameter_Count()).Select(i => effect.Get_Parameter_Name(i) + " " + effect.Get_Parameter_Type(i))));
        // A scene created and disposed at once leaves an entry that nothing else refers to, so the
        // library counts before and after the flush can be compared.
        new SceneClass(GUIComponentType.GUI_SCENE).Dispose();
        int scenes = GUIEngine.Scene_Library_Count;
        EngineClass.Flush_Scene_Library();
        Console.WriteLine("engine: {0} scenes in the library, {1} after the flush (one nothing else held)", scenes, GUIEngine.Scene_Library_Count);
    }

    /// <summary>
    /// Formats each point to three decimals, e.g. the first POSX key prints as (0, 0.1).
    /// </summary>
    static string Points(PointPairList list) => string.Join(" ", list.Select(p => string.Format("({0:0.###}, {1:0.###})", p.X, p.Y)));

    /// <summary>Holds a key down (xdotool, on the example's focused window) while computing.</summary>
    static RectangleF Holding(Form form, string key, Func<RectangleF> compute)
    {
        // Focuses the window and waits for it (--sync), so the key press that follows goes to this
        // window.
        Xdotool("windowfocus --sync " + form.Handle.ToInt64());
        Xdotool("keydown " + key);
        try
        {
            // The finally block releases the key even if compute throws, so the modifier is not
            // left held down.
            return compute();
        }
        finally
        {
            Xdotool("keyup " + key);
        }
    }

    static void Xdotool(string arguments)
    {
        // Waits for xdotool to exit, then pumps window messages for about 200 ms (20 × 10 ms) so
        // the form sees the key event before the caller continues.
        Process.Start("xdotool", arguments).WaitForExit();
        for (int i = 0; i < 20; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }
}
