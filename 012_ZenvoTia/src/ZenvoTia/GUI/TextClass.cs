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
	/// A text rendering component
	/// </summary>
	[Serializable]
	[EditorDrawn("Text", "icon_text")]
	public class TextClass
		: ComponentClass
	{
		#region ENUMERATIONS

		#region text justification enumeration

		/// <summary>
		/// Values are cast directly to GUIFontClass.JustifyType in the setters, so these numbers
		/// must stay in step with the native enumeration.
		/// </summary>
		public enum JustifyType
		{
			Right							= 2,
			Center							= 1,
			Left							= 0
		}

		#endregion

		#region text vertical justification enumeration

		/// <summary>
		/// Cast directly to GUIFontClass.VJustifyType when set, so the numbers must match the
		/// native values.
		/// </summary>
		public enum TextVerticalJustifyType
		{
			Bottom							= 2,
			Center							= 1,
			Top								= 0
		}

		#endregion

		#region teletype mode enumeration

		public enum TeletypeModeEnum
		{
			Toggle							= 1,
			Percent							= 0
		}

		#endregion

		#region text rotation enumeration

		/// <summary>
		/// Cast directly to GUITextureDataClass.OrientationType in both directions, so the order
		/// and values must match the native enumeration.
		/// </summary>
		public enum TextureRotation
		{
			Flip_Vertical					= 5,
			Flip_Horizontal					= 4,
			Three_Quarter_Turn				= 3,
			Half_Turn						= 2,
			Quarter_Turn					= 1,
			None							= 0
		}

		#endregion

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// Wraps an existing native component; the parameterless constructor asks the base to
		/// create a new text component instead.
		/// </summary>
		public unsafe TextClass(GUIGenericComponentClass* component)
			: base(component)
		{
			
		}

		public TextClass()
			: base(GUIComponentType.GUI_TYPE_TEXT)
		{
			
		}

		#endregion

		#region PROPERTIES

		#region TextID

		/// <summary>
		/// sets text using a language ID
		/// </summary>
		public string TextID
		{
			// Write-only; the value goes through the inherited Text setter.
			set
			{
				this.Text = value;
			}
		}

		#endregion

		#region FontObject

		/// <summary>
		/// sets a font for this text component
		/// </summary>
		public unsafe FontClass FontObject
		{
			set
			{
				// A null font, or a font without a native object behind it, is ignored and the
				// current font is kept.
				if (value != null && value.Get_Font() != null)
				{
					Module1.ocn(Get_Text_Ptr(), value.Get_Font());
				}
			}
		}

		#endregion

		#region Justification

		/// <summary>
		/// gets/sets the horizontal justification type for this text
		/// Right = 2, Center = 1, Left = 0
		/// </summary>
		public unsafe TextClass.JustifyType Justification
		{
			set
			{
				Module1.oco(Get_Text_Ptr(), (GUIFontClass.JustifyType)value);
			}
		}

		#endregion

		#region TextVertJustification

		/// <summary>
		/// gets/sets the vertical justification type for this text component
		/// Bottom = 2, Center = 1, Top = 0
		/// </summary>
		public unsafe TextVerticalJustifyType TextVertJustification
		{
			set
			{
				Module1.ocp(Get_Text_Ptr(), (GUIFontClass.VJustifyType)value);
			}
		}

		#endregion

		#region CapsLock

		/// <summary>
		/// gets/sets whether or not to convert all letters to capital letters
		/// </summary>
		public unsafe bool CapsLock
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Reads the native flag byte directly but writes through a native call, so the
				// offset must match the native text block layout.
				return *(bool*)((int)Get_Text_Ptr() + 0x258) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocu(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region Background

		public unsafe bool Background
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The flag byte sits right after CapsLock in the native text block.
				return *(bool*)((int)Get_Text_Ptr() + 0x259) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocv(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region Background Tiling

		/// <summary>
		/// gets/sets whether or not the exterior will tile 
		/// </summary>
		public unsafe bool TileExterior
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.odf(Get_Text_Ptr());
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.odd(Get_Text_Ptr(), value);
			}
		}

		/// <summary>
		/// gets/sets whether or not the interior of the background will tile
		/// </summary>
		public unsafe bool TileInterior
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.odg(Get_Text_Ptr());
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ode(Get_Text_Ptr(), value);
			}
		}

		/// <summary>
		/// gets/sets whether or not the background can use partial tiles along the edges
		/// </summary>
		public unsafe bool UsePartialTilesExterior
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.odb(Get_Text_Ptr());
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocz(Get_Text_Ptr(), value);
			}
		}

		/// <summary>
		/// gets/sets whether or not the background can use partial tiles in the center
		/// </summary>
		public unsafe bool UsePartialTilesInterior
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.odc(Get_Text_Ptr());
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.oda(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region TextureRotationMode

		/// <summary>
		/// gets/sets the texture rotation mode for the background
		/// Flip_Vertical = 5, Flip_Horizontal = 4, Three_Quarter_Turn = 3, Half_Turn = 2, Quarter_Turn = 1, None = 0
		/// </summary>
		public unsafe TextureRotation TextureRotationMode
		{
			get
			{
				return (TextureRotation)Module1.odi(Get_Text_Ptr());
			}

			set
			{
				Module1.odh(Get_Text_Ptr(), (GUITextureDataClass.OrientationType)value);
			}
		}

		#endregion

		#region AutoResize

		/// <summary>
		/// gets/sets whether or not to resize the background depending on the size of the text
		/// </summary>
		public unsafe bool AutoResize
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Third flag byte after CapsLock and Background; writes still go through the
				// native setter so any dependent state is updated.
				return *(bool*)((int)Get_Text_Ptr() + 0x25A) != false;
			}

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocw(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region HorizontalPadding

		/// <summary>
		/// gets/sets how far to reach away from the letters horizontally
		/// </summary>
		public unsafe float HorizontalPadding
		{
			get
			{
				// Native float at this offset; the padding is set through a native call rather
				// than written directly.
				float num = *(float*)((int)Get_Text_Ptr() + 0x25c);
				return num;
			}
			set
			{
				Module1.ocx(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region VerticalPadding

		/// <summary>
		/// gets/sets how far to reach away from the letters vertically
		/// </summary>
		public unsafe float VerticalPadding
		{
			get
			{
				float num = *(float*)((int)Get_Text_Ptr() + 0x260);
				return num;
			}
			set
			{
				Module1.ocy(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region TextureSet

		/// <summary>
		/// gets/sets the base name of the texture set for the background
		/// </summary>
		public override string TextureSet
		{
			get
			{
				return base.TextureSet;
			}
		}

		#endregion

		#region WordWrap

		/// <summary>
		/// gets/sets whether or not to wrap the text when it goes over a certain size
		/// </summary>
		public unsafe bool WordWrap
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocq(Get_Text_Ptr(), value);
			}
		}

		#endregion 

		#region Truncate

		/// <summary>
		/// Gets/Sets whether this text component should truncate at the rectangle.
		/// </summary>
		public unsafe bool Truncate
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocr(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region ParseSubtext

		/// <summary>
		/// gets/sets whether or not to parse the text
		/// </summary>
		public unsafe bool ParseSubtext
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.oct(Get_Text_Ptr());
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ocs(Get_Text_Ptr(), value);
			}
		}

		#endregion

		#region TeletypeMode

		/// <summary>
		/// gets/sets the text rendering mode -- letter-for-letter as the text is set or displaying everything at once
		/// Toggle = 1, Percent = 0
		/// </summary>
		public unsafe TeletypeModeEnum TeletypeMode
		{
			get
			{
				// Read and written directly at this offset with no native call, so nothing is told
				// about a change of mode.
				return (TeletypeModeEnum)((int)*(int*)((int)Get_Text_Ptr() + 0x240));
			}
			set
			{
				*(int*)((int)Get_Text_Ptr() + 0x240) = (int)value;
			}
		}

		#endregion

		#region TeletypeSecondsPerChar

		/// <summary>
		/// gets/sets how many seconds the teletype takes per character
		/// </summary>
		public unsafe float TeletypeSecondsPerChar
		{
			get
			{
				// Written straight into native memory; no range check, so zero or negative values
				// reach the renderer unchanged.
				float num = *(float*)((int)Get_Text_Ptr() + 0x250);
				return num;
			}
			set
			{
				*(float*)((int)Get_Text_Ptr() + 0x250) = value;
			}
		}

		#endregion

		#endregion

		#region METHODS

		/// <summary>
		/// Reinterprets the base component pointer; only valid while the wrapped component really
		/// is a text block.
		/// </summary>
		protected unsafe GUITextBlockClass* Get_Text_Ptr()
		{
			return (GUITextBlockClass*)this.Component;
		}

		#endregion
	}
}
