using System;
using ZenvoTia.Math;

namespace ZenvoTia.Graphics.Cinematic
{
	public class CinematicCameraPerspectiveKeyFrameClass : CinematicPerspectiveKeyFrameBase
	{
		public unsafe CinematicCameraPerspectiveKeyFrameClass (alCinematicCameraPerspectiveKeyFrame *native_keyframe) : base (native_keyframe) {}
		public CinematicCameraPerspectiveKeyFrameClass () : base () {}
		
		// For debugging purposes, so the constructor can be detected.
		private void	CinematicCameraPerspectiveKeyFrameNative_Constructor	()
		{}
		
		// For debugging purposes, so the destructor can be detected.
		private void	CinematicCameraPerspectiveKeyFrameNative_Destructor	()
		{}
		
		/// <summary>
		/// The field of view along the horizontal axis measured in radians.
		/// </summary>
		public unsafe float HorizontalFOV
		{
			// The value is in radians, so 90 degrees is about 1.5708.
			get {return m_nativeKeyFrame->horizontalFOV;}
			set {m_nativeKeyFrame->horizontalFOV = value;}
		}
		
		/// <summary>
		/// Represents the ratio of the horizontal field of view to the vertical field of view.
		/// </summary>
		public unsafe float AspectRatio
		{
			// Horizontal over vertical, so 16:9 is about 1.778.
			get {return m_nativeKeyFrame->aspect;}
			set {m_nativeKeyFrame->aspect = value;}
		}

		#region IDisposable Support
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose (bool disposing)
		{
			// The base call sits in a finally block so a thread abort cannot break it off halfway
			// through native cleanup.
			if (disposing)
			{
				try {} finally {base.Dispose (true);}
			}
			else {try {} finally {base.Dispose (false);}}
		}
		#endregion
	}
}
