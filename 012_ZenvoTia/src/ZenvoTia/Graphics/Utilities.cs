/*
 * Static helpers that unwrap managed scene, camera, box and vector objects into their native
 * pointers and pass them to native rendering routines.
 */
using System;

namespace ZenvoTia.Graphics
{
	/// <summary>
	/// Useful managed graphics centric methods.
	/// </summary>
	public partial class Utilities
	{
		/// <summary>
		/// Must be called before calling Managed_BuildAndRenderSkycube.
		/// </summary>
		public static void Setup_Skycube_Rendering(int resolution)
		{
            _Setup_Skycube_Rendering(resolution);
		}

        public unsafe static void Pre_Render(SceneClass managed_scene, CameraClass camera, uint render_options)
        {
            // The render options go through unchanged, and the last argument is always null.
            _PreRender(managed_scene.Get_Scene_Native(), camera.Get_Native_Ptr(), render_options, null);
        }

        /// <summary>
        /// The camera is taken by ref, but only its native pointer is used and the reference is
        /// never reassigned.
        /// </summary>
        public static void Setup_Camera(ref CameraClass camera, ZenvoTia.Math.Box3DClass bounds, ZenvoTia.Math.Vector3Class pullback_vec)
        {
            unsafe
            {
                // The vector's native pointer is reinterpreted as Vector3* for this call.
                _Setup_Camera(camera.Get_Native_Ptr(), bounds.Get_Native_Ptr(), (Vector3*)pullback_vec.Get_Native_Ptr());
            }
        }
	}
}
