/*
 * Wraps a native movie quad component. The constructor prepares the native object with nzs,
 * calling ohx first when the int at offset 0x294 is zero, and disposes the wrapper if either call
 * throws. Loop, HasAlpha and HasAudio are raw flags in the component's memory. Changing HasAlpha
 * reruns nzs, the same step the constructor ends with. RenderMode changes are sent natively and
 * reported for animation only when the mode really differs.
 */
namespace ZenvoTia.GUI
{
	using System;
	using System.Runtime.InteropServices;

	using ZenvoTia.Graphics;
	using ZenvoTia.Math;
	using ZenvoTia.Common;

	using HWND = System.IntPtr;
	using HDC = System.IntPtr;

	/// <summary>
	/// rendering component for movies
	/// </summary>
	[Serializable]
	[EditorDrawn("Movie", "icon_movie")]
	public class MovieClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe MovieClass(GUIGenericComponentClass* component)
			: base(component)
		{
			bool flag_exception = false;

			try
			{
				GUIGenericComponentClass* ptr = this.Component;
				if (*(int*)((int)ptr + 0x294) == 0)
				{
					Module1.ohx((GUIMovieQuadClass*)ptr);
				}
				//end if
				Module1.nzs((GUIMovieQuadClass*)this.Component);
				// Despite its name, this flag marks success. It is set only after both native
				// calls return, so the finally block disposes the wrapper only when one of them
				// threw.
				flag_exception = true;
			}
			finally
			{
				if (!flag_exception)
				{
					this.Dispose(true);
				}
			}
		}

		#endregion

		#region PROPERTIES

		#region Loop

		public unsafe bool Loop
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				return *(bool*)((int)Get_Movie_Ptr() + 0x2b0) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set 
			{
				*(bool*)((int)Get_Movie_Ptr() + 0x2b0) = value;
			}
		}

		#endregion

		#region HasAlpha

		public unsafe bool HasAlpha
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Movie_Ptr() + 0x2b1) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				*(bool*)((int)Get_Movie_Ptr() + 0x2b1) = value;
				Module1.nzs(Get_Movie_Ptr());
			}
		}

		#endregion

		#region RenderMode

		public unsafe RenderModeType RenderMode
		{
			get
			{
				return (RenderModeType)Module1.nzr(Get_Movie_Ptr());
			}
			
			set
			{
				// Comparing first skips both the native write and the animation notification when
				// the mode is unchanged.
				if ((int)value != (int)Module1.nzr(Get_Movie_Ptr()))
				{
					Module1.nzq(Get_Movie_Ptr(), (alPrimRenderMode)value);
					Handle_Animated_Property_Change(GUIAnimationApplicationType.GUI_ANIMATION_APPLY_MOVIE_RENDER_MODE);
				}
			}
		}

		#endregion

		#region HasAudio

		public unsafe bool HasAudio
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Movie_Ptr() + 0x2ac) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				*(bool*)((int)Get_Movie_Ptr() + 0x2ac) = value;
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUIMovieQuadClass* Get_Movie_Ptr()
		{
			return (GUIMovieQuadClass*)this.Component;
		}

		#endregion
	}
}
