using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ZenvoTia;
using ZenvoTia.GUI;
using ZenvoTia.Graphics;
using ZenvoTia.Input;
using ZenvoTia.Sound;
using ZenvoTia.IO;
using ZenvoTia.Resources;

namespace ZenvoTia.GUI
{
    using Math = System.Math;
    /// <summary>
    /// Wraps a native scene component; every member reads or writes the native scene through
    /// Get_Scene_Ptr, so the wrapper holds no copy of the size, pivot or flag values.
    /// </summary>
    public class SceneClass : ComponentClass
    {
        public unsafe SceneClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public SceneClass(GUIComponentType type) : base(type)
        {
        }

        /// <summary>
        /// Return scene world bounds
        /// </summary>
        public override RectangleF WorldBounds {
            get {
                return base.WorldBounds;
            }
        }

        /// <summary>
        /// Gets or sets the window size.
        /// </summary>
        public unsafe Size WindowSize {
            get { 
                // Returns the current stretched window size, not the native size; see NativeWidth
                // and NativeHeight for the authored size.
                Size window_size = new Size (Get_Scene_Ptr ()->WindowWidth, Get_Scene_Ptr ()->WindowHeight);
                return window_size;
            }

            set {
                Get_Scene_Ptr ()->WindowWidth = value.Width;
                Get_Scene_Ptr ()->WindowHeight = value.Height;
                // On_Size runs only after both dimensions are stored, so the native resize sees
                // the new width and height together; setting one field alone never triggers it.
                Get_Scene_Ptr ()->On_Size ();
            }
        }

        /// <summary>
        /// Gets the pixel coordinates occupied by the scene rendering area.
        /// </summary>
        public virtual unsafe RectangleF PixelBounds {
            get {
                RectangleF world_bounds = WorldBounds;
                RectangleF retval = new RectangleF ();
            
                // World bounds are fractions of the window, so multiplying by the current window
                // size gives pixels, for example 0.25 of a 1024 wide window is X = 256.
                retval.X = world_bounds.X * Get_Scene_Ptr ()->WindowWidth;
                retval.Y = world_bounds.Y * Get_Scene_Ptr ()->WindowHeight;
                retval.Width = world_bounds.Width * Get_Scene_Ptr ()->WindowWidth;
                retval.Height = world_bounds.Height * Get_Scene_Ptr ()->WindowHeight;

                return retval;
            }
        }

        /// <summary>
        /// Gets the pixel bounds of the scene based on its world coordinates that reflect the native
        /// aspect ratio.
        /// </summary>
        public virtual unsafe RectangleF NativePixelBounds {
            get {
                // Same scaling as PixelBounds but starting from the native-aspect world bounds,
                // still multiplied by the current window size.
                RectangleF world_bounds = WorldBoundsNative;
                RectangleF retval = new RectangleF ();
            
                retval.X = world_bounds.X * Get_Scene_Ptr ()->WindowWidth;
                retval.Y = world_bounds.Y * Get_Scene_Ptr ()->WindowHeight;
                retval.Width = world_bounds.Width * Get_Scene_Ptr ()->WindowWidth;
                retval.Height = world_bounds.Height * Get_Scene_Ptr ()->WindowHeight;

                return retval;
            }
        }

        public unsafe int NativeWidth {
            get { return Get_Scene_Ptr ()->NativeWindowWidth; }
            set {
                if (value != Get_Scene_Ptr ()->NativeWindowWidth) {
                    // The native field is a short, so values above 32767 wrap when cast; the
                    // comparison above uses the untruncated int, so such a value fires SizeChanged
                    // on every set.
                    Get_Scene_Ptr ()->NativeWindowWidth = (short) value;
                    EventArgs e = new EventArgs ();
                    // The delegate is copied to a local so a handler removed on another thread
                    // between the null check and the call cannot cause a null invocation.
                    EventHandler handler = sizeChangedHandler;
                    if (handler != null) { handler (this, e); }
                }
            }
        }

        public unsafe int NativeHeight {
            get { return Get_Scene_Ptr ()->NativeWindowHeight; }
            set {
                if (value != Get_Scene_Ptr ()->NativeWindowHeight) {
                    Get_Scene_Ptr ()->NativeWindowHeight = (short) value;
                    EventArgs e = new EventArgs ();
                    EventHandler handler = sizeChangedHandler;
                    if (handler != null) { handler (this, e); }
                }
            }
        }

        /// <summary>
        /// Gets a value that indicates whether or not the stretched scene's windows size
        /// is the same as its native window size.
        /// </summary>
        public unsafe bool IsNativeSize {
            [return: MarshalAs (UnmanagedType.U1)]
            get { return Get_Scene_Ptr ()->Is_Native_Size (); }
        }

        public unsafe Point Pivot {
            get {
                Point pivot = new Point ();
                // Pivot is stored as a fraction of the native size and rounded half up to pixels,
                // for example 0.5 of 801 is 400.5, which becomes 401.
                pivot.X = (int) ((Get_Scene_Ptr ()->PivotX * (double) Get_Scene_Ptr ()->NativeWindowWidth) + 0.5);
                pivot.Y = (int) ((Get_Scene_Ptr ()->PivotY * (double) Get_Scene_Ptr ()->NativeWindowHeight) + 0.5);
                return pivot;
            }

            set {
                double adjusted_x = value.X;
                // Dividing by a zero native width stores infinity or NaN rather than throwing,
                // since the division is in double.
                Get_Scene_Ptr ()->PivotX = (float) (adjusted_x / Get_Scene_Ptr ()->NativeWindowWidth);
                double adjusted_y = value.Y;
                Get_Scene_Ptr ()->PivotY = (float) (adjusted_y / Get_Scene_Ptr ()->NativeWindowHeight);
            }
        }

        public unsafe bool UseScript {
            [return: MarshalAs (UnmanagedType.U1)]
            get { return (Get_Scene_Ptr ()->UseScriptInput != 0); }
        }

        public unsafe bool IsUtility {
            [return: MarshalAs (UnmanagedType.U1)]
            get { return Get_Scene_Ptr ()->Is_Utility; }

            [param: MarshalAs (UnmanagedType.U1)]
            set { Get_Scene_Ptr ()->Is_Utility = value; }
        }

        public override bool PositionLocked {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // Scenes always report as position locked, whatever the base class would say.
                return true;
            }
        }

        public unsafe bool IsFullscreen {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // Fullscreen is bit 3 of AttributesVariableField1 and is read only here.
                return ( ((Get_Scene_Ptr ()->AttributesVariableField1 & 0x08) >> 3) == 1);
            }
        }

        /// <summary>
        /// Used by editor to trace path when a scene is changed in the Project Tree View.
        /// </summary>
        public unsafe bool PreviewMode {
            [param: MarshalAs (UnmanagedType.U1)]
            set { Get_Scene_Ptr ()->Is_Preview = value; }
        }

        public unsafe Size PreviewSize {
            set {
                Get_Scene_Ptr ()->PreviewSizeX = value.Width;
                Get_Scene_Ptr ()->PreviewSizeY = value.Height;
            }
        }

        public unsafe bool EnableScaling {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                bool scaling = ( ((Get_Scene_Ptr ()->AttributesVariableField0 & 0x10) >> 4) == 1);
                return scaling;
            }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                // XOR trick that copies only bit 4 from value_bit: (field ^ wanted) & 0x10 is
                // nonzero only where the bit differs, and XORing that back flips just that bit,
                // leaving the other bits untouched.
                Get_Scene_Ptr ()->AttributesVariableField0 ^= (sbyte) (((Get_Scene_Ptr ()->AttributesVariableField0 ^ (value_bit << 4)) & 0x10));
            }
        }

        public unsafe bool EnableDistanceRejection {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                return ( ((Get_Scene_Ptr ()->AttributesVariableField1 & 0x10) >> 4) == 1);
            }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                // Same single-bit update as EnableScaling, applied to bit 4 of
                // AttributesVariableField1.
                Get_Scene_Ptr ()->AttributesVariableField1 ^= (sbyte) (((Get_Scene_Ptr ()->AttributesVariableField1 ^ (value_bit << 4)) & 0x10));
            }
        }

        public unsafe bool AllowAutoChildAnimation {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                bool auto_animate = (Get_Scene_Ptr ()->AttributesVariableField1 & 0x80) == 0x80;
                return auto_animate;
            }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                // Bit 7 is the sign bit of the sbyte, so the field is cleared with 0x7F and the
                // new bit ORed in; the cast back to sbyte makes a set bit read as a negative
                // value.
                Get_Scene_Ptr ()->AttributesVariableField1 = (sbyte) ((Get_Scene_Ptr ()->AttributesVariableField1 & 0x7F) | (value_bit << 7));
            }
        }

        public unsafe bool AllowAutoChildParticles {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                bool auto_play_particle_effects = (Get_Scene_Ptr ()->AttributesVariableField2 & 1) == 1;
                return auto_play_particle_effects;
            }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                // Bit 0 of AttributesVariableField2, updated with the same XOR mask technique.
                Get_Scene_Ptr ()->AttributesVariableField2 ^= (sbyte) ((Get_Scene_Ptr ()->AttributesVariableField2 ^ (value_bit)) & 0x01);
            }
        }

        public bool AnimationMode {
            [return: MarshalAs (UnmanagedType.U1)]
            get { return AnimationModeVar; }
        }

        public string CurrentAnimationName {
            get { return CurrentAnimationNameVar; }
            set {
                // The display text "(none)" is stored as an empty name, so the getter returns an
                // empty string after that choice rather than "(none)".
                if (value == "(none)")
                    CurrentAnimationNameVar = "";
                else
                    CurrentAnimationNameVar = value;
            }
        }

        public float CurrentAnimationTime {
            get { return CurrentAnimationTimeVar; }
            set { CurrentAnimationTimeVar = value; }
        }

        public unsafe bool SizesToFitChildren {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                return ( ((Get_Scene_Ptr ()->AttributesVariableField2 & 0x02) >> 1) == 1);
            }

            [param: MarshalAs (UnmanagedType.U1)]
            set {
                int value_bit = value ? 1 : 0;
                // Bit 1 of AttributesVariableField2, updated with the same XOR mask technique.
                Get_Scene_Ptr ()->AttributesVariableField2 ^= (sbyte) (((Get_Scene_Ptr ()->AttributesVariableField2 ^ (value_bit << 1)) & 0x02));
            }
        }

        public unsafe bool AcceptsInput {
            [param: MarshalAs (UnmanagedType.U1)]
            set { Get_Scene_Ptr ()->Set_Focus (value); }
        }

        public override SceneClass Get_Scene ()
        {
            return this;
        }

        /// <summary>
        /// Returns the linear pixel coordinates for a given rectangle in the Scene coordinate system.
        /// </summary>
        public unsafe Rectangle Scene_To_Pixel (RectangleF scene_rect)
        {
            double temp_double;
            Rectangle converted_rect = new Rectangle ();

            // X Position
            temp_double = (double) scene_rect.X * (double) Get_Scene_Ptr ()->NativeWindowWidth + 0.5;
            // Rounds half up via +0.5 and Floor in native pixels; Floor rather than a cast keeps
            // negative positions rounding consistently, for example -0.3 of 100 gives -30 and
            // -0.305 gives -31.
            converted_rect.X = (int) Math.Floor (temp_double);

            // Y Position
            temp_double = (double) scene_rect.Y * (double) Get_Scene_Ptr ()->NativeWindowHeight + 0.5;
            converted_rect.Y = (int) Math.Floor (temp_double);

            // Width
            temp_double = (double) scene_rect.Width * (double) Get_Scene_Ptr ()->NativeWindowWidth + 0.5;
            converted_rect.Width = (int) Math.Floor (temp_double);

            // Height
            temp_double = (double) scene_rect.Height * (double) Get_Scene_Ptr ()->NativeWindowHeight + 0.5;
            converted_rect.Height = (int) Math.Floor (temp_double);

            return converted_rect;
        }

        /// <summary>
        /// Returns the linear pixel coordinates for a given point in Scene coordinate system
        /// </summary>
        public unsafe Point Scene_To_Pixel (PointF scene_coord)
        {
            Point converted_coord = new Point ();

            double temp_double;

            // X Position
            temp_double = (double) scene_coord.X * Get_Scene_Ptr ()->NativeWindowWidth + 0.5;
            converted_coord.X = (int) Math.Floor (temp_double);

            // Y Position
            temp_double = (double) scene_coord.Y * Get_Scene_Ptr ()->NativeWindowHeight + 0.5;
            converted_coord.Y = (int) Math.Floor (temp_double);

            return converted_coord;
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given X position in the Scene coordinate system
        /// The function uses +.5 then truncation to round.
        /// </summary>
        public unsafe int Scene_To_Pixel_X_Pos (float scene_x)
        {
            return (int) Math.Floor ((double) Get_Scene_Ptr ()->NativeWindowWidth * scene_x + 0.5);
        }   

        /// <summary>
        /// Returns the linear pixel coordinate for a given Y position in the Scene coordinate system
        /// </summary>
        public unsafe int Scene_To_Pixel_Y_Pos (float scene_y)
        {
            return (int) Math.Floor ((double) Get_Scene_Ptr ()->NativeWindowHeight * scene_y + 0.5);
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given rectangle in the relate component's parent
        /// coordinate system.
        /// </summary>
        public unsafe Rectangle World_To_Pixel (RectangleF world_rect, ComponentClass relative_to)
        {
            double temp_double;
            float x_size;
            float y_size;
            Rectangle retval = new Rectangle ();

            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            // Uses the current window size, not the native size used by Scene_To_Pixel, so the
            // same world rectangle can give different pixels from the two methods when the scene
            // is stretched.
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);

            RectangleF relative_parent_rect = relative_to.WorldBounds;

            x_size = scene_size.Width;
            y_size = scene_size.Height;

            // X Position
            temp_double = ((double) world_rect.Left - relative_parent_rect.Left) * x_size + 0.5;
            retval.X = (int) Math.Floor (temp_double);

            // Y Position
            temp_double = ((double) world_rect.Top - relative_parent_rect.Top) * y_size + 0.5;
            retval.Y = (int) Math.Floor (temp_double);

            // Width
            temp_double = (double) world_rect.Width * (double) x_size + 0.5;
            retval.Width = (int) Math.Floor (temp_double);

            // Height
            temp_double = (double) world_rect.Height * (double) y_size + 0.5;
            retval.Height = (int) Math.Floor (temp_double);

            return retval;
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given X position in the relative component's parent coordinate system.
        /// </summary>
        public unsafe int World_To_Pixel_X_Pos (float world_x, ComponentClass relative_to)
        {
            RectangleF relative_parent_rect = relative_to.WorldBounds;

            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);
            return (int) Math.Floor (scene_size.Width * ((double) world_x - (double) relative_parent_rect.Left) + 0.5);
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given Y position in the relative component's parent coordinate system.
        /// </summary>
        public unsafe int World_To_Pixel_Y_Pos (float world_y, ComponentClass relative_to)
        {
            RectangleF relative_parent_rect = relative_to.WorldBounds;

            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);
            return (int) Math.Floor(scene_size.Height * ((double) world_y - (double) relative_parent_rect.Top) + 0.5);
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given that world width is equivalent to.
        /// </summary>
        public unsafe int World_To_Pixel_Width (float world_width)
        {
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);
            return (int) Math.Floor((double) scene_size.Width * world_width + 0.5);
        }

        /// <summary>
        /// Returns the linear pixel coordinate for a given that world height is equivalent to 
        /// </summary>
        public unsafe int World_To_Pixel_Height(float world_height)
        {
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);
            return (int) Math.Floor((double) scene_size.Height * world_height + 0.5);
        }

        /// <summary>
        /// Returns the world coordinate for a given pixel rectangle in the relative component's parent coordinate system.
        /// </summary>
        public unsafe RectangleF Pixel_To_Component (Rectangle pixel_rect, ComponentClass relative_to)
        {
            float x_size;
            float y_size;
            RectangleF relative_parent_rect = relative_to.WorldBounds;
            RectangleF retval = new RectangleF ();

            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size parent_size = new Size (comp->WindowWidth, comp->WindowHeight);

            x_size = parent_size.Width;
            y_size = parent_size.Height;

            // World Position
            retval.X = (float) pixel_rect.Left / x_size;
            retval.Y = (float) pixel_rect.Top / y_size;
            retval.X += relative_parent_rect.Left;
            retval.Y += relative_parent_rect.Top;

            // World Size
            retval.Width = (float) pixel_rect.Width / x_size;
            retval.Height = (float) pixel_rect.Height / y_size;

            return retval;
        }

        /// <summary>
        /// Returns the world X position for a given pixel X position in the relative component's parent coordinate system.
        /// This method assumes that the axis with a 0 X position and Y position is the top left corner.
        /// </summary>
        public unsafe float Pixel_To_Component_X_Pos (int pixel_x, ComponentClass relative_to)
        {
            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);

            RectangleF relative_parent_rect = relative_to.WorldBounds;
            float scene_pix_x_size = ((float) pixel_x) / scene_size.Width;
            return relative_parent_rect.Left + (scene_pix_x_size);
        }

        /// <summary>
        /// Returns the world Y position for a given pixel Y position in the relative component's parent coordinate system.
        /// This method assumes that the axis with a 0 X position and Y position is the top left corner.
        /// </summary>
        public unsafe float Pixel_To_Component_Y_Pos (int pixel_y, ComponentClass relative_to)
        {
            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);

            RectangleF relative_parent_rect = relative_to.WorldBounds;
            float scene_pix_y_size = ((float) pixel_y) / scene_size.Height;
            return relative_parent_rect.Top + (scene_pix_y_size);
        }

        /// <summary>
        /// Returns the world width in a given pixel width in the relative component's parent coordinate system
        /// by dividing the pixel width by the Scene's current pixel width.
        /// </summary>
        public unsafe float Pixel_To_Component_Width (int pixel_width)
        {
            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);

            // Pure size conversion; no parent offset applies to widths.
            return (float) pixel_width / scene_size.Width;
        }

        /// <summary>
        /// Returns the world height in a given pixel height in the relative component's parent coordinate system
        /// by dividing the pixel height by the Scene's current pixel height.
        /// </summary>
        public unsafe float Pixel_To_Component_Height (int pixel_height)
        {
            // Pixel Size of Scene
            GUIGenericComponentClass* comp = Component;
            Size scene_size = new Size (comp->WindowWidth, comp->WindowHeight);

            return (float) pixel_height / scene_size.Height;
        }

        /// <summary>
        /// Removes the given sprite child component from this scene.
        /// </summary>
        public unsafe void Remove_Component (ComponentClass component)
        {
            // The cached wrapper is dropped before the native removal so the cache never holds a
            // wrapper for a component the scene no longer owns.
            ManagedWrapperFactory.Remove_From_Cache (component.Component);
            Component->Remove_Component (component.Component);
        }

        // Gives every focusable sub component that has no tab order yet the default tab order.
        public int Build_Initial_Focus_List ()
        {
            ArrayList sub_comp_set = new ArrayList ();
            Collect_All_Sub_Components (sub_comp_set);

            int added = 0;
            foreach (ComponentClass component in sub_comp_set) {
                if (component.AllowFocus && component.TabOrder == -1) {
                    // All newly added entries share the same TabOrder, so their relative order is
                    // left to whatever orders ties.
                    component.TabOrder = 65536;
                    ++added;
                }
            }

            return added;
        }

        #region Size Changed Event

        public event EventHandler SizeChanged {
            // Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe do
            // not lose handlers.
            [MethodImpl (MethodImplOptions.Synchronized)]
            add { sizeChangedHandler += value; }
            [MethodImpl (MethodImplOptions.Synchronized)]
            remove { sizeChangedHandler -= value; }
        }

        #endregion

        #region Instance Variables

        private EventHandler sizeChangedHandler;
        protected int NextComponentIndex;
        protected bool AnimationModeVar;
        protected string CurrentAnimationNameVar;
        protected float CurrentAnimationTimeVar;

        #endregion

        /// <summary>
        /// Component is the native generic component reinterpreted as a scene; this is valid only
        /// when the wrapped component really is a scene.
        /// </summary>
        protected unsafe GUISceneClass* Get_Scene_Ptr ()
        {
            return (GUISceneClass*) Component;
        }
    }
}
