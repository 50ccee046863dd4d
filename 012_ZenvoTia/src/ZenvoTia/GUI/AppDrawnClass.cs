/*
 * Wraps a native GUI component of the app-drawn type and adds no members of its own. One
 * constructor adopts an existing native component pointer, and the other asks the base class to
 * create a new one by type.
 */
namespace ZenvoTia.GUI
{
	using System;

	using ZenvoTia.Graphics;
	using ZenvoTia.AppInterfaces;
	using ZenvoTia.Math;
	using ZenvoTia.Common;

	using HWND = System.IntPtr;
	using HDC = System.IntPtr;

	/// <summary>
	/// Rendering component for app-drawn items
	/// </summary>
	[Serializable]
	[EditorDrawn("App-Drawn Item", "icon_app_drawn")]
	public class AppDrawnClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe AppDrawnClass(GUIGenericComponentClass* component) : base(component)
		{

		}

		public unsafe AppDrawnClass() 
			: base(GUIComponentType.GUI_TYPE_APP_DRAWN)
		{
			
		}

		#endregion
	}
}
