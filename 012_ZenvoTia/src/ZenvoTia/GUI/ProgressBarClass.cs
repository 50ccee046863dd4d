/*
 * Wraps a native progress bar component. The parameterless constructor creates a new bar and
 * passes 1 to oej, the same call the Filled setter uses, whereas adopting an existing component
 * changes nothing. Most getters read flags or floats directly from the component's memory. Setters
 * go through native calls, or, for RightToLeft, write the field and then call nwd. Switching the
 * bar between horizontal and vertical also swaps its on-screen width and height.
 */
namespace ZenvoTia.GUI
{
	using System;
	using System.Runtime.InteropServices;
	using System.Drawing;

	using ZenvoTia.Graphics;
	using ZenvoTia.Math;
	using ZenvoTia.Common;

	using HWND = System.IntPtr;
	using HDC = System.IntPtr;

	/// <summary>
	/// Rendering component for showing the progress of """"""""ANYTHING""""""""
	/// </summary>
	[Serializable]
	[EditorDrawn("Progress Bar", "icon_progress")]
	public class ProgressBarClass 
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe ProgressBarClass(GUIGenericComponentClass* component)
			: base(component)
		{

		}

		public unsafe ProgressBarClass() 
			: base(GUIComponentType.GUI_TYPE_PROGRESS_BAR)
		{
			bool flag_app_init = false;

			try
			{
				Module1.oej((GUIProgressBarClass*)this.Component, 1f);
				flag_app_init = true;
			}
			finally
			{
				if (!flag_app_init)
				{
					this.Dispose(true);
				}
			}
		}

		#endregion

		#region PROPERTIES

		#region DefaultHeight

		/// <summary>
		/// Static: the native side is queried by component type, so the result is the same for
		/// every progress bar and no instance is needed.
		/// </summary>
		public unsafe static int DefaultHeight
		{
			get
			{
				return Module1.nzl(Module1.oga(Module1.jry(), GUIComponentType.GUI_TYPE_PROGRESS_BAR, 1));
			}
		}

		#endregion

		#region Filled

		public unsafe float Filled
		{
			get 
			{
				float num = *(float*)((int)Get_Progress_Bar_Ptr() + 0x228);
				return num;
			}
			set
			{
				Module1.oej(Get_Progress_Bar_Ptr(), value);
			}
		}
		#endregion

		#region Horizontal

		public unsafe bool Horizontal
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Progress_Bar_Ptr() + 556) != false;
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				// Acts only when the orientation really changes, so setting the same value twice
				// does not swap the size back.
				if ((value ? 1 : 0) != Convert.ToInt32((bool)(*(bool*)((int)Get_Progress_Bar_Ptr() + 556))))
				{
					Module1.oem(Get_Progress_Bar_Ptr(), value);

					// The bounds are treated as fractions of the window size. They are turned into
					// pixels rounded to nearest, swapped, and divided again. For example, in an
					// 800x600 window, 0.25x0.05 gives 200x30 pixels, and the new bounds become
					// 30/800 = 0.0375 wide and 200/600 ≈ 0.333 high. The pixel shape is kept, only
					// turned.
					RectangleF rect = this.WorldBounds;

					int width = (int)(rect.Width * (float)(this.Get_Scene().WindowSize.Width) + 0.5);
					int height = (int)(rect.Height * (float)(this.Get_Scene().WindowSize.Height) + 0.5);

					rect.Width = (float)height / (float)(this.Get_Scene().WindowSize.Width);
					rect.Height = (float)width / (float)(this.Get_Scene().WindowSize.Height);
					this.WorldBounds = rect;
				}
			}
		}
		#endregion

		#region RightToLeft

		public unsafe bool RightToLeft
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Progress_Bar_Ptr() + 0x22d) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				*(bool*)((int)Get_Progress_Bar_Ptr() + 0x22d) = value;
				Module1.nwd((GUIGenericComponentClass*)Get_Progress_Bar_Ptr());
			}
		}
		#endregion

		#region SegmentCount

		public unsafe float SegmentCount
		{
			get
			{
				return (float)(double)Module1.oef(Get_Progress_Bar_Ptr());
			}
			set
			{
				// Rounds to the nearest whole count by adding 0.5 before the cast, so 3.5 becomes
				// 4 and 3.4 becomes 3.
				Module1.oeg(Get_Progress_Bar_Ptr(), (uint)((double)(value) + 0.5));
			}
		}
		#endregion

		#region TextureSet

		public override string TextureSet
		{
			get
			{
				return base.TextureSet;
			}
		}

		#endregion

		#region TileMiddle

		/// <summary>
		/// controls whther or not the middle component in the progress bar tiles -- only for middle 1 and 2 states
		/// </summary>
		public unsafe bool TileMiddle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Progress_Bar_Ptr() + 0x22e) != false;
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				Module1.oen(Get_Progress_Bar_Ptr(), value);
			}
		}
		#endregion


		#region TileFilledMiddle

		/// <summary>
		/// controls whther or not the middle component in the progress bar tiles -- only for middle 1 and 2 states
		/// </summary>
		public unsafe bool TileFilledMiddle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Progress_Bar_Ptr() + 0x22f) != false;
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				Module1.oeo(Get_Progress_Bar_Ptr(), value);
			}
		}
		#endregion

		#endregion

		#region METHODS

		/// <summary>
		/// resizes progress bar so that segments look uniform
		/// </summary>
		public unsafe void Size_To_Segments()
		{
			Module1.oec(Get_Progress_Bar_Ptr());
		}

		protected unsafe GUIProgressBarClass* Get_Progress_Bar_Ptr()
		{
			return (GUIProgressBarClass*)this.Component;
		}

		#endregion
	}
}
