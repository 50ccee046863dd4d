/*
 * Holds part of the model wrapper: properties that read or write fields of the native 3D model
 * component, plus a list of animation files found on disk. CameraFOV is kept natively in radians
 * but shown in degrees. LoopAnimation is a raw flag with no native call after the write.
 */
namespace ZenvoTia.GUI
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	using ZenvoTia.Graphics;
	using ZenvoTia.AppInterfaces;
	using ZenvoTia.Math;

	using HDC = System .IntPtr;

	/// <summary>
	/// A 3D rendering component
	/// </summary>
	[Serializable]
	[EditorDrawn("Model", "icon_model")]
	public partial class ModelClass
		: ComponentClass
	{
		#region PROPERTIES

		#region CameraFOV

		public unsafe float CameraFOV
		{
			get 
			{
				// Converts radians to degrees, so a stored 1.5707964 reads back as 90. The setter
				// multiplies by the inverse factor and then calls nwd.
				return (float)((double)(*(float*)((int)Get_Model_Ptr() + 0x210)) * 57.2957763671875);
			}

			set 
			{
				*(float*)((int)Get_Model_Ptr() + 0x210) = value * 0.017453292f;
				Module1.nwd((GUIGenericComponentClass*)Get_Model_Ptr());
			}
		}

		#endregion

		#region LoopAnimation

		public unsafe bool LoopAnimation
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				return *(bool*)((int)Get_Model_Ptr() + 0x22c) != false;
			}
			[param: MarshalAs(UnmanagedType.U1)] 
			set
			{
				*(bool*)((int)Get_Model_Ptr() + 0x22c) = value;
			}
		}

		#endregion

		#region AnimationList

		public string[] AnimationList
		{
			get
			{
				// Searches Art\Models relative to the current working directory for ModelName +
				// "_*.ala". For example, model "tank" with tank_Fire.ala and tank_idle.ala yields
				// "(none)", "tank_fire" and "tank_idle". Slot 0 is always "(none)", and each name
				// keeps its model prefix and is lowercased.
				string[] animationFileNames = Directory.GetFiles(Path.Combine("Art", "Models"), this.ModelName + "_*.ala");
				string[] animationList = new string[animationFileNames.Length + 1];
				animationList[0] = "(none)";
				int num2 = animationFileNames.Length - 1;
				for (int i = 0; i <= num2; i++)
				{
					animationList[i + 1] = Path.GetFileNameWithoutExtension(animationFileNames[i]).ToLower();
				}
				return animationList;
			}
		}

		#endregion

		#endregion

		#region METHODS

		protected unsafe GUI3DModelClass* Get_Model_Ptr()
		{
			return (GUI3DModelClass*)this.Component;
		}
		#endregion
	}
}
