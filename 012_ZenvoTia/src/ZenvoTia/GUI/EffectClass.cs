/*
 * Wraps a native GUI effect held through an unmanaged pointer, exposing its shader name, a
 * global-sharing flag and its parameters by index. Each member except Name reads or writes through
 * Effect, either directly or through nGUI calls, so Effect must be non-null when they are called.
 * Dispose or the finalizer releases this wrapper's reference once and nulls the pointer, after
 * which those members must not be called.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using ZenvoTia.Math;

namespace ZenvoTia.GUI
{
    /*!
    * EffectClass
    */
    public partial class EffectClass : IDisposable
    {
        public string Name
        {
            get
            {
                return EffectName;
            }
        }

        public unsafe void Set_Shader(string shader_name)
        {
            string current_name;
            // The native name is copied into a managed string so it can be compared by value; a
            // null native pointer maps to null.
            if (nGUI.Effect_Get_Shader(Effect) != null) {
                current_name = new string(nGUI.Effect_Get_Shader(Effect));
            } else {
                current_name = null;
            }

            // String != compares contents, so the native setter runs only when the name actually
            // changes; setting the current name again does nothing, and so does null against null.
            if (current_name != shader_name)
            {
                if (shader_name == null)
                {
                    // A null name is passed through as a null pointer to clear the shader.
                    nGUI.Effect_Set_Shader(Effect, null);
                }
                else
                {
                    // The managed string is copied into an unmanaged ANSI buffer, which is freed
                    // right after the call, so the pointer handed to the native setter is valid
                    // only during that call.
                    IntPtr ptrToNativeString = Marshal.StringToHGlobalAnsi(shader_name);
                    
                    nGUI.Effect_Set_Shader (Effect, (SByte *)(ptrToNativeString.ToPointer()));

                    Marshal.FreeHGlobal(ptrToNativeString);
                }
            }
        }
        public unsafe string Get_Shader()
        {
            // Returns a fresh managed copy on each call, or null when the effect has no shader.
            if (nGUI.Effect_Get_Shader(Effect) != null) {
                return new string(nGUI.Effect_Get_Shader(Effect));
            } else {
                return null;
            }
        }

        public unsafe void Set_Is_Globally_Shared([MarshalAsAttribute(UnmanagedType.U1)] bool onoff)
        {
            // Writes the flag straight into the native struct; no native call follows the change.
            Effect->ForceGlobalFlag = onoff;
        }
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool Get_Is_Globally_Shared()
        {
            return Effect->ForceGlobalFlag;
        }
        
        /*
        ** Parameters
        */
        public enum ParameterType
        {
            PARAM_TYPE_INVALID  = -1,
            PARAM_TYPE_FLOAT		= 0,
            PARAM_TYPE_VECTOR2	= 1,
            PARAM_TYPE_VECTOR3	= 2,
            PARAM_TYPE_VECTOR4	= 3,
            PARAM_TYPE_TEXTURE	= 6,
            PARAM_TYPE_BOOL		= 7,
        };
        /// <summary>
        /// The native integer is cast as-is, and the numbering skips 4 and 5, so a native value
        /// outside the listed ones still casts and yields an unnamed enum value.
        /// </summary>
        public unsafe ParameterType Get_Parameter_Type (int idx)
        {
            return (ParameterType)nGUI.Effect_Get_Parameter_Type(Effect, idx);
        }
        public unsafe string Get_Parameter_Name (int idx)
        {
            return new string(nGUI.Effect_Get_Parameter_Name(Effect, idx));
        }
        public unsafe int Get_Parameter_Count ()
        {
            return nGUI.Effect_Get_Parameter_Count(Effect);
        }

        /*
        ** Destructor - NOTE:  DO NOT PUT MEMBER VARIABLES IN THE DESTRUCTOR AS FINALIZE
        ** CAN BE CALLED ON DESTROYED OBJECTS!!
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() passes true and the finalizer passes false; the false branch goes to
            // FinalizeEffect, which does the same release as this branch.
            if (disposing)
            {
                unsafe
                {
                    if (Effect != null)
                    {
                        nRefCount.REF_PTR_RELEASE((RefCountClass*)Effect);
                    }
					// Nulling the pointer makes a second Dispose call a no-op instead of releasing
					// the same reference twice.
					Effect = null;
                }
            }
            else
            {
                FinalizeEffect();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running later and releasing the reference again.
            GC.SuppressFinalize(this);
        }
        ~EffectClass()
        {
            Dispose(false);
        }

        private unsafe void DestroyEffect()
        {
            if (Effect != null)
            {
                nRefCount.REF_PTR_RELEASE((RefCountClass*)Effect);
            }
            Effect = null;
        }

        private unsafe void FinalizeEffect()
        {
            if (Effect != null)
            {
                nRefCount.REF_PTR_RELEASE((RefCountClass*)Effect);
            }
            Effect = null;
        }

        /*
        ** Member Variables
        */
        protected string EffectName;
        /// <summary>
        /// Reference-counted native effect; this wrapper releases one reference through
        /// REF_PTR_RELEASE when disposed or finalized.
        /// </summary>
        protected unsafe GUIEffectClass *Effect;
	}
}
