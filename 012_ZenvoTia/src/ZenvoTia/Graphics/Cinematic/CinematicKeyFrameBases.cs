using System;

namespace ZenvoTia.Graphics.Cinematic
{
	public unsafe partial class CinematicDepthRangeKeyFrameBase
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public CinematicDepthRangeKeyFrameBase()
		{
			m_nativeKeyFrame = (alCinematicCameraDepthRangeKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraDepthRangeKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraDepthRangeKeyFrame);
			m_allocated = true;
		}

		~CinematicDepthRangeKeyFrameBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

	public unsafe partial class CinematicObjectFadeKeyFrameBase
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public CinematicObjectFadeKeyFrameBase()
		{
			m_nativeKeyFrame = (alCinematicCameraObjectFadeKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraObjectFadeKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraObjectFadeKeyFrame);
			m_allocated = true;
		}

		~CinematicObjectFadeKeyFrameBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

	public unsafe partial class CinematicPerspectiveKeyFrameBase
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public CinematicPerspectiveKeyFrameBase()
		{
			m_nativeKeyFrame = (alCinematicCameraPerspectiveKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraPerspectiveKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraPerspectiveKeyFrame);
			m_allocated = true;
		}

		~CinematicPerspectiveKeyFrameBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

	public unsafe partial class CinematicPositionKeyFrameBase
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public CinematicPositionKeyFrameBase()
		{
			m_nativeKeyFrame = (alCinematicCameraPositionKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraPositionKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraPositionKeyFrame);
			m_allocated = true;
		}

		~CinematicPositionKeyFrameBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

	public unsafe partial class CinematicRollKeyFrameBase
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public CinematicRollKeyFrameBase()
		{
			m_nativeKeyFrame = (alCinematicCameraRollKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraRollKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraRollKeyFrame);
			m_allocated = true;
		}

		~CinematicRollKeyFrameBase()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

	public unsafe partial class NativeKeyFrameWrapper
	{
		/// <summary>
		/// Allocates a new zeroed keyframe that this wrapper owns and frees.
		/// </summary>
		public NativeKeyFrameWrapper()
		{
			m_nativeKeyFrame = (alCinematicCameraTargetKeyFrame*)Module1.@new((uint)sizeof(alCinematicCameraTargetKeyFrame));
			*m_nativeKeyFrame = default(alCinematicCameraTargetKeyFrame);
			m_allocated = true;
		}

		~NativeKeyFrameWrapper()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (m_allocated && m_nativeKeyFrame != null)
			{
				Module1.delete(m_nativeKeyFrame);
			}
			m_nativeKeyFrame = null;
		}
	}

}
