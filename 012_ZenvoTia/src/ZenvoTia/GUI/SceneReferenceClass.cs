/*
 * Wraps a native component that shows another scene inside the current one. Both constructors run
 * nzh on the native object after the base is built, disposing the wrapper if it throws. The
 * referenced scene is found through a pointer at offset 0x234: NaturalSize reads its size there,
 * and HasValidScene tests it for zero. Two slider bar components, found through pointers at
 * offsets 576 and 580, share one TextureSet value. The four scroll margins are read-only floats.
 */
namespace ZenvoTia.GUI
{
	using System;
	using System.Drawing;

	using ZenvoTia.AppInterfaces;
	using ZenvoTia.Math;

	using HDC = System.IntPtr;

	/// <summary>
	/// Wrapper around components of Type GUI_TYPE_SCENE_REFERENCE
	/// </summary>
	[Serializable]
	[EditorDrawn("Imported Scene", "icon_import")]
	public class SceneReferenceClass
		: ComponentClass
	{
		#region CONSTRUCTORS

		public unsafe SceneReferenceClass(GUIGenericComponentClass* component) : base(component)
		{
			bool flag_app_init = false;

			// flag_app_init is set only once nzh returns. If nzh throws, finally disposes the
			// partly built wrapper before the exception propagates.
			try
			{
				Module1.nzh(this.Get_Scene_Reference_Ptr());
				flag_app_init = true;
			}
			finally
			{
				if(!flag_app_init)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Used to allow internal application allocations for this wrapper type
		/// </summary>
		public unsafe SceneReferenceClass() 
			: base(GUIComponentType.GUI_TYPE_SCENE_REFERENCE)
		{
			bool flag_app_init = false;

			try
			{
				Module1.nzh(this.Get_Scene_Reference_Ptr());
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

		#region Rotation

		public unsafe float Rotation
		{
			get 
			{
				// Stored natively in radians and shown in degrees. The setter converts back, so
				// setting 90 stores about 1.5707964 and then reports the change for animation.
				return (float)((double)(*(float*)((int)Get_Scene_Reference_Ptr() + 0x238)) * 57.2957763671875);
			}

			set 
			{
				Module1.nzg(Get_Scene_Reference_Ptr(), value * 0.017453292f);
				Handle_Animated_Property_Change(GUIAnimationApplicationType.GUI_ANIMATION_APPLY_SCENE_REFERENCE_ROTATION);
			}
		}

		#endregion

		#region NaturalSize

		public unsafe SizeF NaturalSize
		{
			get
			{
				// A zero pointer means no scene is referenced, the same test HasValidScene makes.
				// In that case a 32x32 pixel size is used instead.
				GUISceneClass* scene = (GUISceneClass*)((void*)*(int*)((int)Get_Scene_Reference_Ptr() + 0x234));
				SizeF result = default(SizeF);
				if (scene != null)
				{
					result.Width = (float)(*(short*)((int)scene + 0x42e));
					result.Height = (float)(*(short*)((int)scene + 0x430));
				}
				else
				{
					result.Width = 32f;
					result.Height = 32f;
				}
				// The pixel size is divided by this component's window size to match the
				// fractional bounds. A 400x300 scene in an 800x600 window gives 0.5x0.5, and the
				// 32x32 fallback gives 0.04 by about 0.0533.
				result.Width = (float)((double)(result.Width) / (double)(Get_Scene().WindowSize.Width));
				result.Height = (float)((double)(result.Height) / (double)(Get_Scene().WindowSize.Height));
				return result;
			}
		}

		#endregion

		#region HasValidScene

		public unsafe bool HasValidScene
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get 
			{
				return *(int*)((int)Get_Scene_Reference_Ptr() + 0x234) != 0;
			}
		}

		#endregion

		#region ClipByViewPort

		public unsafe bool ClipByViewPort
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Scene_Reference_Ptr() + 0x250) != false;
			}

			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				*(bool*)((int)Get_Scene_Reference_Ptr() + 0x250) = value;
			}
		}

		#endregion

		#region AutoScrollH & AutoScrollV

		/// <summary>
		/// AutoScrollH and AutoScrollV are adjacent raw flags at bytes 593 and 594, written with no
		/// native call afterwards.
		/// </summary>
		public unsafe bool AutoScrollH
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Scene_Reference_Ptr() + 593) != false;
			}

			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				*(bool*)((int)Get_Scene_Reference_Ptr() + 593) = value;
			}
		}

		public unsafe bool AutoScrollV
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return *(bool*)((int)Get_Scene_Reference_Ptr() + 594) != false;
			}

			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				*(bool*)((int)Get_Scene_Reference_Ptr() + 594) = value;
			}
		}

		#endregion

		#region TextureSet

		public unsafe override string TextureSet
		{
			get 
			{
				// The getter reads only the slider at offset 580. The setter writes the same value
				// to that slider and to the one at offset 576, so both stay in step. The cast
				// assumes the factory returns a SliderBarClass for these pointers.
				return ((SliderBarClass)ManagedWrapperFactory.Create_Component(*(int*)((int)Get_Scene_Reference_Ptr() + 580))).TextureSet;
			}

			set 
			{
				((SliderBarClass)ManagedWrapperFactory.Create_Component(*(int*)((int)Get_Scene_Reference_Ptr() + 580))).TextureSet = value;
				((SliderBarClass)ManagedWrapperFactory.Create_Component(*(int*)((int)Get_Scene_Reference_Ptr() + 576))).TextureSet = value;
			}
		}

		#endregion

		#region ScrollMarginLeft

		public unsafe float ScrollMarginLeft
		{
			get 
			{
				return *(float*)((int)Get_Scene_Reference_Ptr() + 0x25c);
			}
		}

		#endregion

		#region ScrollMarginTop

		public unsafe float ScrollMarginTop
		{
			get 
			{
				return *(float*)((int)Get_Scene_Reference_Ptr() + 0x260);
			}
		}

		#endregion

		#region ScrollMarginRight

		public unsafe float ScrollMarginRight
		{
			get 
			{
				return *(float*)((int)Get_Scene_Reference_Ptr() + 0x264);
			}
		}

		#endregion

		#region ScrollMarginBottom

		public unsafe float ScrollMarginBottom
		{
			get 
			{
				return *(float*)((int)Get_Scene_Reference_Ptr() + 0x268);
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUISceneReferenceClass* Get_Scene_Reference_Ptr()
		{
			return (GUISceneReferenceClass*)this.Component;
		}

		#endregion
	}
}
