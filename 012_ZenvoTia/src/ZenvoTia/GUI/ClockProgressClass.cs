/*
 * Wraps a native clock progress component, which it reaches through Get_Clock_Ptr by
 * reinterpreting the base Component pointer. Right after the base is built, both constructors call
 * obe with 0.75, and they dispose the wrapper if that call throws. RenderMode and the editor
 * preview switch forward to native calls. Reading the preview flag is the exception: it takes a
 * byte straight from the component's memory.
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
	/// rendering component for clock "progress bars"
	/// </summary>
	[Serializable]
	[EditorDrawn("Clock", "icon_clock")]
	public class ClockProgressClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe ClockProgressClass(GUIGenericComponentClass* component) : base(component)
		{
			bool flag_app_init = false;

			// flag_app_init is set only after obe returns. If obe throws, the finally block
			// disposes the half-built wrapper before the exception leaves the constructor.
			try
			{
				Module1.obe(this.Get_Clock_Ptr(), 0.75f);
				flag_app_init = true;
			}
			finally
			{
				if (!flag_app_init)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe ClockProgressClass()
			: base(GUIComponentType.GUI_TYPE_CLOCK_PROGRESS)
		{
			bool flag_app_init = false;

			try
			{
				Module1.obe((GUIClockProgressClass*)this.Component, 0.75f);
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

		#region RenderMode

		public unsafe RenderModeType RenderMode
		{
			get
			{
				return (RenderModeType)Module1.obc(this.Get_Clock_Ptr());
			}

			set
			{
				Module1.obd(this.Get_Clock_Ptr(), (alPrimRenderMode)value);
			}
		}

		#endregion

		#endregion

		#region METHODS

		public unsafe void Enable_Editor_Preview([param: MarshalAs(UnmanagedType.U1)] bool onoff)
		{
			Module1.obf(this.Get_Clock_Ptr(), onoff);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Editor_Preview_Enabled()
		{
			// Reads the byte at offset 0x20c of the native component directly instead of asking
			// through a native call; any nonzero byte counts as true.
			return *(bool*)((int)Get_Clock_Ptr() + 0x20c) != false;
		}

		protected unsafe GUIClockProgressClass* Get_Clock_Ptr()
		{
			return (GUIClockProgressClass*)this.Component;
		}

		#endregion
	}
}
