/*
 * Wraps a native GUI component, held through a raw pointer, in a managed class that an editor can
 * bind to, clone and serialize. Most properties read or write fields of the native structure
 * directly, while bounds, justification, margins, z-order and effects go through Module1 functions
 * so that the native side can update itself. The animation-editing methods convert graph point
 * lists into key frames, using the owning scene to map pixel values into component coordinates
 * before storing them. Recursive operations walk Get_Children, which is empty here, so on this
 * class they act on the component alone. The native reference is released at most once, by Dispose
 * or by the finalizer, and identity (Equals and GetHashCode) follows the native pointer rather
 * than the wrapper object.
 */
namespace ZenvoTia.GUI
{
    using ZenvoTia;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ZedGraph;

    [Serializable]
    public unsafe partial class ComponentClass : ICloneable, IDisposable
    {
        /// <summary>
        /// Excluded from serialization, so a deserialized or cloned wrapper starts with no handlers
        /// attached to this event.
        /// </summary>
        [NonSerialized]
        protected EventHandler AnimationChangedInternal;
        /// <summary>
        /// Native object this wrapper refers to. Nearly every member dereferences it without a null
        /// check, so it must be valid until Dispose or the finalizer clears it to null.
        /// </summary>
        protected internal GUIGenericComponentClass* Component;
        /// <summary>
        /// Set to true once the native reference has been released, alongside nulling Component, so
        /// callers can tell a released wrapper apart from a live one.
        /// </summary>
        protected bool ComponentReleased;
        /// <summary>
        /// Maps an animation application name to editor-side data, read and written by
        /// Get_Key_Frame_Data and Add_Key_Frame_Data.
        /// </summary>
        protected Dictionary<string, object> KeyFrameDataCache;

        /// <summary>
        /// Releases this wrapper's reference on the native component and clears the pointer. The
        /// null check makes any repeated call a no-op, so the reference count drops only once.
        /// </summary>
        private void Destroy_Component()
        {
            GUIGenericComponentClass* component = this.Component;
            if (component != null)
            {
                Module1.RefCountClass_Release((RefCountClass*) component);
                this.ComponentReleased = true;
                this.Component = null;
            }
        }

        /// <summary>
        /// The getter copies the four native fields into a fresh RectangleF, so changing the
        /// returned value does not affect the component. The setter goes through the native setter
        /// instead of writing the fields, which lets the native side react to the change.
        /// </summary>
        public virtual RectangleF Bounds
        {
            get
            {
                RectangleF ef = new RectangleF();
                ef.X = this.Component->Bounds.X;
                ef.Y = this.Component->Bounds.Y;
                ef.Width = this.Component->Bounds.Width;
                ef.Height = this.Component->Bounds.Height;
                return ef;
            }
            set
            {
                Module1.GUIGenericComponentClass_Set_Bounds(this.Component, value.X, value.Y, value.Width, value.Height);
            }
        }

        public float BrighteningAmount
        {
            get
            {
                return this.Component->BrighteningAmount;
            }
        }

        /// <summary>
        /// A zero parent pointer means there is no parent and yields null. Otherwise the factory
        /// builds a wrapper for the pointer, so each read can return a different wrapper object
        /// that still compares equal through Equals.
        /// </summary>
        public virtual ComponentClass Parent
        {
            get
            {
                uint ptr = (uint) this.Component->Parent;
                if (ptr != 0)
                {
                    return ManagedWrapperFactory.Create_Component(ptr);
                }
                return null;
            }
        }

        /// <summary>
        /// Does nothing unless the component belongs to a scene that is in animation mode. In that
        /// case it replays the scene's current animation on this component.
        /// </summary>
        public void Play_Current_Animation()
        {
            SceneClass class2 = this.Get_Scene();
            if ((class2 != null) && class2.AnimationMode)
            {
                this.Play_Animation(class2.CurrentAnimationName);
            }
        }

        public bool MouseCollision
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->MouseCollision;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.Component->MouseCollision = value;
            }
        }

        public bool Hidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->Hidden;
            }
        }

        public bool AllowOverlayEffects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->AllowOverlayEffects;
            }
        }

        public bool EventSource
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->EventSource;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.Component->EventSource = value;
            }
        }

        public bool EditorHidden
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->EditorHidden;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.Component->EditorHidden = value;
            }
        }

        /// <summary>
        /// The native RGBA value is packed into a single integer and passed to Color.FromArgb,
        /// which reads that integer as ARGB.
        /// </summary>
        public Color EditorNodeColor
        {
            get
            {
                return Color.FromArgb((int) Module1.PackRgbaColor(&this.Component->EditorNodeColor));
            }
        }

        public bool Expanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->Expanded;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.Component->Expanded = value;
            }
        }

        /// <summary>
        /// Converts between this enum and the native enum by casting the numeric value, so each
        /// member's number must match the native definition. Writes go through a native setter
        /// rather than a field store.
        /// </summary>
        public ScreenJustifyType ScreenJustification
        {
            get
            {
                return (ScreenJustifyType) this.Component->ScreenHorizontalJustification;
            }
            set
            {
                Module1.GUIGenericComponentClass_Set_Screen_Horizontal_Justification(this.Component, (GUIGenericComponentClass.ScreenJustifyType) value);
            }
        }

        /// <summary>
        /// Also converted by number. The vertical members are numbered differently from
        /// ScreenJustifyType (for example Stretch is 5 here and 6 there), so the two enums cannot
        /// be used in place of each other.
        /// </summary>
        public ScreenVerticalJustifyType ScreenVerticalJustification
        {
            get
            {
                return (ScreenVerticalJustifyType) this.Component->ScreenVerticalJustification;
            }
            set
            {
                Module1.GUIGenericComponentClass_Set_Screen_Vertical_Justification(this.Component, (GUIGenericComponentClass.ScreenVerticalJustifyType) value);
            }
        }

        /// <summary>
        /// The base class has no slider bar: it returns an empty rectangle and ignores any value
        /// written.
        /// </summary>
        public virtual RectangleF SliderBarBounds
        {
            get
            {
                return new RectangleF();
            }
            set
            {
            }
        }

        public virtual void Reset_Slider_Bar()
        {
        }

        /// <summary>
        /// Get_Modified_Bounds reads this and SizeLocked. With the base class returning false for
        /// both, every move and resize is allowed.
        /// </summary>
        public virtual bool PositionLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public virtual bool SizeLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public virtual bool IsOptimizedQuad
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public bool Initialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->Initialized;
            }
        }

        /// <summary>
        /// True when the native component has an animation resource attached, whatever that
        /// animation is.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Animation_Is_Active()
        {
            return (this.Component->AnimationResource != null);
        }

        public virtual void Handle_Component_Selected()
        {
        }

        public virtual void Handle_Component_Unselected()
        {
        }

        /// <summary>
        /// Casts the wrapper the factory creates for the native scene pointer to SceneClass.
        /// Remove_Key_Frames, Replace_Key_Frames and the other animation editing methods use it to
        /// reach the scene's current animation state.
        /// </summary>
        public virtual SceneClass Get_Scene()
        {
            return (SceneClass) ManagedWrapperFactory.Create_Component((uint) this.Component->Scene);
        }

        public GUIGenericComponentClass* Get_Component()
        {
            return this.Component;
        }

        /// <summary>
        /// The base class adds only itself to output_list, since it has no children.
        /// </summary>
        public virtual void Collect_All_Sub_Components(ArrayList output_list)
        {
            output_list.Add(this);
        }

        /// <summary>
        /// Returns a new, empty list on every call. The recursive animation and base-state methods
        /// depend on this, so for this class they affect only the component itself.
        /// </summary>
        public virtual ArrayList Get_Children()
        {
            return new ArrayList();
        }

        /// <summary>
        /// Z-order changes are handled entirely on the native side. The attribute names Move_Back
        /// for this method and Move_Forward for Move_Back.
        /// </summary>
        [UndoableMethod("Move_Back", false)]
        public void Move_Forward()
        {
            Module1.GUIGenericComponentClass_Move_Forward(this.Component);
        }

        [UndoableMethod("Move_Forward", false)]
        public void Move_Back()
        {
            Module1.GUIGenericComponentClass_Move_Back(this.Component);
        }

        [UndoableMethod("Bring To Front", false)]
        public void Bring_To_Front()
        {
            Module1.GUIGenericComponentClass_Bring_To_Front(this.Component);
        }

        [UndoableMethod("Send To Back", false)]
        public void Send_To_Back()
        {
            Module1.GUIGenericComponentClass_Send_To_Back(this.Component);
        }

        /// <summary>
        /// Handles the children first and then this component. The non-short-circuit | means every
        /// child and this component are always processed. The result is true if any of those calls
        /// returned true, and null entries in the child list are skipped.
        /// </summary>
        [UndoableMethod("Remove_Animation_Recursive", true, true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Add_Animation_Recursive(string name)
        {
            ArrayList list = this.Get_Children();
            bool flag = false;
            for (int i = 0; i < list.Count; i++)
            {
                ComponentClass class2 = (ComponentClass) list[i];
                if (class2 != null)
                {
                    flag |= class2.Add_Animation_Recursive(name);
                }
            }
            return (this.Add_Animation(name) | flag);
        }

        /// <summary>
        /// Mirrors Add_Animation_Recursive: the name is removed from all children first and then
        /// from this component, and the result is the OR of every call.
        /// </summary>
        [UndoableMethod("Add_Animation_Recursive", true, true)]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Remove_Animation_Recursive(string name)
        {
            ArrayList list = this.Get_Children();
            bool flag = false;
            for (int i = 0; i < list.Count; i++)
            {
                ComponentClass class2 = (ComponentClass) list[i];
                if (class2 != null)
                {
                    flag |= class2.Remove_Animation_Recursive(name);
                }
            }
            return (this.Remove_Animation(name) | flag);
        }

        /// <summary>
        /// Drops every key for anim_application and rebuilds the keys from new_frames. Each point's
        /// X divided by 30 is the key time, so X = 45 gives 1.5. How Y becomes the key value
        /// depends on the application. Names not matched below leave the application with no keys
        /// at all. old_frames is never read here.
        /// </summary>
        [UndoableMethod("Reverse_Replace_Key_Frames", false, true)]
        public void Replace_Key_Frames(string anim_application, PointPairList old_frames, PointPairList new_frames)
        {
            this.Remove_Key_Frames(anim_application);
            SceneClass parent = this.Get_Scene();
            // A copy of the current world bounds in which one field is overwritten per frame.
            // World_To_Local then converts the whole rectangle, and only the matching local field
            // is stored.
            RectangleF worldBounds = this.WorldBounds;
            if (anim_application.Equals("POSX"))
            {
                for (int i = 0; i < new_frames.Count; i++)
                {
                    PointPair pair = new_frames[i];
                    // Y is a pixel position that the scene maps to a component X coordinate. After
                    // conversion to local space it becomes the key value.
                    float num2 = parent.Pixel_To_Component_X_Pos((int) pair.Y, parent);
                    worldBounds.X = num2;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair.X) / 30.0), this.World_To_Local(worldBounds).X);
                }
            }
            else if (anim_application.Equals("POSY"))
            {
                for (int j = 0; j < new_frames.Count; j++)
                {
                    PointPair pair2 = new_frames[j];
                    float num4 = parent.Pixel_To_Component_Y_Pos((int) pair2.Y, parent);
                    worldBounds.Y = num4;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair2.X) / 30.0), this.World_To_Local(worldBounds).Y);
                }
            }
            else if (anim_application.Equals("SIZEX"))
            {
                for (int k = 0; k < new_frames.Count; k++)
                {
                    PointPair pair3 = new_frames[k];
                    // Sizes go through the scene's width and height conversions, which unlike the
                    // position conversions take no scene argument.
                    float num6 = parent.Pixel_To_Component_Width((int) pair3.Y);
                    worldBounds.Width = num6;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair3.X) / 30.0), this.World_To_Local(worldBounds).Width);
                }
            }
            else if (anim_application.Equals("SIZEY"))
            {
                for (int m = 0; m < new_frames.Count; m++)
                {
                    PointPair pair4 = new_frames[m];
                    float num8 = parent.Pixel_To_Component_Height((int) pair4.Y);
                    worldBounds.Height = num8;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair4.X) / 30.0), this.World_To_Local(worldBounds).Height);
                }
            }
            else if ((anim_application.Equals("BRIGHTNESS") || anim_application.Equals("ALPHA")) || (anim_application.Equals("ROTATION") || anim_application.Equals("TELETYPE")))
            {
                for (int n = 0; n < new_frames.Count; n++)
                {
                    PointPair pair5 = new_frames[n];
                    this.Add_Key_Frame(anim_application, (float) (((float) pair5.X) / 30.0), (float) pair5.Y);
                }
            }
            else if (anim_application.Equals("HIDDEN") || anim_application.Equals("RENDER_MODE"))
            {
                for (int num9 = 0; num9 < new_frames.Count; num9++)
                {
                    PointPair pair6 = new_frames[num9];
                    // These applications store integer keys, so Y is rounded half-up: Floor(Y +
                    // 0.5) turns 0.6 into 1, 2.4 into 2 and 1.5 into 2.
                    this.Add_Key_Frame(anim_application, (float) (((float) pair6.X) / 30.0), (int) Math.Floor((double) (pair6.Y + 0.5)));
                }
            }
            else if (anim_application.Equals("LINE_WIDTH") || anim_application.Equals("OFFSETV") || anim_application.Equals("TEXSIZEV"))
            {
                for (int num10 = 0; num10 < new_frames.Count; num10++)
                {
                    PointPair pair7 = new_frames[num10];
                    this.Add_Key_Frame(anim_application, (float) (((float) pair7.X) / 30.0), (float) pair7.Y);
                }
            }
            else if (anim_application.Equals("TINT"))
            {
                for (int num11 = 0; num11 < new_frames.Count; num11++)
                {
                    PointPair pair8 = new_frames[num11];
                    // Tint and texture keys take their value from the point's Tag instead of from
                    // Y. The Tag must be an RGBAWrapperClass here, and a string for TEXTURE, or
                    // the cast throws.
                    RGBAWrapperClass tag = (RGBAWrapperClass) pair8.Tag;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair8.X) / 30.0), tag);
                }
            }
            else if (anim_application.Equals("TELETYPE_TOGGLE"))
            {
                for (int num12 = 0; num12 < new_frames.Count; num12++)
                {
                    PointPair pair9 = new_frames[num12];
                    this.Add_Key_Frame(anim_application, (float) (((float) pair9.X) / 30.0), (int) Math.Floor((double) (pair9.Y + 0.5)));
                }
            }
            else if (anim_application.Equals("TEXTURE"))
            {
                for (int num13 = 0; num13 < new_frames.Count; num13++)
                {
                    PointPair pair10 = new_frames[num13];
                    string str = (string) pair10.Tag;
                    this.Add_Key_Frame(anim_application, (float) (((float) pair10.X) / 30.0), str);
                }
            }
        }

        /// <summary>
        /// Swaps the two lists and calls Replace_Key_Frames, so whichever list comes second is the
        /// one applied.
        /// </summary>
        [UndoableMethod("Replace_Key_Frames", false, true)]
        public void Reverse_Replace_Key_Frames(string anim_application, PointPairList new_frames, PointPairList old_frames)
        {
            this.Replace_Key_Frames(anim_application, old_frames, new_frames);
        }

        /// <summary>
        /// Swaps the arguments and calls Rename_Animation, turning a rename from old_name to
        /// new_name back around.
        /// </summary>
        [UndoableMethod("Rename_Animation", false, true)]
        public void Reverse_Rename_Animation(string new_name, string old_name)
        {
            this.Rename_Animation(old_name, new_name);
        }

        /// <summary>
        /// If the scene is in animation mode, the current animation is replayed first so that the
        /// component holds that animation's resource. Only after that, if a resource is present, is
        /// it disconnected from the library and are all keys of the given type removed. This keeps
        /// shared library animations from being edited.
        /// </summary>
        public void Remove_Key_Frames(string anim_application)
        {
            SceneClass class2 = this.Get_Scene();
            if ((class2 != null) && class2.AnimationMode)
            {
                this.Play_Animation(class2.CurrentAnimationName);
            }
            if (this.Component->AnimationResource != null)
            {
                this.Disconnect_Animation_From_Library();
                GUIAnimationApplicationType type = this.Get_Application_Type(anim_application);
                Module1.GUIAnimationClass_Remove_Key_Frames(this.Component->AnimationResource, type);
            }
        }

        /// <summary>
        /// Removes only the key at the scene's current animation time, following the same
        /// replay-then-disconnect order as Remove_Key_Frames. The scene is looked up twice, and the
        /// first lookup supplies the time.
        /// </summary>
        [UndoableMethod("Set_Current_As_Key", false, true)]
        public void Remove_Current_Key(string anim_application)
        {
            SceneClass class2 = this.Get_Scene();
            SceneClass class3 = this.Get_Scene();
            if ((class3 != null) && class3.AnimationMode)
            {
                this.Play_Animation(class3.CurrentAnimationName);
            }
            if (this.Component->AnimationResource != null)
            {
                this.Disconnect_Animation_From_Library();
                GUIAnimationApplicationType type = this.Get_Application_Type(anim_application);
                Module1.GUIAnimationClass_Remove_Key_Frame(this.Component->AnimationResource, type, class2.CurrentAnimationTime);
            }
        }

        /// <summary>
        /// Reads keys from the scene's current animation. The scene must exist, since its
        /// CurrentAnimationName is read without a check.
        /// </summary>
        public PointPairList Get_Key_Frames(string anim_application)
        {
            return this.Get_Key_Frames(this.Get_Scene().CurrentAnimationName, anim_application);
        }

        /// <summary>
        /// Tries Animation_1, Animation_2 and so on until Is_Valid_Animation_Name accepts one. If
        /// Animation_1 and Animation_2 are rejected, it returns Animation_3.
        /// </summary>
        public string Get_New_Animation_Name()
        {
            string str;
            int num = 1;
            int num2 = 1;
            for (str = "Animation_" + num2.ToString(); !this.Is_Valid_Animation_Name(str); str = "Animation_" + num.ToString())
            {
                num++;
            }
            return str;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Should_Apply_Animation_As_Relative(GUIAnimationClass* animation, GUIAnimationApplicationType application_type)
        {
            return Module1.GUIGenericComponentClass_Should_Apply_Animation_As_Relative(this.Component, animation, application_type);
        }

        /// <summary>
        /// Finalizer path. Like Destroy_Component, it releases the native reference once and clears
        /// the pointer.
        /// </summary>
        private void Finalize_Component()
        {
            GUIGenericComponentClass* component = this.Component;
            if (component != null)
            {
                Module1.RefCountClass_Release((RefCountClass*) component);
                this.ComponentReleased = true;
                this.Component = null;
            }
        }

        /// <summary>
        /// Children are reset first. Then, if a previous animation resource is stored, it is
        /// swapped in, its progress is set to 0 and the current resource is restored, so the
        /// component shows the old animation's starting state without changing which animation is
        /// attached.
        /// </summary>
        [UndoableMethod("Sync_To_Animation_State", false)]
        public void Put_In_Base_State()
        {
            ArrayList list = this.Get_Children();
            for (int i = 0; i < list.Count; i++)
            {
                ComponentClass class2 = (ComponentClass) list[i];
                if (class2 != null)
                {
                    class2.Put_In_Base_State();
                }
            }
            GUIGenericComponentClass* component = this.Component;
            // Without a stored old resource, this component stays as it is and only its children
            // are reset.
            if (component->Animation_Old_Resource != null)
            {
                GUIAnimationClass* animationResource = component->AnimationResource;
                component->AnimationResource = component->Animation_Old_Resource;
                component = this.Component;
                Module1.GUIGenericComponentClass_Set_Animation_Progress(component->Animation_Old_Resource, component, 0f);
                this.Component->AnimationResource = animationResource;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Preserve_World_Bounds_On_Removal()
        {
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Preserve_World_Bounds_On_Add()
        {
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Can_Support_Child(ComponentClass a)
        {
            return false;
        }

        /// <summary>
        /// Derived from the native pointer, to match Equals. Two wrappers around the same native
        /// component hash alike, and all released wrappers, whose pointer is null, share one hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int) ((long) this.Component ^ -559038737);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object other)
        {
            ComponentClass class2 = (ComponentClass) other;
            if (class2 == null)
            {
                return false;
            }
            return (this.Component == class2.Component);
        }

        public bool AllowFocus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.Component->AllowFocus;
            }
        }

        /// <summary>
        /// Returns "(none)" when no custom effect is set, and otherwise copies the native string
        /// into a managed string. The dissolve properties below follow the same pattern.
        /// </summary>
        public string CustomEffect
        {
            get
            {
                if (Module1.GUIGenericComponentClass_Get_Custom_Effect(this.Component) != null)
                {
                    return new string(Module1.GUIGenericComponentClass_Get_Custom_Effect(this.Component));
                }
                return "(none)";
            }
        }

        public string DissolveInEffect
        {
            get
            {
                if (Module1.GUIGenericComponentClass_Get_Dissolve_In_Effect(this.Component) != null)
                {
                    return new string(Module1.GUIGenericComponentClass_Get_Dissolve_In_Effect(this.Component));
                }
                return "(none)";
            }
        }

        public string DissolveOutEffect
        {
            get
            {
                if (Module1.GUIGenericComponentClass_Get_Dissolve_Out_Effect(this.Component) != null)
                {
                    return new string(Module1.GUIGenericComponentClass_Get_Dissolve_Out_Effect(this.Component));
                }
                return "(none)";
            }
        }

        public void Dissolve_In()
        {
            Module1.GUIGenericComponentClass_Dissolve_In(this.Component);
        }

        public void Dissolve_Out()
        {
            Module1.GUIGenericComponentClass_Dissolve_Out(this.Component, false);
        }

        /// <summary>
        /// Stored as bit 2 (mask 4) of the native Attributes byte. The setter clears that bit and
        /// then ORs in the new value, so all other bits keep their value.
        /// </summary>
        public bool SceneFadeIn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.Component->Attributes & 4) == 4);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GUIGenericComponentClass* component = this.Component;
                int num = value ? 1 : 0;
                component->Attributes = (byte) ((component->Attributes & ~4) | (num << 2));
            }
        }

        /// <summary>
        /// Stored as bit 4 (mask 0x10) of Attributes. It is updated the same way as SceneFadeIn, so
        /// the two flags never disturb each other.
        /// </summary>
        public bool SceneFadeOut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.Component->Attributes & 0x10) == 0x10);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GUIGenericComponentClass* component = this.Component;
                int num = value ? 1 : 0;
                component->Attributes = (byte) ((component->Attributes & ~0x10) | (num << 4));
            }
        }

        /// <summary>
        /// Each margin setter stores the pixel value and then asks the native side to recalculate
        /// margins. Writing the field without that call would skip the recalculation.
        /// </summary>
        public float LeftLayoutMarginPixels
        {
            get
            {
                return this.Component->Left_Margin_Pixels;
            }
            set
            {
                this.Component->Left_Margin_Pixels = value;
                Module1.GUIGenericComponentClass_Recalculate_Margins(this.Component);
            }
        }

        public float TopLayoutMarginPixels
        {
            get
            {
                return this.Component->Top_Margin_Pixels;
            }
            set
            {
                this.Component->Top_Margin_Pixels = value;
                Module1.GUIGenericComponentClass_Recalculate_Margins(this.Component);
            }
        }

        public float RightLayoutMarginPixels
        {
            get
            {
                return this.Component->Right_Margin_Pixels;
            }
            set
            {
                this.Component->Right_Margin_Pixels = value;
                Module1.GUIGenericComponentClass_Recalculate_Margins(this.Component);
            }
        }

        public float BottomLayoutMarginPixels
        {
            get
            {
                return this.Component->Bottom_Margin_Pixels;
            }
            set
            {
                this.Component->Bottom_Margin_Pixels = value;
                Module1.GUIGenericComponentClass_Recalculate_Margins(this.Component);
            }
        }

        /// <summary>
        /// Returns null both when the application has no entry and when the entry holds null. The
        /// dictionary must already exist.
        /// </summary>
        public object Get_Key_Frame_Data(string application)
        {
            if (!this.KeyFrameDataCache.ContainsKey(application))
            {
                return null;
            }
            return this.KeyFrameDataCache[application];
        }

        /// <summary>
        /// Adds the entry or overwrites an existing one for the same application.
        /// </summary>
        public void Add_Key_Frame_Data(string application, object key_frame_data)
        {
            this.KeyFrameDataCache[application] = key_frame_data;
        }

        /// <summary>
        /// Applies a mouse drag of (delta_x, delta_y) in world space to the edge or corner named by
        /// mode and returns the new rectangle without changing the component. A locked position
        /// blocks Move, and locked size blocks every other mode, in which case the original bounds
        /// are returned. Holding Shift on a corner keeps the aspect ratio, and holding Alt keeps
        /// the center fixed. Negative sizes are flipped to positive at the end.
        /// </summary>
        public virtual RectangleF Get_Modified_Bounds(SizeMode mode, float delta_x, float delta_y)
        {
            RectangleF originalBounds = this.WorldBounds;
            if ((this.PositionLocked && (mode == SizeMode.Move)) || (this.SizeLocked && (mode != SizeMode.Move)))
            {
                return originalBounds;
            }
            RectangleF worldBounds = originalBounds;
            switch (mode)
            {
                // None is treated like Move, so with no handle selected the drag moves the whole
                // rectangle.
                case SizeMode.None:
                case SizeMode.Move:
                    worldBounds.X += delta_x;
                    worldBounds.Y += delta_y;
                    break;

                case SizeMode.TopLeft:
                    worldBounds.X += delta_x;
                    worldBounds.Y += delta_y;
                    worldBounds.Width -= delta_x;
                    worldBounds.Height -= delta_y;
                    break;

                case SizeMode.TopMiddle:
                    worldBounds.Y += delta_y;
                    worldBounds.Height -= delta_y;
                    break;

                case SizeMode.TopRight:
                    // With Shift held, the drag length is projected onto the rectangle's diagonal.
                    // The sign is -1 only when the drag points into the box (left and down), and Y
                    // gets the opposite sign because the top edge moves up as the box grows.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
                    {
                        double num8 = delta_x;
                        double num9 = delta_y;
                        double d = Math.Sqrt((num9 * num9) + (num8 * num8));
                        double num2 = Math.Atan2((double) worldBounds.Height, (double) worldBounds.Width);
                        float num4 = 1f;
                        if ((delta_x < 0f) && (delta_y > 0f))
                        {
                            num4 = -1f;
                        }
                        delta_x = ((float) Math.Abs((float) (Math.Cos(num2) * d))) * num4;
                        delta_y = ((float) Math.Abs((float) (Math.Sin(num2) * d))) * -num4;
                    }
                    worldBounds.Width += delta_x;
                    worldBounds.Y += delta_y;
                    worldBounds.Height -= delta_y;
                    break;

                case SizeMode.MiddleRight:
                    worldBounds.Width += delta_x;
                    break;

                case SizeMode.BottomRight:
                    // Example with Shift held: for width 200 and height 100, a drag of (30, 40)
                    // has length 50 along the diagonal angle atan2(100, 200). That gives deltas of
                    // about 44.7 and 22.4, for a new size of about 244.7 by 122.4, still 2:1. Only
                    // a drag that is negative on both axes shrinks the box.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
                    {
                        double num10 = delta_x;
                        double num11 = delta_y;
                        double num12 = Math.Sqrt((num11 * num11) + (num10 * num10));
                        double num5 = Math.Atan2((double) worldBounds.Height, (double) worldBounds.Width);
                        float num7 = 1f;
                        if ((delta_x < 0f) && (delta_y < 0f))
                        {
                            num7 = -1f;
                        }
                        delta_x = ((float) Math.Abs((float) (Math.Cos(num5) * num12))) * num7;
                        delta_y = ((float) Math.Abs((float) (Math.Sin(num5) * num12))) * num7;
                    }
                    worldBounds.Width += delta_x;
                    worldBounds.Height += delta_y;
                    break;

                case SizeMode.BottomMiddle:
                    worldBounds.Height += delta_y;
                    break;

                case SizeMode.BottomLeft:
                    // For the bottom-left corner the sign flips when dragging right and up, and X
                    // takes the opposite sign because the left edge moves left as the box grows.
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.None)
                    {
                        double num13 = delta_x;
                        double num14 = delta_y;
                        double num15 = Math.Sqrt((num14 * num14) + (num13 * num13));
                        double num6 = Math.Atan2((double) worldBounds.Height, (double) worldBounds.Width);
                        float num3 = 1f;
                        if ((delta_x > 0f) && (delta_y < 0f))
                        {
                            num3 = -1f;
                        }
                        delta_x = ((float) Math.Abs((float) (Math.Cos(num6) * num15))) * -num3;
                        delta_y = ((float) Math.Abs((float) (Math.Sin(num6) * num15))) * num3;
                    }
                    worldBounds.X += delta_x;
                    worldBounds.Width -= delta_x;
                    worldBounds.Height += delta_y;
                    break;

                case SizeMode.MiddleLeft:
                    worldBounds.X += delta_x;
                    worldBounds.Width -= delta_x;
                    break;
            }
            // With Alt held, the new size is centered on the original rectangle. For example, with
            // original X = 0 and width 100, a new width of 140 gives X = -20.
            if ((Control.ModifierKeys & Keys.Alt) != Keys.None)
            {
                double num16 = originalBounds.Width;
                double num17 = (num16 - worldBounds.Width) * 0.5;
                worldBounds.X = (float) (originalBounds.X + num17);
                double num18 = originalBounds.Height;
                double num19 = (num18 - worldBounds.Height) * 0.5;
                worldBounds.Y = (float) (originalBounds.Y + num19);
            }
            // A drag past the opposite edge leaves a negative size. Flipping it and shifting the
            // origin keeps the same area: X = 50 with width -30 becomes X = 20 with width 30.
            if (worldBounds.Width < 0f)
            {
                worldBounds.Width = -worldBounds.Width;
                worldBounds.X -= worldBounds.Width;
            }
            if (worldBounds.Height < 0f)
            {
                worldBounds.Height = -worldBounds.Height;
                worldBounds.Y -= worldBounds.Height;
            }
            return worldBounds;
        }

        /// <summary>
        /// Gives the name of the animation resource attached to the native component, or "(none)"
        /// when there is none.
        /// </summary>
        protected string Get_Playing_Animation()
        {
            GUIAnimationClass* animationResource = this.Component->AnimationResource;
            if (animationResource == null)
            {
                return "(none)";
            }
            return new string(Module1.StringClass_Peek_Buffer(&animationResource->Name));
        }

        /// <summary>
        /// disposing is true for an explicit Dispose and false from the finalizer. Both paths
        /// release the native reference the same way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy_Component();
            }
            else
            {
                this.Finalize_Component();
            }
        }

        /// <summary>
        /// Suppresses finalization after the release, so the finalizer does not run for an object
        /// that is already disposed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ComponentClass()
        {
            this.Dispose(false);
        }

        public enum ScreenJustifyType
        {
            Aspect_Stretch = 7,
            Center = 1,
            Left = 0,
            Left_And_Right = 5,
            Right = 2,
            Stretch = 6,
            True_Position = 3,
            Use_Parent = 4
        }

        public enum ScreenVerticalJustifyType
        {
            Aspect_Stretch = 7,
            Bottom = 2,
            Center = 1,
            Stretch = 5,
            Top = 0,
            Top_And_Bottom = 4,
            True_Position = 6,
            Use_Parent = 3
        }
    }
}
