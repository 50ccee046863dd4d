/*
 * Wraps a pointer to native texture data and controls its frame animation by writing the status,
 * time and looping fields directly. The class keeps no other state, so every read and write goes
 * straight to native memory, and it never frees the pointer.
 */
using System;
using System.Runtime.InteropServices;

using ZenvoTia;
using ZenvoTia.GUI;

namespace ZenvoTia.GUI
{
    [Serializable]
    public class TextureDataClass
    {
        #region Constructor

        unsafe public TextureDataClass (GUITextureDataClass* native)
        {
            // Stored as given; each member dereferences it, so the native data must outlive this
            // wrapper.
            this.nativePtr = native;
        }

        #endregion

        public unsafe uint AnimationWidth {
            get { return nativePtr->AnimationWidth; }
        }

        public unsafe uint AnimationHeight {
            get { return nativePtr->AnimationHeight; }
        }

        public unsafe float AnimationRate {
            get { return nativePtr->AnimationRate; }
        }

        unsafe public void Start_Animation ([MarshalAs (UnmanagedType.U1)] bool loop)
        {
            GUITextureDataClass* native = nativePtr;
            native->AnimationTime = 0.0F;
            // Status 1 means playing; Is_Animation_Playing treats any nonzero status as playing.
            native->AnimationStatus = 1;
            native->AnimationLooping = loop;
        }

        unsafe public void Stop_Animation ()
        {
            GUITextureDataClass* native = nativePtr;
            native->AnimationStatus = 0;
            // Unlike Pause_Animation, stopping also rewinds the time to zero.
            native->AnimationTime = 0.0F;
        }

        unsafe public void Pause_Animation ()
        {
            nativePtr->AnimationStatus = 0;
        }

        unsafe public void Animate (float dt)
        {
            // The native Animate does the advancing; dt is passed through unchanged.
            nativePtr->Animate (dt);
        }

        [return : MarshalAs (UnmanagedType.U1) ]
        unsafe public bool Is_Animation_Playing ()
        {
            return nativePtr->AnimationStatus != 0;
        }

        #region Instance Variables

        private unsafe GUITextureDataClass* nativePtr;

        #endregion
    }
}
