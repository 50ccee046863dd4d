/*
 * Wraps a pointer to a native camera-target keyframe so managed code can read it: the constructor
 * stores the pointer, Position copies its coordinates out into a new managed vector, and disposal
 * runs through the base Dispose(bool) before finalization is suppressed.
 */
using ZenvoTia.Math;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZenvoTia.Graphics.Cinematic
{
    /// <summary>
    /// Base type for cinematic keyframes.
    /// </summary>
    public partial class NativeKeyFrameWrapper : IDisposable
    {
        unsafe public NativeKeyFrameWrapper(alCinematicCameraTargetKeyFrame* native_keyframe)
        {
            this.m_nativeKeyFrame = native_keyframe;
            // The pointer comes from the caller, so the wrapper marks the keyframe as not
            // allocated by itself.
            this.m_allocated = false;
        }
        #region IDisposable Implementation
        private bool m_allocated;
        protected unsafe alCinematicCameraTargetKeyFrame* m_nativeKeyFrame;
        public void Dispose()
        {
            Dispose(true);
            // Runs after Dispose(true), so the runtime skips finalization once cleanup has already
            // been done.
            GC.SuppressFinalize(this);
        }
        #endregion
    };
    /// <summary>
    /// Used to manipulate a keyframe
    /// </summary>
    public class CinematicCameraTargetKeyFrameClass : NativeKeyFrameWrapper
    {
        unsafe public CinematicCameraTargetKeyFrameClass(alCinematicCameraTargetKeyFrame* native_keyframe)
            : base(native_keyframe)
        {
        }

        public CinematicCameraTargetKeyFrameClass()
        {

        }

        private void CreateNewKeyFrame()
        {
        }
        private void DisposeNativeKeyFrame()
        {

        }
        /// <summary>
        /// Gets the Position of the keyframe
        /// </summary>
        unsafe public Vector3Class Position
        {
            get
            {
                // Each read builds a fresh vector and copies x, y and z into it, so editing the
                // returned object leaves the native keyframe unchanged.
                Vector3Class Position = new Vector3Class();
                Vector3SIMD* destinationVector = Position.Get_Native_Ptr();
                // Dereferences m_nativeKeyFrame, so this getter needs a wrapper built around a
                // valid keyframe pointer.
                Vector3* m_Position = &m_nativeKeyFrame->m_Position;
                destinationVector->x = m_Position->x;
                destinationVector->y = m_Position->y;
                destinationVector->z = m_Position->z;
                return Position;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
            }
            finally
            {
                // Sits in finally so the base cleanup still runs if the try block throws.
                base.Dispose(disposing);
            }
        }
    }
}
