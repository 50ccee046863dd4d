// Stand-in for the native graphics engine behind ZenvoTia.Graphics (stubs/ZenvoTiaEngine): cameras, the
// orbit camera controller, skycube set-up, scenes' pre-render passes and cinematic shots, as blocks of
// the engine heap (below 2 GB) with the fields the wrappers read at their offsets. Nothing is drawn: a
// pre-render records which maps it made and for which camera. GraphicsEngine is the host's side (a scene
// as the game loads one, the file a shot is filed under).
//
// Axes: left-handed, Y up; a transform is three rows of four floats, columns 0-2 the right, up and
// forward axes, column 3 the position. Yaw turns about Y from +Z toward +X; positive pitch looks down.
using System;
using System.Collections.Generic;
using System.Text;

public static unsafe class GraphicsEngine
{
	// Camera (928 bytes): transform at 0, near and far planes at 48 and 52, lens flags at 76, horizontal
	// field of view at 80, aspect at 84 (alCamera's fields); the projection (4x4) at 96 and the view
	// transform (3x4) at 160.
	internal const int Projection = 96, View = 160;

	// Controller: bit 0 rotating, bit 1 translating, bit 2 a mouse position seen (int at 0); last mouse at
	// 4 and 8; pitch at 12; the point it orbits at 16-24; yaw at 32; distance at 52.
	internal const int Mouse = 4, Pitch = 12, Target = 16, Yaw = 32, Distance = 52;

	// Scene (64 bytes): maps made by the last pre-render at 16, its camera at 20, pre-renders at 24,
	// skycube resolution of the last skycube map at 28.
	private const int Maps = 16, Camera = 20, PreRenders = 24, SkycubeSize = 28;

	// Shot (252 bytes): state at 16, total frames at 24, current frame at 28, name and path (engine
	// strings) at 32 and 36, six tracks from 156 on, each a 32-bit begin/end/capacity vector in 16 bytes
	// (CinematicTracks.cs).
	private const int State = 16, Current = 28, Name = 32, PathSlot = 36;

	/// <summary>Resolution of the skycube's faces, 0 until skycube rendering is set up.</summary>
	public static int Skycube_Resolution { get; internal set; }

	/// <summary>The shots that exist, as the engine's cinematic library holds them.</summary>
	public static readonly List<long> Shots = new List<long>();

	// ---- the host's side ----

	/// <summary>An empty scene, as the game makes one when it loads a level.</summary>
	public static alScene* Create_Scene() => (alScene*)LowMemory.Alloc(64);

	/// <summary>The maps (ScenePreRenderOption bits) that the scene's last pre-render made.</summary>
	public static int Prepared_Maps(alScene* scene) => *(int*)((byte*)scene + Maps);

	public static long Pre_Render_Camera(alScene* scene) => *(int*)((byte*)scene + Camera);

	public static int Pre_Renders(alScene* scene) => *(int*)((byte*)scene + PreRenders);

	public static int Skycube_Map_Size(alScene* scene) => *(int*)((byte*)scene + SkycubeSize);

	/// <summary>Files a shot under a path of the cinematic library, as loading or saving it does.</summary>
	public static void Set_Shot_Path(long shot, string path) => Set_String((byte*)shot + PathSlot, path);

	// ---- transforms ----

	internal static float* F(void* block, int offset) => (float*)((byte*)block + offset);

	/// <summary>Places a transform at eye, looking along yaw and pitch.</summary>
	internal static void Look(float* m, float yaw, float pitch, float ex, float ey, float ez)
	{
		float cy = (float)Math.Cos(yaw), sy = (float)Math.Sin(yaw), cp = (float)Math.Cos(pitch), sp = (float)Math.Sin(pitch);
		float[] right = { cy, 0, -sy }, forward = { cp * sy, -sp, cp * cy };
		float[] up = { forward[1] * right[2] - forward[2] * right[1], forward[2] * right[0] - forward[0] * right[2], forward[0] * right[1] - forward[1] * right[0] };
		float[] eye = { ex, ey, ez };
		for (int row = 0; row < 3; row++)
		{
			m[row * 4] = right[row];
			m[row * 4 + 1] = up[row];
			m[row * 4 + 2] = forward[row];
			m[row * 4 + 3] = eye[row];
		}
	}

	internal static void Set_String(byte* slot, string text)
	{
		LowMemory.Free((void*)*(int*)slot);
		byte[] bytes = Encoding.Default.GetBytes(text ?? "");
		byte* native = (byte*)LowMemory.Alloc((uint)bytes.Length + 1);
		for (int i = 0; i < bytes.Length; i++)
			native[i] = bytes[i];
		*(int*)slot = (int)native;
	}

	// ---- scenes ----

	/// <summary>Makes the shadow, reflection and refraction maps asked for, and the skycube map once skycube
	/// rendering is set up, of what lies in bounds (null: the whole scene). Nothing is drawn: the scene
	/// keeps which maps were made, for which camera.</summary>
	internal static void Pre_Render(alScene* scene, alCamera* camera, uint options, Box3Class* bounds)
	{
		uint made = options & 7;
		if ((options & 8) != 0 && Skycube_Resolution > 0)
		{
			made |= 8;
			*(int*)((byte*)scene + SkycubeSize) = Skycube_Resolution;
		}
		*(int*)((byte*)scene + Maps) = (int)made;
		*(int*)((byte*)scene + Camera) = (int)camera;
		*(int*)((byte*)scene + PreRenders) += 1;
	}

	/// <summary>Moves the camera back from the box's centre along pullback until the box's bounding sphere
	/// fills the narrower field of view, looking at the centre; the far plane reaches past the box.</summary>
	internal static void Fit_To_Box(alCamera* camera, Box3Class* box, Vector3* pullback)
	{
		float* m = (float*)camera;
		float dx = pullback->X, dy = pullback->Y, dz = pullback->Z;
		float length = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		if (length == 0)
		{
			dx = -m[2];
			dy = -m[6];
			dz = -m[10];
			length = 1;
		}
		dx /= length;
		dy /= length;
		dz /= length;
		float radius = (float)Math.Sqrt(box->Extent.X * box->Extent.X + box->Extent.Y * box->Extent.Y + box->Extent.Z * box->Extent.Z);
		float halfH = camera->HFOV / 2, halfV = (float)Math.Atan(Math.Tan(halfH) / camera->AspectRatio);
		float distance = radius / (float)Math.Sin(Math.Min(halfH, halfV));
		Look(m, (float)Math.Atan2(-dx, -dz), (float)Math.Asin(dy), box->Center.X + dx * distance, box->Center.Y + dy * distance, box->Center.Z + dz * distance);
		camera->ZFar = Math.Max(camera->ZFar, distance + radius);
		Module1.RefreshCameraProjection(camera);
		Module1.RefreshCameraState(camera);
	}
}

internal partial class Module1
{
	// ---- cameras ----

	/// <summary>A camera at the origin looking along +Z: 45 degrees wide, 4:3, depth 1 to 1000.</summary>
	internal unsafe static alCamera* ConstructCamera(alCamera* camera)
	{
		GraphicsEngine.Look((float*)camera, 0, 0, 0, 0, 0);
		camera->ZNear = 1;
		camera->ZFar = 1000;
		camera->SetFOVFlags = 0;
		camera->HFOV = (float)(Math.PI / 4);
		camera->AspectRatio = 4f / 3f;
		RefreshCameraProjection(camera);
		RefreshCameraState(camera);
		return camera;
	}

	/// <summary>A camera holds no other blocks of the engine heap.</summary>
	internal unsafe static void DestructCamera(alCamera* camera)
	{
	}

	/// <summary>The left-handed perspective projection of the lens and depth range.</summary>
	internal unsafe static void RefreshCameraProjection(alCamera* camera)
	{
		float* p = GraphicsEngine.F(camera, GraphicsEngine.Projection);
		float xScale = 1 / (float)Math.Tan(camera->HFOV / 2), depth = camera->ZFar / (camera->ZFar - camera->ZNear);
		for (int i = 0; i < 16; i++)
			p[i] = 0;
		p[0] = xScale;
		p[5] = xScale * camera->AspectRatio;
		p[10] = depth;
		p[11] = 1;
		p[14] = -camera->ZNear * depth;
	}

	/// <summary>The view transform: the inverse of the camera's transform.</summary>
	internal unsafe static void RefreshCameraState(alCamera* camera)
	{
		float* m = (float*)camera, v = GraphicsEngine.F(camera, GraphicsEngine.View);
		for (int row = 0; row < 3; row++)
		{
			for (int col = 0; col < 3; col++)
				v[row * 4 + col] = m[col * 4 + row];
			v[row * 4 + 3] = -(m[row] * m[3] + m[4 + row] * m[7] + m[8 + row] * m[11]);
		}
	}

	internal unsafe static void SetCameraDepthRange(alCamera* camera, float znear, float zfar)
	{
		camera->ZNear = znear;
		camera->ZFar = zfar;
		RefreshCameraProjection(camera);
	}

	internal unsafe static void CameraFitToBox(alCamera* camera, Box3Class* box, Vector3* pullback) => GraphicsEngine.Fit_To_Box(camera, box, pullback);

	internal unsafe static void RenderSceneBounds(alScene* scene, alCamera* camera, uint options, Box3Class* bounds) => GraphicsEngine.Pre_Render(scene, camera, options, bounds);

	/// <summary>Makes the six render targets of a skycube map, resolution pixels square each.</summary>
	internal static void SetupSkycubeRendering(int resolution) => GraphicsEngine.Skycube_Resolution = resolution;

	// ---- cinematic shots ----

	/// <summary>A stopped, empty shot with an empty name and path and six empty tracks.</summary>
	internal unsafe static alCinematicShot* okc(alCinematicShot* shot)
	{
		*(int*)((byte*)shot + 16) = 2;
		GraphicsEngine.Set_String((byte*)shot + 32, "");
		GraphicsEngine.Set_String((byte*)shot + 36, "");
		lock (GraphicsEngine.Shots)
			GraphicsEngine.Shots.Add((long)shot);
		return shot;
	}

	internal unsafe static void DestructCinematicShot(alCinematicShot* shot)
	{
		lock (GraphicsEngine.Shots)
			GraphicsEngine.Shots.Remove((long)shot);
		LowMemory.Free((void*)*(int*)((byte*)shot + 32));
		LowMemory.Free((void*)*(int*)((byte*)shot + 36));
		for (int track = 156; track < 252; track += 16)
			CinematicTracks.Free((byte*)shot + track);
	}

	internal unsafe static sbyte* mth(alCinematicShot* shot) => (sbyte*)*(int*)((byte*)shot + 32);

	internal unsafe static void mti(alCinematicShot* shot, sbyte* name) => GraphicsEngine.Set_String((byte*)shot + 32, new string(name));

	internal unsafe static sbyte* mtj(alCinematicShot* shot) => (sbyte*)*(int*)((byte*)shot + 36);

	/// <summary>Plays, pauses or stops the shot; stopping rewinds it to frame 0.</summary>
	internal unsafe static void okd(alCinematicShot* shot, uint state)
	{
		*(uint*)((byte*)shot + 16) = state;
		if (state == 2)
			*(int*)((byte*)shot + 28) = 0;
	}
}

public unsafe partial struct alSimpleCameraController
{
	private const int Rotating = 1, Translating = 2, Seen = 4;

	private static float* F(alSimpleCameraController* c, int offset) => GraphicsEngine.F(c, offset);

	/// <summary>Orbits the origin from 10 units away, level, looking along +Z.</summary>
	public static alSimpleCameraController* Create(alSimpleCameraController* c)
	{
		*(int*)c = 0;
		*F(c, GraphicsEngine.Pitch) = 0;
		*F(c, GraphicsEngine.Yaw) = 0;
		*F(c, GraphicsEngine.Distance) = 10;
		for (int i = 0; i < 3; i++)
			F(c, GraphicsEngine.Target)[i] = 0;
		return c;
	}

	public static void On_Rotate_Begin(alSimpleCameraController* c) => *(int*)c |= Rotating;

	public static void On_Rotate_End(alSimpleCameraController* c) => *(int*)c &= ~Rotating;

	public static void On_Translate_Begin(alSimpleCameraController* c) => *(int*)c |= Translating;

	public static void On_Translate_End(alSimpleCameraController* c) => *(int*)c &= ~Translating;

	/// <summary>The mouse is at (x, y) pixels. While rotating, every scale pixels across turn the yaw by a
	/// radian and every scale pixels down raise the pitch by one (kept short of straight up or down); while
	/// translating, the view is dragged along, one distance every scale pixels: the orbited point moves
	/// against the drag across the view, and up as the mouse goes down (with shift forward as it goes up).</summary>
	public static void On_Mouse_Move(alSimpleCameraController* c, float x, float y, bool shift, float scale)
	{
		float* last = F(c, GraphicsEngine.Mouse);
		float dx = x - last[0], dy = y - last[1];
		int state = *(int*)c;
		last[0] = x;
		last[1] = y;
		*(int*)c |= Seen;
		if ((state & Seen) == 0)
			return;
		float yaw = *F(c, GraphicsEngine.Yaw), pitch = *F(c, GraphicsEngine.Pitch);
		if ((state & Rotating) != 0)
		{
			*F(c, GraphicsEngine.Yaw) = yaw + dx / scale;
			*F(c, GraphicsEngine.Pitch) = Math.Max(-1.55f, Math.Min(1.55f, pitch + dy / scale));
		}
		if ((state & Translating) != 0)
		{
			float* m = stackalloc float[12];
			GraphicsEngine.Look(m, yaw, pitch, 0, 0, 0);
			float step = *F(c, GraphicsEngine.Distance) / scale;
			float* target = F(c, GraphicsEngine.Target);
			for (int i = 0; i < 3; i++)
				target[i] += -m[i * 4] * dx * step + (shift ? -m[i * 4 + 2] : m[i * 4 + 1]) * dy * step;
		}
	}

	/// <summary>One notch up comes a tenth nearer, one down goes back as far.</summary>
	public static void On_Mouse_Wheel(alSimpleCameraController* c, bool up)
	{
		*F(c, GraphicsEngine.Distance) = up ? *F(c, GraphicsEngine.Distance) * 0.9f : *F(c, GraphicsEngine.Distance) / 0.9f;
	}

	/// <summary>Places the camera distance back from the orbited point along yaw and pitch, looking at it.
	/// Moves take effect at once, so the time step is not needed.</summary>
	public static void Update_Camera(alSimpleCameraController* c, alCameraClass* camera, float dt)
	{
		float yaw = *F(c, GraphicsEngine.Yaw), pitch = *F(c, GraphicsEngine.Pitch), d = *F(c, GraphicsEngine.Distance);
		float* target = F(c, GraphicsEngine.Target), m = (float*)camera;
		GraphicsEngine.Look(m, yaw, pitch, 0, 0, 0);
		GraphicsEngine.Look(m, yaw, pitch, target[0] - m[2] * d, target[1] - m[6] * d, target[2] - m[10] * d);
		Module1.RefreshCameraState((alCamera*)camera);
	}
}
