using System;
using System.Runtime.InteropServices;

namespace ZenvoTia.GUI 
{
	[Serializable]
	[EditorDrawn("Menu","icon_menu")]
	public unsafe class MenuClass : ListBoxClass
	{
		
		/// <summary>
		/// The false is passed through to the ListBoxClass constructor; MenuClass offers no
		/// parameterless constructor, so it always wraps an existing native component.
		/// </summary>
		public MenuClass (GUIGenericComponentClass* component) : base (component, false) { }
		
		/// <summary>
		/// If this is false, can be used to just supply custom animations.
		/// By default, menus will play their expanding animation in the OnShow
		/// Flow control point and reverse it in the OnHide control point.
		/// 
		/// Subclass to change this or any control point behavior.
		/// </summary>
		public bool PlaysBuiltInAnimations
		{
			[param:MarshalAs(UnmanagedType.U1)]
			set {Get_Menu_Ptr()->playsBuiltInAnimations = value;}
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Menu_Ptr()->playsBuiltInAnimations;}
		}
		
		/// <summary>
		/// Challenge this method by checking for components with the given name in the underlying 
		/// component flow or GUI scene tables. XnaContent.PackMenu.Has_Entry_Component ("Save", "Result")
		/// can be used when your flow has actions named something like "Save_Pack" and "Save_Image." 
		/// Always returns false for non-existent rows/columns.
		/// </summary>
		/// <param name="row_name">The named table row (ex: "Save")</param>
		/// <param name="column_name">The named table column (ex: "Result") </param>
		[return: MarshalAs (UnmanagedType.U1)]
		public bool Has_Entry_Component (string row_name, string column_name)
		{
			// Presence is judged only by a non-null lookup result, so an unknown row or column
			// gives false rather than an exception.
			return (Get_Entry_Component(row_name, column_name) != null);
		}
		
		/// <summary>
		/// Sets selected to 1, which signals all of our children to present themselves.
		/// </summary>
		public override void Handle_Component_Selected ()
		{
			// Only the native selected flag is written here; any showing of children depends on
			// that flag and happens elsewhere.
			Get_Menu_Ptr()->selected = 1;
		}
		
		/// <summary>
		/// Sets selected to 0, which signals all of our children to hide themselves.
		/// </summary>
		public override void Handle_Component_Unselected ()
		{
			Get_Menu_Ptr()->selected = 0;
		}
		
		/// <summary>
		/// Unchecked cast; valid only when the wrapped component is a native menu.
		/// </summary>
		protected GUIMenuClass* Get_Menu_Ptr ()
		{
			return (GUIMenuClass*) Component;
		}
	}
}
