/*
 * Wraps a native text button component. Checkable and the two text margins are raw fields in the
 * component's memory; the margin setters follow the write with nwd, while Checkable's setter does
 * not. CheckState and IsRadioButton are read straight from memory but written only through native
 * calls on the button base type. Caps lock, justification, word wrap and truncation use native
 * getter and setter pairs. TextID simply forwards its value to Text.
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
	/// A text driven button control
	/// </summary>
	[Serializable]
	[EditorDrawn("Text Button", "icon_button")]
	public class TextButtonClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe TextButtonClass(GUIGenericComponentClass* component)
			: base(component)
		{
			
		}

		public TextButtonClass()
			: base(GUIComponentType.GUI_TYPE_TEXT_BUTTON)
		{
			
		}

		#endregion

		#region PROPERTIES

		#region Checkable

		public unsafe bool Checkable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Text_Button_Ptr() + 0x1e9) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((int)Get_Text_Button_Ptr() + 0x1e9) = value;
			}
		}

		#endregion

		#region CheckState

		public unsafe CheckStateEnum CheckState
		{
			get
			{
				// Reads the raw int at 0x1ec and casts it to CheckStateEnum by number, so
				// CheckStateEnum's numbering has to match ButtonCheckState, which the setter casts
				// to.
				return (CheckStateEnum)((int)*(int*)((int)Get_Text_Button_Ptr() + 0x1ec));
			}

			set
			{
				// Sets the state through ocj on the button base with the fixed flags true and
				// false, instead of writing the field the getter reads.
				Module1.ocj((GUIButtonBase*)Get_Text_Button_Ptr(), (ButtonCheckState)value, true, false);
			}
		}

		#endregion

		#region IsRadioButton

		public unsafe bool IsRadioButton
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				return *(bool*)((int)Get_Text_Button_Ptr() + 0x1f0) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ock((GUIButtonBase*)Get_Text_Button_Ptr(), value);
			}
		}

		#endregion

		#region TextID

		/// <summary>
		/// sets text using the specified language ID
		/// </summary>
		public string TextID
		{
			set
			{
				this.Text = value;
			}
		}

		#endregion

		#region CapsLock

		public unsafe bool CapsLock
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.och(Get_Text_Button_Ptr());
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocg(Get_Text_Button_Ptr(), value);
			}
		}

		#endregion

		#region TextMargins X & Y

		public unsafe float TextMarginX
		{
			get
			{
				return *(float*)((int)Get_Text_Button_Ptr() + 0x230);
			}

			set
			{
				*(float*)((int)Get_Text_Button_Ptr() + 0x230) = value;
				Module1.nwd((GUIGenericComponentClass*)Get_Text_Button_Ptr());
			}
		}

		public unsafe float TextMarginY
		{
			get
			{
				return *(float*)((int)Get_Text_Button_Ptr() + 0x234);
			}

			set
			{
				*(float*)((int)Get_Text_Button_Ptr() + 0x234) = value;
				Module1.nwd((GUIGenericComponentClass*)Get_Text_Button_Ptr());
			}
		}

		#endregion

		#region Justification

		public unsafe TextClass.JustifyType Justification
		{
			get
			{
				return (TextClass.JustifyType)((int)Module1.ocb(Get_Text_Button_Ptr()));
			}

			set
			{
				// Casts by number between TextClass.JustifyType (Left 0, Center 1, Right 2) and
				// the native font justification type, in both directions.
				Module1.oca(Get_Text_Button_Ptr(), (GUIFontClass.JustifyType)value);
			}
		}

		#endregion

		#region DefaultHeight

		public unsafe static int DefaultHeight
		{
			get
			{
				// Static query by component type. The last argument is 0 here, while the progress
				// and slider bars pass 1.
				return Module1.nzl(Module1.oga(Module1.jry(), GUIComponentType.GUI_TYPE_TEXT_BUTTON, 0));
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

		#region Wordwrap

		public unsafe bool WordWrap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.ocd(Get_Text_Button_Ptr());
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				Module1.occ(Get_Text_Button_Ptr(), value);
			}
		}

		#endregion

		#region Truncate

		public unsafe bool Truncate
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.ocf(Get_Text_Button_Ptr());
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				Module1.oce(Get_Text_Button_Ptr(), value);
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUITextButtonClass* Get_Text_Button_Ptr()
		{
			return (GUITextButtonClass*)this.Component;
		}

		#endregion
	}
}
