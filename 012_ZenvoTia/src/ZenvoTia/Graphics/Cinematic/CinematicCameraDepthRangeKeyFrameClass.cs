using System;
using ZenvoTia.Math;
using System.Linq;

namespace ZenvoTia.Graphics.Cinematic
{
	public class CinematicCameraDepthRangeKeyFrameClass : CinematicDepthRangeKeyFrameBase
	{
		public unsafe CinematicCameraDepthRangeKeyFrameClass (alCinematicCameraDepthRangeKeyFrame *native_keyframe) : base (native_keyframe) {}
		public CinematicCameraDepthRangeKeyFrameClass () : base () {}
		
		// For debugging purposes, so the constructor can be detected.
		private void	CinematicCameraDepthRangeKeyFrameNative_Constructor	()
		{}
		
		// For debugging purposes, so the destructor can be detected.
		private void	CinematicCameraDepthRangeKeyFrameNative_Destructor	()
		{}
		
		/// <summary>
		/// The near render distance from the camera.
		/// </summary>
		public unsafe float NearDistance
		{
			get {return m_nativeKeyFrame->near_distance;}
			set {m_nativeKeyFrame->near_distance = value;}
		}
		
		/// <summary>
		/// The far render distance from the camera.
		/// </summary>
		public unsafe float FarDistance
		{
			get {return m_nativeKeyFrame->far_distance;}
			set {m_nativeKeyFrame->far_distance = value;}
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
