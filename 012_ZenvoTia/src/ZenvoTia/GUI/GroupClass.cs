/*
 * Exposes a native group component's optimization flag, layout type and layout size limits,
 * reading most of them as raw fields at fixed offsets from Get_Group_Ptr. Optimized is answered by
 * Module1.IsGroupOptimized, while AllowsOptimization is a stored flag the caller may change.
 * Changing WindowLike also asks Module1 to refresh the group's layout.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Group", "icon_group"), Serializable]
    public unsafe class GroupClass : ComponentClass
    {
        public unsafe GroupClass(GUIGenericComponentClass* component) : base(component)
        {
        }

        public GroupClass() : base(GUIComponentType.GUI_GROUP)
        {
        }

        /// <summary>
        /// Read-only and computed by Module1, as distinct from the stored AllowsOptimization byte
        /// at 577.
        /// </summary>
        public virtual bool Optimized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsGroupOptimized(this.Get_Group_Ptr());
            }
        }

        public virtual bool AllowsOptimization
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at 577 (0x241) reads as true; the setter writes the byte with
                // no layout refresh.
                return *((byte*) this.Get_Group_Ptr() + 577) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) this.Get_Group_Ptr() + 577)) = value;
            }
        }

        public GroupLayoutType LayoutType
        {
            get
            {
                // The int at 0x234 is cast straight to GroupLayoutType, so values outside 0 to 5
                // come back as unnamed enum values.
                return (GroupLayoutType) (*((int*) ((byte*) this.Get_Group_Ptr() + 0x234)));
            }
        }

        public virtual float MaximumLayoutPixelHeight
        {
            get
            {
                float num = *((float*) ((byte*) this.Get_Group_Ptr() + 0x23c));
                return num;
            }
        }

        public virtual float MaximumLayoutPixelWidth
        {
            get
            {
                // The width limit sits at 568 (0x238), just before the height limit at 0x23c.
                float num = *((float*) ((byte*) this.Get_Group_Ptr() + 568));
                return num;
            }
        }

        public virtual bool SizeAroundHiddenChildren
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The byte at 576 (0x240) sits next to the AllowsOptimization byte at 577.
                return *((byte*) this.Get_Group_Ptr() + 576) != 0;
            }
        }

        /// <summary>
        /// Only the setter is overridden, so the getter is inherited from the base. The base value
        /// is set first, and the group layout is refreshed afterwards.
        /// </summary>
        public override bool WindowLike
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                base.WindowLike = value;
                Module1.RefreshGroupLayout(this.Get_Group_Ptr());
            }
        }

        protected GUIGroupClass* Get_Group_Ptr()
        {
            return (GUIGroupClass*) this.Component;
        }

        public enum GroupLayoutType
        {
            Justified = 5,
            FlowVertical = 4,
            FlowHorizontal = 3,
            BoxVertical = 2,
            BoxHorizontal = 1,
            None = 0
        }
    }
}
