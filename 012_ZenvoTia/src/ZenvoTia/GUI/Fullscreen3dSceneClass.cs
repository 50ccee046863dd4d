/*
 * Exposes a full-screen 3D scene component whose only extra state is a post-effects chain string.
 * That string crosses to native code as a null-terminated ANSI buffer in both directions.
 */
namespace ZenvoTia.GUI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [EditorDrawn("Fullscreen3DScene", null)]
    public class Fullscreen3dSceneClass : SceneClass
    {
        public Fullscreen3dSceneClass() : base(GUIComponentType.GUI_FULLSCREEN_3D_SCENE)
        {
        }

        public unsafe string PostFXChain
        {
            get
            {
                sbyte* buffer = Module1.GetPostFXChain(this.Get_Fullscreen_3D_Scene_Ptr());
                return new string(buffer);
            }
            set
            {
                // StringToHGlobalAnsi allocates an unmanaged copy of value. That copy is freed as
                // soon as SetPostFXChain returns, so it is valid only during that call.
                IntPtr ptr = Marshal.StringToHGlobalAnsi(value);
                Module1.SetPostFXChain(this.Get_Fullscreen_3D_Scene_Ptr(), (sbyte*) ptr.ToPointer());
                Marshal.FreeHGlobal(ptr);
            }
        }

        protected unsafe GUIFullscreen3DSceneClass* Get_Fullscreen_3D_Scene_Ptr()
        {
            return (GUIFullscreen3DSceneClass*) this.Component;
        }
    }
}
