/*
 * Exposes the keyframes of a native camera perspective track to managed code through a pointer
 * held in m_nativeTrack. Each keyframe call forwards that pointer to a Module1 routine and turns
 * the returned keyframe pointer into a CinematicCameraPerspectiveKeyFrameClass, or into null when
 * the pointer is null. The track memory lies inside a native shot that CinematicShotClass holds,
 * so this wrapper only reads from it and writes through it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZenvoTia.Graphics.Cinematic
{
    public class CinematicCameraPerspectiveTrackClass : IDisposable
    {
        /// <summary>
        /// This is the shot pointer plus a fixed offset, as set by CinematicShotClass. It is
        /// cleared to null on Dispose.
        /// </summary>
        protected unsafe NativeCameraPerspectiveTrack* m_nativeTrack;
        public unsafe CinematicCameraPerspectiveTrackClass(NativeCameraPerspectiveTrack* native_track)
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
				return "CameraPerspectiveTrack";
			}
		}
		public virtual string TrackTypeName
		{
			get
			{
				return "CinematicCameraPerspectiveTrackClass";
			}
		}
		public virtual string KeyFrameTypeName
		{
			get
			{
				return "CinematicCameraPerspectiveKeyFrameClass";
			}
		}


		/// <summary>
		/// Module1.muu receives the track pointer and the frame number. Every call wraps the result
		/// in a new CinematicCameraPerspectiveKeyFrameClass, so two calls never return the same
		/// wrapper object.
		/// </summary>
		public unsafe CinematicCameraPerspectiveKeyFrameClass Add_Frame(uint frame_number)
		{
			alCinematicCameraPerspectiveKeyFrame* native_keyframe = Module1.muu(m_nativeTrack, frame_number);
			if (native_keyframe != null)
				return new CinematicCameraPerspectiveKeyFrameClass(native_keyframe);
			else
				return null;
		}
		public unsafe CinematicCameraPerspectiveKeyFrameClass Get_Frame(uint frame_number)
		{		
			alCinematicCameraPerspectiveKeyFrame* native_keyframe = Module1.muv(m_nativeTrack, frame_number);
			if (native_keyframe != null)
				return new CinematicCameraPerspectiveKeyFrameClass(native_keyframe);
			else
				return null;		
		}
		public unsafe void Remove_Frame_At_Index(uint index)
		{
			Module1.muw(m_nativeTrack, index);
		}
		public unsafe CinematicCameraPerspectiveKeyFrameClass Clone_Frame_At_Index(uint index)
		{
			alCinematicCameraPerspectiveKeyFrame* native_keyframe = Module1.muy(m_nativeTrack, index);
			if (native_keyframe != null)
				return new CinematicCameraPerspectiveKeyFrameClass(native_keyframe);
			else
				return null;
		}
		/// <summary>
		/// Both index and new_frame_number go to Module1.mva. The returned keyframe pointer, if
		/// non-null, is wrapped.
		/// </summary>
		public unsafe CinematicCameraPerspectiveKeyFrameClass Set_Frame_Number_At_Index(uint index, uint new_frame_number)
		{
			alCinematicCameraPerspectiveKeyFrame* native_keyframe = Module1.mva(m_nativeTrack, index, new_frame_number);
			if (native_keyframe != null)
				return new CinematicCameraPerspectiveKeyFrameClass(native_keyframe);
			else
				return null;
		}
		public unsafe uint Get_Frames_Count()
		{
			// The subtraction is done on Int32 values before the cast to uint, then shifted right
			// by 3. For example, 8000 and 8064 give 64 >> 3 = 8.
			return (uint)((*(Int32*)((byte*)m_nativeTrack + 4) - *(Int32*)m_nativeTrack) >> 3);
		}
		#region IDisposable Members
		/// <summary>
		/// Both branches only null the pointer. The native track is left untouched.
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
