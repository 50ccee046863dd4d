/*
 * Managed wrappers around native two- and four-component float vectors, reached through unmanaged
 * pointers. A wrapper either allocates its own native storage through nVector.Allocate and frees
 * it with nVector.Free on Dispose or finalization, or wraps a pointer supplied by the caller,
 * which it never frees. The allocated flag records which case applies. The component properties
 * and Length read and write native memory with no null check. An owning wrapper must therefore not
 * be used after disposal, and a non-owning one only while the supplied memory stays valid.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace ZenvoTia.Math
{
    /*!
    * Vector2Class
    */
    public class Vector2Class : IDisposable
    {
        /*
        ** Constructors
        */
        public unsafe Vector2Class(Single x, Single y)
        {
            // Eight bytes hold the two single-precision components, which are written only when
            // the allocation returned a non-null pointer.
            NativeVector = (Vector2 *)(nVector.Allocate(8));   // sizeof Vector2
            if (NativeVector != null)
            {
                NativeVector->X = x;
                NativeVector->Y = y;
            }
            // Marks the storage as owned so that Dispose frees it.
            allocated = true;
        }
        public unsafe Vector2Class(Vector2 *native)
        {
            // The caller's pointer is borrowed: allocated stays false, so disposal leaves it
            // untouched and the caller remains responsible for freeing it.
            NativeVector = native;
            allocated = false;
        }
        public unsafe Vector2Class()
        {
            // The same allocation as the two-argument constructor, with both components set to
            // zero.
            NativeVector = (Vector2 *)(nVector.Allocate(8)); // sizeof Vector2
            if (NativeVector != null)
            {
                NativeVector->X = 0.0f;
                NativeVector->Y = 0.0f;
            }
            allocated = true;
        }

        /*
        ** Gets the native pointer WARNING - Can be used to access members directly.
        ** Could cause a crash if user attempts to do something that marshaling would
        ** have disallowed.
        */
        public unsafe Vector2 *Get_Native_Ptr()
        {
            // Handing out the pointer does not transfer ownership; the pointer becomes invalid
            // once an owning wrapper is disposed.
            return NativeVector;
        }

        /*
        ** Public Members
        */
        public unsafe Single X 
		{
            get
			{
				return NativeVector->X;
			}
			set
			{
				NativeVector->X = value;
			}
        }
		public unsafe Single Y
		{
            get
			{
				return NativeVector->Y;
			}
			set
			{
				NativeVector->Y = value;
			}
        }
        public unsafe Single Length
        {
            get
            {
                Vector2 *native_vector = NativeVector;

                double x = native_vector->X;
                double y = native_vector->Y;

                // Components are widened to double, the sum of squares is narrowed to Single
                // before the square root, and the result is narrowed again; for (3, 4) the sum is
                // 25 and Length is 5.
                return (Single)System.Math.Sqrt((Single)(x*x + y*y));
            }
        }

        /*
        ** Destructor - NOTE:  DO NOT PUT MEMBER VARIABLES IN THE DESTRUCTOR AS FINALIZE
        ** CAN BE CALLED ON DESTROYED OBJECTS!!
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                unsafe
                {
                    // Only owned storage is freed; the pointer is then cleared, so a later call
                    // passes null rather than the freed address.
                    if (allocated)
                    {
                        nVector.Free(NativeVector);
                        NativeVector = null;
                    }
                }
            }
            else
            {
                // The finalizer path uses FinalizeVector, which performs the same owned-only free.
                FinalizeVector();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer so owned memory is not freed a second time.
            GC.SuppressFinalize(this);
        }
		~Vector2Class() {
			Dispose(false);
		}

        private unsafe void DestroyVector()
        {
            if (allocated)
            {
                nVector.Free(NativeVector);
                NativeVector = null;
            }
        }

        private unsafe void FinalizeVector()
        {
            if (allocated)
            {
                nVector.Free(NativeVector);
                NativeVector = null;
            }
        }

        /*
        ** Member Variables
        */
        private unsafe Vector2* NativeVector;
        /// <summary>
        /// True when this wrapper obtained its storage from nVector.Allocate and must free it;
        /// false for a borrowed pointer.
        /// </summary>
        private bool allocated;
    };


    /*!
    * Vector4Class
    */
    public class Vector4Class : IDisposable
    {
        /*
        ** Constructors
        */
        public unsafe Vector4Class(Single x, Single y, Single z, Single w)
        {
            // Sixteen bytes hold the four single-precision components, which are written only if
            // the allocation returned a non-null pointer.
            NativeVector = (Vector4 *)(nVector.Allocate(16));   // sizeof Vector4
            if (NativeVector != null)
            {
                NativeVector->X = x;
                NativeVector->Y = y;
                NativeVector->Z = z;
                NativeVector->W = w;
            }
            allocated = true;
        }
        /// <summary>
        /// Borrows the caller's pointer as Vector2Class does, so disposal never frees it.
        /// </summary>
        public unsafe Vector4Class(Vector4 *native)
        {
            NativeVector = native;
            allocated = false;
        }
        public unsafe Vector4Class()
        {
            // Unlike the other owning constructor, this one writes no component, so X through W
            // start as whatever the allocation returned.
            NativeVector = (Vector4 *)(nVector.Allocate(16)); // sizeof Vector4
            allocated = true;
        }

        /*
        ** Gets the native pointer WARNING - Can be used to access members directly.
        ** Could cause a crash if user attempts to do something that marshaling would
        ** have disallowed.
        */
        public unsafe Vector4 *Get_Native_Ptr()
        {
            return NativeVector;
        }

        /*
        ** Public Members
        */
        public unsafe Single X 
		{
            get
			{
				return NativeVector->X;
			}
			set
			{
				NativeVector->X = value;
			}
        }
		public unsafe Single Y
		{
            get
			{
				return NativeVector->Y;
			}
			set
			{
				NativeVector->Y = value;
			}
        }
		public unsafe Single Z
		{
            get
			{
				return NativeVector->Z;
			}
			set
			{
				NativeVector->Z = value;
			}
        }
		public unsafe Single W
		{
            get
			{
				return NativeVector->W;
			}
			set
			{
				NativeVector->W = value;
			}
        }
        public unsafe Single Length
        {
            get
            {
                Vector4 *native_vector = NativeVector;

                double x = native_vector->X;
                double y = native_vector->Y;
                double z = native_vector->Z;
                double w = native_vector->W;

                // Uses the same widening and narrowing as the two-component Length; for (1, 2, 2,
                // 4) the sum of squares is 25 and Length is 5.
                return (Single)System.Math.Sqrt((Single)(x*x + y*y + z*z + w*w));
            }
        }

        /*
        ** Destructor - NOTE:  DO NOT PUT MEMBER VARIABLES IN THE DESTRUCTOR AS FINALIZE
        ** CAN BE CALLED ON DESTROYED OBJECTS!!
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                unsafe
                {
                    // Frees only storage this wrapper allocated; a borrowed pointer is left to its
                    // owner.
                    if (allocated)
                    {
                        nVector.Free(NativeVector);
                        NativeVector = null;
                    }
                }
            }
            else
            {
                FinalizeVector();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer so the owned block is not freed again.
            GC.SuppressFinalize(this);
        }
		~Vector4Class() {
			Dispose(false);
		}

        private unsafe void DestroyVector()
        {
            if (allocated)
            {
                nVector.Free(NativeVector);
                NativeVector = null;
            }
        }

        private unsafe void FinalizeVector()
        {
            if (allocated)
            {
                nVector.Free(NativeVector);
                NativeVector = null;
            }
        }
        /*
        ** Member Variables
        */
        private unsafe Vector4* NativeVector;
        /// <summary>
        /// Ownership flag, set by the constructors in the same way as in Vector2Class.
        /// </summary>
        private bool allocated;
    };
};
