/*
 * Wraps a native slider bar component. Steps is a raw int field kept at one or more. Horizontal
 * goes through the native calls nzz and nzy, and switching orientation also swaps the bar's
 * on-screen size, just as the progress bar does. DefaultHeight is a static query by component
 * type.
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
	/// Slider bar control
	/// </summary>
	[Serializable]
	[EditorDrawn("Slider Bar", "icon_slider")]
	public class SliderBarClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe SliderBarClass(GUIGenericComponentClass* component)
			: base(component)
		{

		}

		public SliderBarClass()
			: base(GUIComponentType.GUI_TYPE_SLIDER_BAR)
		{
			
		}

		#endregion

		#region PROPERTIES

		#region Steps

		public unsafe int Steps
		{
			get
			{
				return *(int*)((int)Get_Slider_Bar_Ptr() + 0x240);
			}

			set
			{
				int steps;
				// Values below 2 are stored as 1, so 0 or -5 become 1 while 10 stays 10; the
				// slider never holds zero steps.
				if (value > 1)
				{
					steps = value;
				}
				else
				{
					steps = 1;
				}
				//end if
				*(int*)((int)Get_Slider_Bar_Ptr() + 0x240) = steps;
			}
		}

		#endregion

		#region DefaultHeight

		public unsafe static int DefaultHeight
		{
			get
			{
				return Module1.nzl(Module1.oga(Module1.jry(), GUIComponentType.GUI_TYPE_SLIDER_BAR, 1));
			}
		}

		#endregion

		#region Horizontal

		public unsafe bool Horizontal
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool value = Module1.nzz(Get_Slider_Bar_Ptr());
				return value;
			}

			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				if (value != Module1.nzz(Get_Slider_Bar_Ptr()))
				{
					Module1.nzy(Get_Slider_Bar_Ptr(), value);

					// The bounds are fractions of the window. Converting to rounded pixels before
					// swapping keeps the pixel shape: for example, 0.25x0.05 in an 800x600 window
					// becomes 200x30 pixels and then 0.0375x0.333.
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

		#region TextureSet

		public override string TextureSet
		{
			get
			{
				return base.TextureSet;
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUISliderBarClass* Get_Slider_Bar_Ptr()
		{
			return (GUISliderBarClass*)this.Component;
		}

		#endregion
	}
}
