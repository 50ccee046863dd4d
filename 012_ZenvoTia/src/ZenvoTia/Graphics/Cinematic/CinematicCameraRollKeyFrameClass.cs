using System;
using ZenvoTia.Math;

namespace ZenvoTia.Graphics.Cinematic
{
	public class CinematicCameraRollKeyFrameClass : CinematicRollKeyFrameBase
	{
		public unsafe CinematicCameraRollKeyFrameClass (alCinematicCameraRollKeyFrame *native_keyframe) : base (native_keyframe) {}
		public CinematicCameraRollKeyFrameClass () : base () {}
		
		// For debugging purposes, so the constructor can be detected.
		private void	CinematicCameraRollKeyFrameNative_Constructor	()
		{}
		
		// For debugging purposes, so the destructor can be detected.
		private void	CinematicCameraRollKeyFrameNative_Destructor	()
		{}
		
		/// <summary>
		/// The angle around the camera's "forward" direction
		/// as specified in a left-handed coordinate system. Effectively,
		/// the camera's vertical (up/down) direction on the screen.
		/// </summary>
		public unsafe float Roll
		{
			get {return m_nativeKeyFrame->roll;}
			set {m_nativeKeyFrame->roll = value;}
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
