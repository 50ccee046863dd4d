/*
 * Wraps a native GUI component for managed code and forwards most properties and animation edits
 * to engine calls. The constructors and Attach either take a reference on an existing component or
 * create a new one, and ManagedWrapperFactory chooses which path to use and caches the result.
 * Bounds are kept relative to the parent, so world bounds are built by walking up the Parent
 * chain. Every key-frame edit first makes the animation the component's own and then raises the
 * animation-changed event. The string helpers convert to and from the engine's 28-byte string
 * layout.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using ZedGraph;

    public unsafe partial class ComponentClass
    {
        /// <summary>
        /// Wraps a native component and holds one reference on it.
        /// </summary>
        public ComponentClass(GUIGenericComponentClass* component)
        {
            // The extra reference keeps the native component alive while this wrapper points at
            // it; the type-based constructors skip it because creating the component already gives
            // them one.
            Module1.RefCountClass_Add_Ref((RefCountClass*) component);
            this.Component = component;
            // Every construction path, Attach included, starts with an empty cache, so
            // KeyFrameDataCache is never null after any of them.
            this.KeyFrameDataCache = new Dictionary<string, object>();
        }

        /// <summary>
        /// Creates a new native component of the given type; its first reference is this wrapper's.
        /// </summary>
        public ComponentClass(GUIComponentType component_type)
        {
            this.Component = Module1.GUIComponentManager_Create_Component(component_type);
            this.KeyFrameDataCache = new Dictionary<string, object>();
        }

        /// <summary>
        /// Creates a new native component of the type that belongs to this wrapper's class.
        /// </summary>
        public ComponentClass()
        {
            // The native type comes from the factory's reverse lookup on the runtime class; a
            // class that isn't in its table gets GUI_UNKNOWN.
            this.Component = Module1.GUIComponentManager_Create_Component(ManagedWrapperFactory.Get_Component_Type(this.GetType()));
            this.KeyFrameDataCache = new Dictionary<string, object>();
        }

        public object Clone()
        {
            // The clone is wrapped through the factory, so it gets the wrapper class that matches
            // its native type and is cached like any other component.
            return ManagedWrapperFactory.Create_Component((long) Module1.GUIGenericComponentClass_Clone(this.Component));
        }

        public virtual RectangleF WorldBounds
        {
            get
            {
                RectangleF bounds = this.Bounds;
                // Each ancestor's Bounds is relative to its own parent, so adding every ancestor's
                // location gives the world position. For example, own (5,5), parent (10,0) and
                // grandparent (100,20) give (115,25). The size is left unchanged.
                for (ComponentClass parent = this.Parent; parent != null; parent = parent.Parent)
                {
                    bounds.Offset(parent.Bounds.Location);
                }
                return bounds;
            }
            set
            {
                // World location minus local location is the summed ancestor offset, (110,20) in
                // the example above; that offset is taken off the new value before it is stored as
                // local bounds.
                PointF offset = this.WorldBounds.Location - new SizeF(this.Bounds.Location);
                value.Offset(-offset.X, -offset.Y);
                this.Bounds = value;
            }
        }

        public virtual string TextureSet
        {
            get
            {
                // The returned pointer is read up to its terminating null and copied into a
                // managed string.
                return new string(Module1.GUIGenericComponentClass_Get_Texture_Set(this.Component));
            }
            set
            {
                // The managed string is pinned only while this block runs, so the engine gets a
                // pointer that is valid just for this one call.
                fixed (char* name = value)
                {
                    Module1.GUIGenericComponentClass_Set_Texture_Set(this.Component, name);
                }
            }
        }

        public virtual string[] AvailableTextureSets
        {
            get
            {
                return Module1.GUIGenericComponentClass_Get_Available_Texture_Sets(this.Component);
            }
        }

        public virtual bool WindowLike
        {
            get
            {
                // Reads and writes the native field directly; no engine call or change event is
                // involved.
                return this.Component->WindowLike;
            }
            set
            {
                this.Component->WindowLike = value;
            }
        }
    
        /// <summary>
        /// Attaches a wrapper made without a constructor to a native component (ManagedWrapperFactory).
        /// </summary>
        internal void Attach(GUIGenericComponentClass* component)
        {
            Module1.RefCountClass_Add_Ref((RefCountClass*) component);
            this.Component = component;
            this.KeyFrameDataCache = new Dictionary<string, object>();
        }

        public virtual string Text
        {
            get
            {
                return new string(Module1.GUIGenericComponentClass_Get_Text(this.Component));
            }
            set
            {
                fixed (char* text = value)
                {
                    Module1.GUIGenericComponentClass_Set_Text(this.Component, text);
                }
            }
        }

        public int TabOrder
        {
            get
            {
                return this.Component->TabOrder;
            }
            set
            {
                this.Component->TabOrder = value;
            }
        }

        public virtual RectangleF WorldBoundsNative
        {
            get
            {
                // Unlike WorldBounds, which is summed in managed code, this asks the engine; the
                // Rect's z and w are used as width and height.
                Rect bounds = Module1.GUIGenericComponentClass_Get_World_Bounds_Native(this.Component);
                return new RectangleF(bounds.x, bounds.y, bounds.z, bounds.w);
            }
        }

        /// <summary>
        /// Turns world bounds into bounds relative to the parent, the inverse of WorldBounds.
        /// </summary>
        public RectangleF World_To_Local(RectangleF world_bounds)
        {
            ComponentClass parent = this.Parent;
            if (parent != null)
            {
                // Subtracts the parent's world location, which is the same ancestor sum that
                // WorldBounds adds, so World_To_Local(WorldBounds) gives back Bounds. With no
                // parent, the bounds are already world bounds.
                PointF origin = parent.WorldBounds.Location;
                world_bounds.Offset(-origin.X, -origin.Y);
            }
            return world_bounds;
        }

        public GUIAnimationApplicationType Get_Application_Type(string anim_application)
        {
            // The enum value is the name's position in EngineClass.AnimationApplications, so that
            // array's order must match the enum. A name that isn't in the array gives
            // Array.IndexOf's -1.
            return (GUIAnimationApplicationType) Array.IndexOf(EngineClass.AnimationApplications, anim_application);
        }

        public bool Is_Valid_Animation_Name(string name)
        {
            fixed (char* text = name)
            {
                return Module1.GUIGenericComponentClass_Is_Valid_Animation_Name(this.Component, text);
            }
        }

        public bool Add_Animation(string name)
        {
            fixed (char* text = name)
            {
                return Module1.GUIGenericComponentClass_Add_Animation(this.Component, text);
            }
        }

        public bool Remove_Animation(string name)
        {
            fixed (char* text = name)
            {
                return Module1.GUIGenericComponentClass_Remove_Animation(this.Component, text);
            }
        }

        public void Rename_Animation(string old_name, string new_name)
        {
            fixed (char* old_text = old_name)
            fixed (char* new_text = new_name)
            {
                // Both names are pinned together for the one native call, and the change event is
                // raised only after the rename returns.
                Module1.GUIGenericComponentClass_Rename_Animation(this.Component, old_text, new_text);
            }
            this.OnAnimationChanged();
        }

        public void Play_Animation(string name)
        {
            fixed (char* text = name)
            {
                Module1.GUIGenericComponentClass_Play_Animation(this.Component, text);
            }
        }

        /// <summary>
        /// Gives this component its own copy of a shared animation before it is edited.
        /// </summary>
        public void Disconnect_Animation_From_Library()
        {
            Module1.GUIGenericComponentClass_Disconnect_Animation_From_Library(this.Component);
        }

        public void Add_Key_Frame(string anim_application, float time, float value)
        {
            // Runs before each key is added, so the key lands on this component's own animation
            // resource.
            this.Disconnect_Animation_From_Library();
            Module1.GUIAnimationClass_Add_Key_Frame(this.Component->AnimationResource, this.Get_Application_Type(anim_application), time, value);
            this.OnAnimationChanged();
        }

        public void Add_Key_Frame(string anim_application, float time, int value)
        {
            // Converts to float and goes through the float overload, which does the disconnect and
            // raises the event.
            this.Add_Key_Frame(anim_application, time, (float) value);
        }

        public void Add_Key_Frame(string anim_application, float time, RGBAWrapperClass value)
        {
            this.Disconnect_Animation_From_Library();
            // The managed colour is copied into a native struct on the stack; its address is valid
            // only for the call that follows.
            RGBAClass color = new RGBAClass { r = value.r, g = value.g, b = value.b, a = value.a };
            Module1.GUIAnimationClass_Add_Color_Key_Frame(this.Component->AnimationResource, this.Get_Application_Type(anim_application), time, &color);
            this.OnAnimationChanged();
        }

        public void Add_Key_Frame(string anim_application, float time, string value)
        {
            this.Disconnect_Animation_From_Library();
            fixed (char* text = value)
            {
                Module1.GUIAnimationClass_Add_Texture_Key_Frame(this.Component->AnimationResource, this.Get_Application_Type(anim_application), time, text);
            }
            this.OnAnimationChanged();
        }

        /// <summary>
        /// The keys of one application of the named animation as chart points: X is the frame
        /// (time times 30), Y the value.
        /// </summary>
        public PointPairList Get_Key_Frames(string animation_name, string anim_application)
        {
            PointPairList list = new PointPairList();
            GUIAnimationClass* animation;
            fixed (char* text = animation_name)
            {
                // The name is pinned only during the lookup; the returned animation pointer is
                // used after the block ends.
                animation = Module1.GUIGenericComponentClass_Get_Animation(this.Component, text);
            }
            // An unknown animation name gives an empty list, not null.
            if (animation == null)
            {
                return list;
            }
            GUIAnimationApplicationType type = this.Get_Application_Type(anim_application);
            int count = Module1.GUIAnimationClass_Get_Key_Frame_Count(animation, type);
            for (int i = 0; i < count; i++)
            {
                float time, value;
                // Time and value come back through pointers to locals. A key at time 0.5 is
                // plotted at X 15.
                Module1.GUIAnimationClass_Get_Key_Frame(animation, type, i, &time, &value);
                list.Add(time * 30.0, value);
            }
            return list;
        }

        /// <summary>
        /// Called after a property that animations drive has changed, so the animation's base state
        /// follows it.
        /// </summary>
        protected void Handle_Animated_Property_Change(GUIAnimationApplicationType application_type)
        {
            Module1.GUIGenericComponentClass_Handle_Animated_Property_Change(this.Component, application_type);
        }

        /// <summary>
        /// A new native string (the engine's 28-byte string: text inline up to 15 bytes, else a
        /// pointer to it; length at 16, capacity at 20) holding the given text.
        /// </summary>
        internal static std.FixedStringBuffer* Native_String(string text)
        {
            // A null text becomes an empty string, and the bytes use the system default encoding.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text ?? "");
            byte* native = (byte*) Module1.@new(28);
            byte* chars = native;
            // Text of 16 bytes or more can't fit inline with its null, so it gets a separate
            // buffer of length plus one, and that buffer's address goes in the first four bytes.
            // For example, "Hello" (5 bytes) stays inline with capacity 15, while a 20-byte text
            // goes to a 21-byte buffer with capacity 20.
            if (bytes.Length >= 16)
            {
                chars = (byte*) Module1.@new((uint) bytes.Length + 1);
                *(int*) native = (int) chars;
            }
            for (int i = 0; i < bytes.Length; i++)
            {
                chars[i] = bytes[i];
            }
            // The terminator goes right after the last byte; when the text is inline, that is
            // index 15 at most.
            chars[bytes.Length] = 0;
            *(int*) (native + 16) = bytes.Length;
            *(int*) (native + 20) = System.Math.Max(15, bytes.Length);
            return (std.FixedStringBuffer*) native;
        }

        internal static string Managed_String(std.FixedStringBuffer* native)
        {
            // A null native string maps to null, not to an empty string.
            if (native == null)
            {
                return null;
            }
            int length = *(int*) ((byte*) native + 16);
            // The capacity decides where the text is, mirroring Native_String: at 16 or more, the
            // first four bytes hold a pointer; otherwise the text sits in the header itself. Only
            // the stored length is read, so the terminator isn't needed.
            sbyte* chars = *(int*) ((byte*) native + 20) >= 16 ? (sbyte*) *(int*) native : (sbyte*) native;
            return new string(chars, 0, length);
        }

        private void OnAnimationChanged()
        {
            // The handler is copied to a local so the null check and the call use the same
            // delegate, even if subscribers change in between.
            EventHandler handler = this.AnimationChangedInternal;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
