/*
 * Runs the engine's camera, camera controller, scene utilities and cinematic shot wrappers in
 * sequence and prints what each reports. One CameraClass variable runs through every step. The
 * controller moves it, Pre_Render is given it, and it is passed by ref to Setup_Camera. Position
 * reads its translation through a native matrix pointer. In step 3, Pre_Render runs once before
 * and once after Setup_Skycube_Rendering so that the two printouts can be compared. The shot step
 * then adds, clones, moves and removes keys on its tracks and reads them back by frame number.
 */
using System;
using ZenvoTia.Graphics;
using ZenvoTia.Graphics.Cinematic;
using ZenvoTia.Math;

// The graphics wrappers over the engine (its stand-in here): a camera's lens and depth range, the orbit
// camera controller driven as a view's mouse handlers drive it, skycube set-up, a scene's pre-render and
// a camera fitted to a box, then a short cinematic shot and key frames on its six tracks. The scene
// comes from the host (GraphicsEngine), as a game loads one.
static unsafe class GraphicsExample
{
    /// <summary>
    /// Reinterprets the camera's native pointer as a Mat3DClass pointer and copies the matrix
    /// translation into a Vector3Class, formatted to two decimals. The pointer casts are why the
    /// class is declared unsafe.
    /// </summary>
    static string Position(CameraClass camera)
    {
        var position = new Vector3Class();
        new Matrix3DClass((Mat3DClass*)camera.Get_Native_Ptr()).Get_Translation(ref position);
        return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", position.X, position.Y, position.Z);
    }

    public static void Run()
    {
        // 1. Camera
        var camera = new CameraClass();
        // π/3 radians is a 60-degree horizontal field of view, which prints as 1.0472 at four
        // decimals.
        camera.Set_Perspective((float)(System.Math.PI / 3), 16f / 9f);
        camera.Set_Depth_Range(0.5f, 2000f);
        // The locals start at 0 because C# requires a variable passed by ref to be definitely
        // assigned.
        float fov = 0, aspect = 0, znear = 0, zfar = 0;
        camera.Get_Perspective(ref fov, ref aspect);
        camera.Get_Depth_Range(ref znear, ref zfar);
        Console.WriteLine("camera: field of view {0:0.####}, aspect {1:0.####}, depth {2} to {3}", fov, aspect, znear, zfar);

        // 2. Camera controller
        using (var controller = new CameraControllerClass())
        {
            // A first 16 ms update, made before any mouse input, shows the controller's starting
            // distance, pitch and yaw and where they put the camera.
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("controller: distance {0}, pitch {1}, yaw {2}; camera at {3}", controller.CameraDistance, controller.CameraPitch, controller.CameraYaw, Position(camera));
            // The first move sets the start point at (200, 200) before rotation begins, so the
            // drag is 157.08 pixels right and 50 down. The camera is not read again until the next
            // Update_Camera.
            controller.On_Mouse_Move(200, 200, false);
            controller.On_Rotate_Begin();
            controller.On_Mouse_Move(200 + 157.08f, 250, false);
            controller.On_Rotate_End();
            controller.On_Mouse_Wheel(true);
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("dragged a quarter turn right and 50 pixels down, wheel up: distance {0:0.##}, pitch {1:0.##}, yaw {2:0.####}; camera at {3}",
                controller.CameraDistance, controller.CameraPitch, controller.CameraYaw, Position(camera));
            // The translate drag starts where the rotate drag ended, at (357.08, 250), so moving
            // to (357.08, 150) is 100 pixels straight up.
            controller.On_Translate_Begin();
            controller.On_Mouse_Move(357.08f, 150, false);
            controller.On_Translate_End();
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("dragged 100 pixels up while translating: camera at {0}", Position(camera));
        }

        // 3. Skycube, pre-render, camera from bounds
        var scene = new SceneClass(GraphicsEngine.Create_Scene());
        // The two pre-render options are combined as flags and passed as a uint mask.
        uint maps = (uint)(ScenePreRenderOption.Render_Shadowmap | ScenePreRenderOption.Render_Skycube_Map);
        Utilities.Pre_Render(scene, camera, maps);
        // The first Pre_Render runs before Setup_Skycube_Rendering(256), so this printout is the
        // baseline for the counts after set-up.
        Console.WriteLine("pre-render before skycube set-up made maps {0}", GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));
        Utilities.Setup_Skycube_Rendering(256);
        Utilities.Pre_Render(scene, camera, maps);
        Console.WriteLine("after set-up: maps {0}, skycube {1} pixels, {2} pre-renders", GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()),
            GraphicsEngine.Skycube_Map_Size(scene.Get_Scene_Native()), GraphicsEngine.Pre_Renders(scene.Get_Scene_Native()));
        var bounds = new Box3DClass();
        // Writes through the native pointer: centre (0, 5, 0) and a half-extent of 10 on each
        // axis. The box therefore spans -10 to 10 in X and Z, and -5 to 15 in Y.
        bounds.Get_Native_Ptr()->Center.Y = 5;
        bounds.Get_Native_Ptr()->Extent.X = bounds.Get_Native_Ptr()->Extent.Y = bounds.Get_Native_Ptr()->Extent.Z = 10;
        // camera is passed by ref, so the depth range read next comes from whatever camera
        // Setup_Camera leaves in the variable.
        Utilities.Setup_Camera(ref camera, bounds, new Vector3Class(0, 0, -1));
        camera.Get_Depth_Range(ref znear, ref zfar);
        Console.WriteLine("camera fitted to a box of half size 10 around (0, 5, 0), pulled back along -Z: at {0}, depth {1} to {2:0.#}", Position(camera), znear, zfar);

        // 4. Cinematic shot
        using (var shot = new CinematicShotClass())
        {
            // Prints a fresh shot's defaults before any property is set.
            Console.WriteLine("new shot: name '{0}', path '{1}', state {2} ({3})", shot.Name, shot.Path, shot.State, shot.StateName);
            shot.Name = "Opening";
            shot.TotalFrames = 120;
            shot.CurrentFrameNumber = 30;
            // State is a uint, so each CinematicShotState value is cast, and StateName gives the
            // readable form for the printout.
            shot.State = (uint)CinematicShotState.Play;
            Console.WriteLine("shot {0} (key {1}): frame {2} of {3}, {4}", shot.Name, shot.Key, shot.CurrentFrameNumber, shot.TotalFrames, shot.StateName);
            shot.State = (uint)CinematicShotState.Stop;
            // The path is set through the engine on the last entry of GraphicsEngine.Shots, not
            // through the wrapper. It is then read back through shot.Path and shot.Key.
            GraphicsEngine.Set_Shot_Path(GraphicsEngine.Shots[GraphicsEngine.Shots.Count - 1], "Cinematics/Intro/Opening");
            Console.WriteLine("stopped: frame {0}, {1}; filed under {2}, key {3}; {4} frames on its position track",
                shot.CurrentFrameNumber, shot.StateName, shot.Path, shot.Key, shot.Get_Camera_Position_Track().Get_Frames_Count());

            // 5. The shot's six tracks: a new key holds the value of the key before it (or after it)
            var position = shot.Get_Camera_Position_Track();
            position.Add_Frame(0);
            position.Add_Frame(120);
            var target = shot.Get_Camera_Target_Track();
            target.Add_Frame(0);
            var roll = shot.Get_Camera_Roll_Track();
            // Roll key 60 is set to 0.25 before key 0 is added, so key 0 goes in ahead of an
            // existing key. The printout reads both keys to show which value the new one took.
            roll.Add_Frame(60).Roll = 0.25f;
            roll.Add_Frame(0);
            var perspective = shot.Get_Camera_Perspective_Track();
            var lens = perspective.Add_Frame(0);
            lens.HorizontalFOV = (float)(System.Math.PI / 3);
            lens.AspectRatio = 16f / 9f;
            // Clone_Frame_At_Index(0) makes the key at index 1. Set_Frame_Number_At_Index moves it
            // to frame 90 and returns it, and only its FOV is changed, to π/4, so its aspect comes
            // from the clone. Get_Frame(1) is later checked for a leftover key.
            perspective.Clone_Frame_At_Index(0);
            perspective.Set_Frame_Number_At_Index(1, 90).HorizontalFOV = (float)(System.Math.PI / 4);
            var depth = shot.Get_Camera_Depth_Range_Track();
            var range = depth.Add_Frame(0);
            range.NearDistance = 0.5f;
            range.FarDistance = 2000;
            // Only FarDistance is set on frame 100; the printout reads its NearDistance too, to
            // show what the new key took from frame 0.
            depth.Add_Frame(100).FarDistance = 500;
            var fade = shot.Get_Camera_Object_Fade_Track();
            var near = fade.Add_Frame(10);
            near.ObjectFadeDistance = 100;
            near.ObjectRejectionDistance = 150;
            near.ObjectFadeDistanceMaxOffset = 2;
            fade.Add_Frame(20);
            // Index 0 is frame 10, the earlier of the two keys, so removing it leaves frame 20.
            // Frame 20's fade values show what it took from frame 10 when it was added.
            fade.Remove_Frame_At_Index(0);
            Vector3Class end = position.Get_Frame(120).Position, aim = target.Get_Frame(0).Position;
            Console.WriteLine("keys: position {0} (at frame 120: {1}, {2}, {3}), target {4} (at 0: {5}, {6}, {7}), roll {8}, perspective {9}, depth range {10}, object fade {11}",
                position.Get_Frames_Count(), end.X, end.Y, end.Z, target.Get_Frames_Count(), aim.X, aim.Y, aim.Z, roll.Get_Frames_Count(),
                perspective.Get_Frames_Count(), depth.Get_Frames_Count(), fade.Get_Frames_Count());
            Console.WriteLine("roll at 0 and 60: {0}, {1}; lens at 90 (frame 0 cloned to 1, moved to 90): {2:0.####} wide, aspect {3:0.####}; lens key at 1: {4}",
                roll.Get_Frame(0).Roll, roll.Get_Frame(60).Roll, perspective.Get_Frame(90).HorizontalFOV, perspective.Get_Frame(90).AspectRatio, perspective.Get_Frame(1) != null);
            // roll.Add_Frame(0) is called inside the argument list, after frame 0 already exists,
            // and a null return prints as refused.
            Console.WriteLine("depth at 100: {0} to {1}; object fade at 20 (frame 10 removed): fade {2}, reject {3}, offset {4}; a second key at frame 0: {5}",
                depth.Get_Frame(100).NearDistance, depth.Get_Frame(100).FarDistance, fade.Get_Frame(20).ObjectFadeDistance, fade.Get_Frame(20).ObjectRejectionDistance,
                fade.Get_Frame(20).ObjectFadeDistanceMaxOffset, roll.Add_Frame(0) == null ? "refused" : "added");
        }
        // Disposes whatever camera Setup_Camera left in the variable, after the controller and the
        // shot are finished.
        camera.Dispose();
    }
}
