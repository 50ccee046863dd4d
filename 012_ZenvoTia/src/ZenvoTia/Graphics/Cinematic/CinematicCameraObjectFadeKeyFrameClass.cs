using System;
using ZenvoTia.Math;
using System.Linq;

namespace ZenvoTia.Graphics.Cinematic
{
	public class CinematicCameraObjectFadeKeyFrameClass : CinematicObjectFadeKeyFrameBase
	{
		public unsafe CinematicCameraObjectFadeKeyFrameClass (alCinematicCameraObjectFadeKeyFrame *native_keyframe) : base (native_keyframe) {}
		public CinematicCameraObjectFadeKeyFrameClass () : base () {}
		
		// For debugging purposes, so the constructor can be detected.
		private void	CinematicCameraObjectFadeKeyFrameNative_Constructor	()
		{}
		
		// For debugging purposes, so the destructor can be detected.
		private void	CinematicCameraObjectFadeKeyFrameNative_Destructor	()
		{}
		
		/// <summary>
		/// The distance from the camera that no object will be
		/// rendered. Objects will fade from invisible to visible
		/// from the minimum distance to the specified distance.
		/// </summary>
		public unsafe float ObjectFadeDistance
		{
			get {return m_nativeKeyFrame->object_fade_distance;}
			set {m_nativeKeyFrame->object_fade_distance = value;}
		}
		
		/// <summary>
		/// Specifies how similar the ObjectRejectionDistance and
		/// ObjectFadeDistance are. When set to 1, the objects fade
		/// linearly from invisible to visible between the Object fade distance 
		/// and the object fade distance plus one times the offset. When set to 2,
		/// the offset distancce is doubled, meaning the object will fade from
		/// invisible to visible in a shorter distance. This is the dimensionless
		/// factor that multiplies the difference between ObjectFadeDistance and ObjectRejectionDistance
		/// in cinematic frames.
		/// </summary>
		public unsafe float ObjectFadeDistanceMaxOffset
		{
			// Dimensionless multiplier on the difference between ObjectRejectionDistance and
			// ObjectFadeDistance. For example, with fade 100 and reject 150, a factor of 1 spans
			// 50 units and a factor of 2 spans 100.
			get {return m_nativeKeyFrame->object_fade_distance_max_offset;}
			set {m_nativeKeyFrame->object_fade_distance_max_offset = value;}
		}
		
		/// <summary>
		/// The distance from the camera that all objects will be rejected from
		/// rendering. The scene geometry is not effected by this rejection.
		/// </summary>
		public unsafe float ObjectRejectionDistance
		{
			get {return m_nativeKeyFrame->object_reject_distance;}
			set {m_nativeKeyFrame->object_reject_distance = value;}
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
