/*
 * Wraps a natively allocated camera controller in a managed, disposable class. The constructor
 * allocates a 196-byte block with Module1.@new, initializes it through
 * alSimpleCameraController.Create and keeps the returned pointer. The input methods forward
 * rotate, translate, mouse-move and wheel events to the native controller, and Update_Camera
 * applies its state to the native object behind a CameraClass. Three float properties read and
 * write fields directly at fixed byte offsets in the native block. Dispose frees the block and
 * sets the pointer to null.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZenvoTia.Graphics
{
    public class CameraControllerClass : IDisposable
    {
        private unsafe alSimpleCameraController* NativeController;

        public unsafe CameraControllerClass()
        {
            alSimpleCameraController* cPtr;
            // Raw allocation of 196 bytes; if it returns null, Create is skipped and the
            // controller pointer stays null.
            alSimpleCameraController* inst = (alSimpleCameraController*)Module1.@new(196u);
            // flag2 is set only once Create has returned; if Create throws, the finally block
            // frees the raw allocation and the exception still propagates.
            bool flag2 = false;
            try
            {
                if (inst == null)
                {
                    cPtr = null;
                    flag2 = true;
                }
                else
                {
                    cPtr = alSimpleCameraController.Create(inst);
                    flag2 = true;
                }
            }
            finally
            {
                if (!flag2)
                {
                    Module1.delete(inst);
                }
            }
            this.NativeController = cPtr;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finalizer path (disposing false) frees the same block through FinalizeNative;
            // both paths leave the pointer null, so a second Dispose passes null to
            // Module1.delete.
            if (!disposing)
            {
                this.FinalizeNative();
                return;
            }
            Module1.delete(this.NativeController);
            this.NativeController = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The native block is already freed, so finalization is skipped.
            GC.SuppressFinalize(this);
        }

        private unsafe void DestroyNative()
        {
            Module1.delete(this.NativeController);
            this.NativeController = null;
        }

        private unsafe void FinalizeNative()
        {
            Module1.delete(this.NativeController);
            this.NativeController = null;
        }

        public unsafe void On_Rotate_Begin()
        {
            alSimpleCameraController.On_Rotate_Begin(this.NativeController);
        }

        public unsafe void On_Rotate_End()
        {
            alSimpleCameraController.On_Rotate_End(this.NativeController);
        }

        public unsafe void On_Translate_Begin()
        {
            alSimpleCameraController.On_Translate_Begin(this.NativeController);
        }

        public unsafe void On_Translate_End()
        {
            alSimpleCameraController.On_Translate_End(this.NativeController);
        }

        public unsafe void On_Mouse_Move(float x, float y, [MarshalAs(UnmanagedType.U1)] bool bshift)
        {
            // The fixed value 100f is passed as the last argument on every move; bshift is
            // forwarded unchanged.
            alSimpleCameraController.On_Mouse_Move(this.NativeController, x, y, bshift, 100f);
        }

        public unsafe void On_Mouse_Wheel([MarshalAs(UnmanagedType.U1)] bool up)
        {
            alSimpleCameraController.On_Mouse_Wheel(this.NativeController, up);
        }

        public unsafe void Update_Camera(CameraClass cam, float dt)
        {
            // The camera's native pointer is cast to alCameraClass*, so cam must not be null and
            // its native object must still exist.
            alSimpleCameraController.Update_Camera(this.NativeController, (alCameraClass*)cam.Get_Native_Ptr(), dt);
        }

        public unsafe float CameraDistance
        {
            get
            {
                // Reads the float at byte offset 0x34 of the native controller and the setter
                // writes the same slot; the offset must match the native layout.
                float ret = *(float*)((byte*)this.NativeController + 0x34);
                return ret;
            }
            set
            {
                *(float*)((byte*)this.NativeController + 0x34) = value;
            }
        }

        public unsafe float CameraPitch
        {
            get
            {
                // The pitch lives at byte offset 12 of the native controller.
                float ret = *(float*)((byte*)this.NativeController + 12);
                return ret;
            }
            set
            {
                *(float*)((byte*)this.NativeController + 12) = value;
            }
        }

        public unsafe float CameraYaw
        {
            get
            {
                // The yaw lives at byte offset 0x20 of the native controller.
                float ret = *(float*)((byte*)this.NativeController + 0x20);
                return ret;
            }
            set
            {
                *(float*)((byte*)this.NativeController + 0x20) = value;
            }
        }
    }
}
