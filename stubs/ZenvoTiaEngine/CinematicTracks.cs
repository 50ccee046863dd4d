// Stand-in for the native cinematic camera tracks behind ZenvoTia.Graphics.Cinematic (stubs/ZenvoTiaEngine).
// A track is the 16-byte slot of its shot: a 32-bit begin/end/capacity vector of 8-byte entries, each the
// frame number and the key frame (a block of the engine heap, laid out as its alCinematicCamera*KeyFrame),
// kept in frame order with at most one key a frame. Indices count entries; frame numbers are the shot's.
internal static unsafe class CinematicTracks
{
	private const int End = 4, Capacity = 8, Entry = 8;

	private static uint Count(byte* track) => (uint)(*(int*)(track + End) - *(int*)track) / Entry;

	private static int* At(byte* track, uint index) => (int*)(*(int*)track + index * Entry);

	/// <summary>The index of the first key at or after frame.</summary>
	private static uint Find(byte* track, uint frame)
	{
		uint i = 0, n = Count(track);
		while (i < n && (uint)At(track, i)[0] < frame)
			i++;
		return i;
	}

	private static void Insert(byte* track, uint index, uint frame, void* key)
	{
		uint n = Count(track), capacity = (uint)(*(int*)(track + Capacity) - *(int*)track) / Entry;
		if (n == capacity)
		{
			capacity = System.Math.Max(4, capacity * 2);
			byte* grown = (byte*)LowMemory.Alloc(capacity * Entry), old = (byte*)*(int*)track;
			for (uint b = 0; b < n * Entry; b++)
				grown[b] = old[b];
			LowMemory.Free(old);
			*(int*)track = (int)grown;
			*(int*)(track + Capacity) = (int)(grown + capacity * Entry);
		}
		for (uint i = n; i > index; i--)
			*(long*)At(track, i) = *(long*)At(track, i - 1);
		At(track, index)[0] = (int)frame;
		At(track, index)[1] = (int)key;
		*(int*)(track + End) = *(int*)track + (int)(n + 1) * Entry;
	}

	/// <summary>Takes the entry at index out of the track and hands back its key frame.</summary>
	private static void* Take(byte* track, uint index)
	{
		uint n = Count(track);
		void* key = (void*)At(track, index)[1];
		for (uint i = index; i + 1 < n; i++)
			*(long*)At(track, i) = *(long*)At(track, i + 1);
		*(int*)(track + End) -= Entry;
		return key;
	}

	private static void* Copy(void* from, uint size)
	{
		byte* key = (byte*)LowMemory.Alloc(size);
		for (uint b = 0; b < size; b++)
			key[b] = ((byte*)from)[b];
		return key;
	}

	/// <summary>The key frame at frame, null when the track has none there.</summary>
	internal static void* Get(byte* track, uint frame)
	{
		uint i = Find(track, frame);
		return i < Count(track) && (uint)At(track, i)[0] == frame ? (void*)At(track, i)[1] : null;
	}

	/// <summary>A new key frame at frame holding the value the track has there: a copy of the key before
	/// it, or of the one after it when none is before; the first key of a track is all zeros. Null when
	/// the frame has a key already.</summary>
	internal static void* Add(byte* track, uint frame, uint size)
	{
		if (Get(track, frame) != null)
			return null;
		uint i = Find(track, frame);
		void* key = Count(track) == 0 ? LowMemory.Alloc(size) : Copy((void*)At(track, i > 0 ? i - 1 : 0)[1], size);
		Insert(track, i, frame, key);
		return key;
	}

	/// <summary>Removes the key at index and frees it; an index past the end removes nothing.</summary>
	internal static void Remove(byte* track, uint index)
	{
		if (index < Count(track))
			LowMemory.Free(Take(track, index));
	}

	/// <summary>A copy of the key at index, at the first free frame after it; null past the end.</summary>
	internal static void* Clone(byte* track, uint index, uint size)
	{
		if (index >= Count(track))
			return null;
		uint frame = (uint)At(track, index)[0] + 1;
		while (Get(track, frame) != null)
			frame++;
		void* key = Copy((void*)At(track, index)[1], size);
		Insert(track, Find(track, frame), frame, key);
		return key;
	}

	/// <summary>Moves the key at index to frame, keeping the track in frame order, and hands it back; null
	/// past the end or when another key holds that frame.</summary>
	internal static void* Renumber(byte* track, uint index, uint frame)
	{
		if (index >= Count(track))
			return null;
		void* key = (void*)At(track, index)[1];
		if ((uint)At(track, index)[0] == frame)
			return key;
		if (Get(track, frame) != null)
			return null;
		Take(track, index);
		Insert(track, Find(track, frame), frame, key);
		return key;
	}

	/// <summary>Frees the track's key frames and its entries, as the shot's destructor does.</summary>
	internal static void Free(byte* track)
	{
		for (uint i = 0; i < Count(track); i++)
			LowMemory.Free((void*)At(track, i)[1]);
		LowMemory.Free((void*)*(int*)track);
	}
}

internal partial class Module1
{
	// ---- cinematic tracks: add at a frame, get at a frame, remove at an index, clone at an index,
	// renumber at an index (the target track has no clone) ----

	internal unsafe static alCinematicCameraPositionKeyFrame* mue(NativeCameraPositionTrack* t, uint frame) => (alCinematicCameraPositionKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraPositionKeyFrame));
	internal unsafe static alCinematicCameraPositionKeyFrame* muf(NativeCameraPositionTrack* t, uint frame) => (alCinematicCameraPositionKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void mug(NativeCameraPositionTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraPositionKeyFrame* mui(NativeCameraPositionTrack* t, uint index) => (alCinematicCameraPositionKeyFrame*)CinematicTracks.Clone((byte*)t, index, (uint)sizeof(alCinematicCameraPositionKeyFrame));
	internal unsafe static alCinematicCameraPositionKeyFrame* muk(NativeCameraPositionTrack* t, uint index, uint frame) => (alCinematicCameraPositionKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);

	internal unsafe static alCinematicCameraRollKeyFrame* mum(NativeCameraRollTrack* t, uint frame) => (alCinematicCameraRollKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraRollKeyFrame));
	internal unsafe static alCinematicCameraRollKeyFrame* mun(NativeCameraRollTrack* t, uint frame) => (alCinematicCameraRollKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void muo(NativeCameraRollTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraRollKeyFrame* muq(NativeCameraRollTrack* t, uint index) => (alCinematicCameraRollKeyFrame*)CinematicTracks.Clone((byte*)t, index, (uint)sizeof(alCinematicCameraRollKeyFrame));
	internal unsafe static alCinematicCameraRollKeyFrame* mus(NativeCameraRollTrack* t, uint index, uint frame) => (alCinematicCameraRollKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);

	internal unsafe static alCinematicCameraPerspectiveKeyFrame* muu(NativeCameraPerspectiveTrack* t, uint frame) => (alCinematicCameraPerspectiveKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraPerspectiveKeyFrame));
	internal unsafe static alCinematicCameraPerspectiveKeyFrame* muv(NativeCameraPerspectiveTrack* t, uint frame) => (alCinematicCameraPerspectiveKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void muw(NativeCameraPerspectiveTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraPerspectiveKeyFrame* muy(NativeCameraPerspectiveTrack* t, uint index) => (alCinematicCameraPerspectiveKeyFrame*)CinematicTracks.Clone((byte*)t, index, (uint)sizeof(alCinematicCameraPerspectiveKeyFrame));
	internal unsafe static alCinematicCameraPerspectiveKeyFrame* mva(NativeCameraPerspectiveTrack* t, uint index, uint frame) => (alCinematicCameraPerspectiveKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);

	internal unsafe static alCinematicCameraDepthRangeKeyFrame* mvc(NativeCameraDepthRangeTrack* t, uint frame) => (alCinematicCameraDepthRangeKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraDepthRangeKeyFrame));
	internal unsafe static alCinematicCameraDepthRangeKeyFrame* mvd(NativeCameraDepthRangeTrack* t, uint frame) => (alCinematicCameraDepthRangeKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void mve(NativeCameraDepthRangeTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraDepthRangeKeyFrame* mvg(NativeCameraDepthRangeTrack* t, uint index) => (alCinematicCameraDepthRangeKeyFrame*)CinematicTracks.Clone((byte*)t, index, (uint)sizeof(alCinematicCameraDepthRangeKeyFrame));
	internal unsafe static alCinematicCameraDepthRangeKeyFrame* mvi(NativeCameraDepthRangeTrack* t, uint index, uint frame) => (alCinematicCameraDepthRangeKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);

	internal unsafe static alCinematicCameraObjectFadeKeyFrame* mvk(NativeCameraObjectFadeTrack* t, uint frame) => (alCinematicCameraObjectFadeKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraObjectFadeKeyFrame));
	internal unsafe static alCinematicCameraObjectFadeKeyFrame* mvl(NativeCameraObjectFadeTrack* t, uint frame) => (alCinematicCameraObjectFadeKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void mvm(NativeCameraObjectFadeTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraObjectFadeKeyFrame* mvo(NativeCameraObjectFadeTrack* t, uint index) => (alCinematicCameraObjectFadeKeyFrame*)CinematicTracks.Clone((byte*)t, index, (uint)sizeof(alCinematicCameraObjectFadeKeyFrame));
	internal unsafe static alCinematicCameraObjectFadeKeyFrame* mvq(NativeCameraObjectFadeTrack* t, uint index, uint frame) => (alCinematicCameraObjectFadeKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);

	internal unsafe static alCinematicCameraTargetKeyFrame* mvs(NativeCameraTargetTrack* t, uint frame) => (alCinematicCameraTargetKeyFrame*)CinematicTracks.Add((byte*)t, frame, (uint)sizeof(alCinematicCameraTargetKeyFrame));
	internal unsafe static alCinematicCameraTargetKeyFrame* mvt(NativeCameraTargetTrack* t, uint frame) => (alCinematicCameraTargetKeyFrame*)CinematicTracks.Get((byte*)t, frame);
	internal unsafe static void mvu(NativeCameraTargetTrack* t, uint index) => CinematicTracks.Remove((byte*)t, index);
	internal unsafe static alCinematicCameraTargetKeyFrame* mvy(NativeCameraTargetTrack* t, uint index, uint frame) => (alCinematicCameraTargetKeyFrame*)CinematicTracks.Renumber((byte*)t, index, frame);
}
