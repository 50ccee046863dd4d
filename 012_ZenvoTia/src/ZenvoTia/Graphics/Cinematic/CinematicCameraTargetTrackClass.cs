/*
 * Exposes a native camera target track's keyframes through a pointer taken from inside a native
 * shot. Add and lookup take a frame number, while remove and renumber take an index. Each call
 * passes m_nativeTrack to a Module1 routine and wraps a non-null keyframe pointer in a new
 * CinematicCameraTargetKeyFrameClass. The count is read directly from the track, and Dispose
 * clears the pointer without freeing anything.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZenvoTia.Graphics.Cinematic
{
    public class CinematicCameraTargetTrackClass : IDisposable
    {
        /// <summary>
        /// Never allocated here; it is taken as given from the constructor argument.
        /// </summary>
        protected unsafe NativeCameraTargetTrack* m_nativeTrack;
        public unsafe CinematicCameraTargetTrackClass(NativeCameraTargetTrack* native_track)
        {
            m_nativeTrack = native_track;
        }
        private unsafe void SetNativePointerToZero()
        {
            m_nativeTrack = null;
        }
        private unsafe void SetNativePointerToZero2()
        {
            m_nativeTrack = null;
        }
        public virtual string Label
        {
            get
			{
				return "CameraTargetTrack";
			}
		}
		public virtual string TrackTypeName
		{
			get
			{
				return "CinematicCameraTargetTrackClass";
			}
		}
		public virtual string KeyFrameTypeName
		{
			get
			{
				return "CinematicCameraTargetKeyFrameClass";
			}
		}


		public unsafe CinematicCameraTargetKeyFrameClass Add_Frame(uint frame_number)
		{
			alCinematicCameraTargetKeyFrame* native_keyframe = Module1.mvs(m_nativeTrack, frame_number);
			if (native_keyframe != null)
				return new CinematicCameraTargetKeyFrameClass(native_keyframe);
			else
				return null;
		}
		/// <summary>
		/// Returns null whenever Module1.mvt returns null. Otherwise it returns a fresh wrapper
		/// around that keyframe.
		/// </summary>
		public unsafe CinematicCameraTargetKeyFrameClass Get_Frame(uint frame_number)
		{		
			alCinematicCameraTargetKeyFrame* native_keyframe = Module1.mvt(m_nativeTrack, frame_number);
			if (native_keyframe != null)
				return new CinematicCameraTargetKeyFrameClass(native_keyframe);
			else
				return null;		
		}
		public unsafe void Remove_Frame_At_Index(uint index)
		{
			Module1.mvu(m_nativeTrack, index);
		}
		public unsafe CinematicCameraTargetKeyFrameClass Set_Frame_Number_At_Index(uint index, uint new_frame_number)
		{
			alCinematicCameraTargetKeyFrame* native_keyframe = Module1.mvy(m_nativeTrack, index, new_frame_number);
			if (native_keyframe != null)
				return new CinematicCameraTargetKeyFrameClass(native_keyframe);
			else
				return null;
		}
		public unsafe uint Get_Frames_Count()
		{
			// The count is the difference of the 32-bit values at offsets 4 and 0, shifted right
			// by 3. For example, 1024 and 1048 give 3.
			return (uint)((*(Int32*)((byte*)m_nativeTrack + 4) - *(Int32*)m_nativeTrack) >> 3);
		}
		#region IDisposable Members
		/// <summary>
		/// Whatever disposing is, the only effect is setting m_nativeTrack to null.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)]
       bool disposing)
		{
			if (disposing)
			{
				m_nativeTrack = null;
			}
			else
			{
				m_nativeTrack = null;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
    }
}
