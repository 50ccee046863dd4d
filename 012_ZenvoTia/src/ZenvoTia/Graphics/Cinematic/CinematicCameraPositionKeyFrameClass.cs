using System;
using ZenvoTia.Math;

namespace ZenvoTia.Graphics.Cinematic
{
	public class CinematicCameraPositionKeyFrameClass : CinematicPositionKeyFrameBase
	{
		public unsafe CinematicCameraPositionKeyFrameClass (alCinematicCameraPositionKeyFrame *native_keyframe) : base (native_keyframe) {}
		public CinematicCameraPositionKeyFrameClass () : base () 
		{
		}
		
		// For debugging purposes, so the constructor can be detected.
		private void	CinematicCameraPositionKeyFrameNative_Constructor	()
		{}
		
		// For debugging purposes, so the destructor can be detected.
		private void	CinematicCameraPositionKeyFrameNative_Destructor	()
		{}

		/// <summary>
		/// The position of the camera in absolute world space
		/// coordinates.
		/// </summary>
		public unsafe Vector3Class Position
		{
			// Returns a new copy each time, so changing the result leaves the keyframe untouched;
			// the property has no setter.
			get 
			{
				Vector3SIMD *native_ptr;
				Vector3 *keyframe_ptr;
				
				Vector3Class ret_vec = new Vector3Class ();	
				native_ptr = ret_vec.Get_Native_Ptr ();
				keyframe_ptr = &m_nativeKeyFrame->position;
				// Copies component by component because the keyframe stores a plain Vector3 while
				// the vector class holds a SIMD layout.
				native_ptr->X = keyframe_ptr->X;
				native_ptr->Y = keyframe_ptr->Y;
				native_ptr->Z = keyframe_ptr->Z;			
				
				return ret_vec;
			}
		}
		#region IDisposable Support
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose (bool disposing)
		{
			// The base call sits in a finally block so a thread abort cannot break it off halfway;
			// the attribute lets corrupted-state exceptions from native code reach this method.
			if (disposing)
			{
				try {} finally {base.Dispose (true);}
			}
			else {try {} finally {base.Dispose (false);}}
		}
		#endregion
	}
}
