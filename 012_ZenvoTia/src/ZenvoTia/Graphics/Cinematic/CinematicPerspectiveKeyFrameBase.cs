/*
 * Wraps a native perspective keyframe pointer. Dispose() runs Dispose(true), then suppresses
 * finalization.
 */
using System;

namespace ZenvoTia.Graphics.Cinematic
{
	public unsafe partial class CinematicPerspectiveKeyFrameBase : IDisposable
	{
		/// <summary>
		/// The pointer constructor sets this to false, since the pointer comes from the caller.
		/// </summary>
		private bool m_allocated;
		protected alCinematicCameraPerspectiveKeyFrame *m_nativeKeyFrame;
		
		public CinematicPerspectiveKeyFrameBase (alCinematicCameraPerspectiveKeyFrame *native_keyframe)
		{
			m_nativeKeyFrame = native_keyframe;
			m_allocated = false;
		}
		
		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}
	}
}
