/*
 * Wraps a native line component. The getters for Width, OffsetV and TexSizeV read floats straight
 * from the component's memory. Their setters go through native calls and then report the change to
 * Handle_Animated_Property_Change with the matching animation kind. The start and end points, in
 * local and world form, are write-only and pass the native pointer of a Vector2Class to the native
 * side. Parent is rebuilt from a pointer stored in the generic component.
 */
namespace ZenvoTia.GUI
{
	#region USING DIRECTIVES

	using System;
	using System.Drawing;

	using ZenvoTia.Math;

	#endregion

	[Serializable]
	public class LineClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe LineClass(GUIGenericComponentClass* component)
			: base(component)
		{

		}

		public LineClass()
			: base(GUIComponentType.GUI_TYPE_LINE)
		{
			
		}

		#endregion

		#region PROPERTIES

		#region OffsetV

		public unsafe float OffsetV
		{
			get
			{
				float value = *(float*)((int)Get_Line_Ptr() + 0x20c);
				return value;
			}

			set
			{
				Module1.obp(Get_Line_Ptr(), value);
				Handle_Animated_Property_Change(GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_OFFSET_V);
			}
		}

		#endregion

		#region TexSizeV

		public unsafe float TexSizeV
		{
			get
			{
				float value = *(float*)((int)Get_Line_Ptr() + 0x210);
				return value;
			}

			set
			{
				Module1.obq(Get_Line_Ptr(), value);
				Handle_Animated_Property_Change(GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_SIZE_V);
			}
		}

		#endregion

		#region WorldBounds

		public override RectangleF WorldBounds
		{
			get 
			{
 				return base.WorldBounds;
			}
		}

		#endregion

		#region Start_Point

		public unsafe Vector2Class Start_Point
		{
			set
			{
				// Write-only: the point is handed over as the vector's native pointer and cannot
				// be read back through this wrapper, unlike Width and the V values.
				Module1.obr(Get_Line_Ptr(), value.Get_Native_Ptr());
			}
		}

		#endregion

		#region End_Point

		public unsafe Vector2Class End_Point
		{
			set
			{
				Module1.obs(Get_Line_Ptr(), value.Get_Native_Ptr());
			}
		}

		#endregion

		#region World_Start_Point

		public unsafe Vector2Class World_Start_Point
		{
			set
			{
				Module1.obu(Get_Line_Ptr(), value.Get_Native_Ptr());
			}
		}

		#endregion

		#region World_End_Point

		public unsafe Vector2Class World_End_Point
		{
			set
			{
				Module1.obv(Get_Line_Ptr(), value.Get_Native_Ptr());
			}
		}

		#endregion

		#region Width

		public unsafe float Width
		{
			get
			{
				return *(float*)((int)Get_Line_Ptr() + 0x208);
			}

			set
			{
				Module1.obt(Get_Line_Ptr(), value);
				Handle_Animated_Property_Change(GUIAnimationApplicationType.GUI_ANIMATION_APPLY_LINE_WIDTH);
			}
		}

		#endregion

		#region Parent

		public unsafe override ComponentClass Parent
		{
			get
			{
				// Reads a 32-bit pointer at offset 0x10 of the generic component. Zero means the
				// line has no parent and yields null; any other value is passed to
				// ManagedWrapperFactory to build a wrapper.
				int ptr = (int)((void*)*(int*)((int)((void*)this.Component) + 0x10));
				ComponentClass component;
				if (ptr != 0)
				{
					component = ManagedWrapperFactory.Create_Component(ptr);
				}
				else
				{
					component = null;
				}
				return component;
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUILineClass* Get_Line_Ptr()
		{
			return (GUILineClass*)this.Component;
		}

		#endregion
	}
}
