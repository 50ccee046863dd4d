/*
 * Private static forwarders that pass skycube setup, rendering of a scene within bounds, and
 * fitting a camera to a box straight to engine calls, with no logic of their own.
 */
namespace ZenvoTia.Graphics
{
	public partial class Utilities
	{
		private static void _Setup_Skycube_Rendering(int resolution)
		{
			Module1.SetupSkycubeRendering(resolution);
		}

		private unsafe static void _PreRender(alScene* scene, alCamera* camera, uint render_options, Box3Class* bounds)
		{
			Module1.RenderSceneBounds(scene, camera, render_options, bounds);
		}

		private unsafe static void _Setup_Camera(alCamera* camera, Box3Class* bounds, Vector3* pullback)
		{
			Module1.CameraFitToBox(camera, bounds, pullback);
		}
	}
}
