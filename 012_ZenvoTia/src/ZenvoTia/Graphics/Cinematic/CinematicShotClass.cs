/*
 * Holds a native shot object and exposes its name, path, frame counters and play state, plus
 * wrappers for its six camera tracks. The constructor asks Module1.@new for a block of size 252
 * and passes it to Module1.okc, whose result becomes m_nativeShot. Every later member goes through
 * that pointer, either via Module1 routines or by reading and writing fixed offsets directly.
 * Track getters build a new wrapper on each call that points into the shot's memory rather than
 * owning any.
 */
using System;
using System.ComponentModel;

namespace ZenvoTia.Graphics.Cinematic
{
    public partial class CinematicShotClass : IDisposable
    {
        /// <summary>
        /// This is null when Module1.@new returned null. Otherwise it holds whatever Module1.okc
        /// returned for the new block.
        /// </summary>
        unsafe private alCinematicShot* m_nativeShot;
        public unsafe CinematicShotClass()
        {
            alCinematicShot* native_shot = (alCinematicShot*)(Module1.@new(252));
            // If Module1.okc throws, the catch hands the block to Module1.delete and rethrows. The
            // exception reaches the caller and no shot pointer is kept.
            try
            {
                if (native_shot != null)
                {
                    m_nativeShot = Module1.okc(native_shot);
                }
                else
                {
                    m_nativeShot = null;
                }
            }
            catch
            {
                Module1.delete(native_shot);
                throw;
			}
        }

		/// <summary>
		/// Each track sits at a fixed byte offset from m_nativeShot, 16 apart, running from 156 for
		/// position to 236 for target. Disposing a returned wrapper only clears that wrapper's own
		/// pointer.
		/// </summary>
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraPositionTrackClass Get_Camera_Position_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraPositionTrackClass((NativeCameraPositionTrack*)((byte*)(m_nativeShot) + 156));
		}
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraRollTrackClass Get_Camera_Roll_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraRollTrackClass((NativeCameraRollTrack*)((byte*)(m_nativeShot) + 172));
		}
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraPerspectiveTrackClass Get_Camera_Perspective_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraPerspectiveTrackClass((NativeCameraPerspectiveTrack*)((byte*)(m_nativeShot) + 188));
		}
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraDepthRangeTrackClass Get_Camera_Depth_Range_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraDepthRangeTrackClass((NativeCameraDepthRangeTrack*)((byte*)(m_nativeShot) + 204));
		}
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraObjectFadeTrackClass Get_Camera_Object_Fade_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraObjectFadeTrackClass((NativeCameraObjectFadeTrack*)((byte*)(m_nativeShot) + 220));
		}
		unsafe public ZenvoTia.Graphics.Cinematic.CinematicCameraTargetTrackClass Get_Camera_Target_Track()
		{
			return new ZenvoTia.Graphics.Cinematic.CinematicCameraTargetTrackClass((NativeCameraTargetTrack*)((byte*)(m_nativeShot) + 236));
		}


        /// <summary>
        /// ReadOnly(true) makes property grids show Name as read-only, though code can still call
        /// the setter.
        /// </summary>
        [Description("Name of the shot")]
        [ReadOnly(true)]
        [Category("Shot")]
        public unsafe string Name
        {
            get
            {
                // Copies the null-terminated ANSI text at the pointer returned by Module1.mth into
                // a new managed string.
                return new string((sbyte*)Module1.mth(m_nativeShot));											
            }
            set
            {
                // The value is copied into an ANSI buffer so Module1.mti gets a char pointer. The
                // buffer is freed right after the call, so mti must not keep that pointer.
                IntPtr NameOfTheShot = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(value);//unmanaged
                Module1.mti(m_nativeShot, (sbyte*)NameOfTheShot.ToPointer());
                System.Runtime.InteropServices.Marshal.FreeHGlobal(NameOfTheShot);//release unmanaged memory
            }
        }

        [Category("Shot")]
        [Description("Path of the shot")]
        [ReadOnly(true)]
        public unsafe string Path
        {
            get
            {
                return new string((sbyte*)Module1.mtj(m_nativeShot));
            }
        }
        [Browsable(false)]
        public unsafe string Key
        {
            get
            {
				// A non-empty Path wins, and otherwise Name is returned. For example, Path "" and
				// Name "intro" give "intro".
				if (new string((sbyte*)Module1.mtj(m_nativeShot)).Length > 0)
					return new string((sbyte*)Module1.mtj(m_nativeShot));
				return new string((sbyte*)Module1.mth(m_nativeShot));
			}
        }

        [ReadOnly(true)]
        [Category("Shot")]
        [Description("Total frames count in the shot")]
        public unsafe uint TotalFrames
        {
            get
            {
				// (0x6U)<<2 is byte offset 24. A uint above int.MaxValue is stored as a negative
				// Int32 and cast back on read, so 3000000000 round-trips unchanged.
				return (uint)(*(Int32*)((byte*)(m_nativeShot) + ((0x6U)<<2)));
			}
            set
            {
				*(Int32*)((byte*)(m_nativeShot) + ((0x6U)<<2)) = (Int32)(value);
			}
        }
        [ReadOnly(true)]
        [Description("The shot's current frame number")]
        [DisplayName("Frame")]
        [Category("Shot")]
        public unsafe uint CurrentFrameNumber
        {
            get
            {
				// (0x7U)<<2 is offset 28, the slot right after TotalFrames. Like TotalFrames, it
				// is read and written in place with no Module1 call.
				return (uint)(*(Int32*)((byte*)(m_nativeShot) + ((0x7U)<<2)));
			}
            set
            {
				*(Int32*)((byte*)(m_nativeShot) + ((0x7U)<<2)) = (Int32)(value);
			}
        }
        [Browsable(false)]
        public unsafe uint State
        {
            get
            {
				// (0x4U)<<2 is offset 16. Reads load the slot directly, but writes are routed
				// through Module1.okd rather than stored directly.
				return (uint)(*(Int32*)((byte*)(m_nativeShot) + ((0x4U)<<2)));
			}
            set
            {
                Module1.okd(m_nativeShot, value);
            }
        }

        [Description("Current state of the shot")]
        [DisplayName("State")]
        [ReadOnly(true)]
        [Category("Shot")]
        public unsafe string StateName
        {
            get
            {
				// Reads the same offset-16 slot as State and maps 0, 1 and 2 to names. Any other
				// value, such as 5, gives "UNKNOWN".
				uint state = (uint)(*(Int32*)((byte*)(m_nativeShot) + ((0x4U)<<2)));
                switch (state)
                {
                    case 0:
                        {
                            return "PLAY";
                        }
                    case 1:
                        {
                            return "PAUSE";
                        }
                    case 2:
                        {
                            return "STOP";
                        }
                    default:
                        {
                            return "UNKNOWN";
                        }
                }

            }
        }
        #region IDisposable Members
        public void Dispose()
        {
            // Calls Dispose(true), then GC.SuppressFinalize so the runtime does not finalize this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
