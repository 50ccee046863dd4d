/*
 * Presents a native camera position track to managed code as a set of keyframe operations over a
 * pointer it is given. Adding, finding, cloning and renumbering each call a Module1 routine with
 * m_nativeTrack. A non-null keyframe pointer is wrapped in a new
 * CinematicCameraPositionKeyFrameClass, and null is returned otherwise. Removing forwards the
 * index and returns nothing. Counting reads two 32-bit values at the start of the track directly.
 * The wrapper owns no native memory: disposing it clears the pointer, while the track itself stays
 * inside the shot that CinematicShotClass holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZenvoTia.Graphics.Cinematic
{
    public class CinematicCameraPositionTrackClass : IDisposable
    {
        /// <summary>
        /// Set once by the constructor without a check, and reset to null by Dispose.
        /// </summary>
        protected unsafe NativeCameraPositionTrack* m_nativeTrack;
        public unsafe CinematicCameraPositionTrackClass(NativeCameraPositionTrack* native_track)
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
                return "CameraPositionTrack";
            }
        }
        public virtual string TrackTypeName
        {
            get
            {
                return "CinematicCameraPositionTrackClass";
            }
        }
        public virtual string KeyFrameTypeName
        {
            get
            {
                return "CinematicCameraPositionKeyFrameClass";
            }
        }


        /// <summary>
        /// Forwards the frame number to Module1.mue. A null result is returned as null, so callers
        /// must test it.
        /// </summary>
        public unsafe CinematicCameraPositionKeyFrameClass Add_Frame(uint frame_number)
        {
            alCinematicCameraPositionKeyFrame* native_keyframe = Module1.mue(m_nativeTrack, frame_number);
            if (native_keyframe != null)
                return new CinematicCameraPositionKeyFrameClass(native_keyframe);
            else
                return null;
        }
        public unsafe CinematicCameraPositionKeyFrameClass Get_Frame(uint frame_number)
        {        
            alCinematicCameraPositionKeyFrame* native_keyframe = Module1.muf(m_nativeTrack, frame_number);
            if (native_keyframe != null)
                return new CinematicCameraPositionKeyFrameClass(native_keyframe);
            else
                return null;        
        }
        /// <summary>
        /// Unlike the other keyframe calls, this returns nothing. Any handling of an out-of-range
        /// index is left to Module1.mug.
        /// </summary>
        public unsafe void Remove_Frame_At_Index(uint index)
        {
            Module1.mug(m_nativeTrack, index);
        }
        /// <summary>
        /// Index-based like Remove. A non-null pointer from Module1.mui comes back as a new
        /// keyframe wrapper.
        /// </summary>
        public unsafe CinematicCameraPositionKeyFrameClass Clone_Frame_At_Index(uint index)
        {
            alCinematicCameraPositionKeyFrame* native_keyframe = Module1.mui(m_nativeTrack, index);
            if (native_keyframe != null)
                return new CinematicCameraPositionKeyFrameClass(native_keyframe);
            else
                return null;
        }
        public unsafe CinematicCameraPositionKeyFrameClass Set_Frame_Number_At_Index(uint index, uint new_frame_number)
        {
            alCinematicCameraPositionKeyFrame* native_keyframe = Module1.muk(m_nativeTrack, index, new_frame_number);
            if (native_keyframe != null)
                return new CinematicCameraPositionKeyFrameClass(native_keyframe);
            else
                return null;
        }
        public unsafe uint Get_Frames_Count()
        {
            // Takes (int at offset 4 minus int at offset 0) >> 3. For example, 100 and 100 give 0,
            // and 100 and 132 give 32 >> 3 = 4.
            return (uint)((*(Int32*)((byte*)m_nativeTrack + 4) - *(Int32*)m_nativeTrack) >> 3);
        }
        #region IDisposable Members
        /// <summary>
        /// Clears m_nativeTrack whatever disposing is. No native call is made.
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
