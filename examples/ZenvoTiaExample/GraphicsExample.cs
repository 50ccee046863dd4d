using System;
using ZenvoTia.Graphics;
using ZenvoTia.Graphics.Cinematic;
using ZenvoTia.Math;

// The graphics wrappers over the engine (its stand-in here): a camera's lens and depth range, the orbit
// camera controller driven as a view's mouse handlers drive it, skycube set-up, a scene's pre-render and
// a camera fitted to a box, then a short cinematic shot. The scene comes from the host (GraphicsEngine),
// as a game loads one.
static unsafe class GraphicsExample
{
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
        camera.Set_Perspective((float)(System.Math.PI / 3), 16f / 9f);
        camera.Set_Depth_Range(0.5f, 2000f);
        float fov = 0, aspect = 0, znear = 0, zfar = 0;
        camera.Get_Perspective(ref fov, ref aspect);
        camera.Get_Depth_Range(ref znear, ref zfar);
        Console.WriteLine("camera: field of view {0:0.####}, aspect {1:0.####}, depth {2} to {3}", fov, aspect, znear, zfar);

        // 2. Camera controller
        using (var controller = new CameraControllerClass())
        {
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("controller: distance {0}, pitch {1}, yaw {2}; camera at {3}", controller.CameraDistance, controller.CameraPitch, controller.CameraYaw, Position(camera));
            controller.On_Mouse_Move(200, 200, false);
            controller.On_Rotate_Begin();
            controller.On_Mouse_Move(200 + 157.08f, 250, false);
            controller.On_Rotate_End();
            controller.On_Mouse_Wheel(true);
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("dragged a quarter turn right and 50 pixels down, wheel up: distance {0:0.##}, pitch {1:0.##}, yaw {2:0.####}; camera at {3}",
                controller.CameraDistance, controller.CameraPitch, controller.CameraYaw, Position(camera));
            controller.On_Translate_Begin();
            controller.On_Mouse_Move(357.08f, 150, false);
            controller.On_Translate_End();
            controller.Update_Camera(camera, 0.016f);
            Console.WriteLine("dragged 100 pixels up while translating: camera at {0}", Position(camera));
        }

        // 3. Skycube, pre-render, camera from bounds
        var scene = new SceneClass(GraphicsEngine.Create_Scene());
        uint maps = (uint)(ScenePreRenderOption.Render_Shadowmap | ScenePreRenderOption.Render_Skycube_Map);
        Utilities.Pre_Render(scene, camera, maps);
        Console.WriteLine("pre-render before skycube set-up made maps {0}", GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));
        Utilities.Setup_Skycube_Rendering(256);
        Utilities.Pre_Render(scene, camera, maps);
        Console.WriteLine("after set-up: maps {0}, skycube {1} pixels, {2} pre-renders", GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()),
            GraphicsEngine.Skycube_Map_Size(scene.Get_Scene_Native()), GraphicsEngine.Pre_Renders(scene.Get_Scene_Native()));
        var bounds = new Box3DClass();
        bounds.Get_Native_Ptr()->Center.Y = 5;
        bounds.Get_Native_Ptr()->Extent.X = bounds.Get_Native_Ptr()->Extent.Y = bounds.Get_Native_Ptr()->Extent.Z = 10;
        Utilities.Setup_Camera(ref camera, bounds, new Vector3Class(0, 0, -1));
        camera.Get_Depth_Range(ref znear, ref zfar);
        Console.WriteLine("camera fitted to a box of half size 10 around (0, 5, 0), pulled back along -Z: at {0}, depth {1} to {2:0.#}", Position(camera), znear, zfar);

        // 4. Cinematic shot
        using (var shot = new CinematicShotClass())
        {
            Console.WriteLine("new shot: name '{0}', path '{1}', state {2} ({3})", shot.Name, shot.Path, shot.State, shot.StateName);
            shot.Name = "Opening";
            shot.TotalFrames = 120;
            shot.CurrentFrameNumber = 30;
            shot.State = (uint)CinematicShotState.Play;
            Console.WriteLine("shot {0} (key {1}): frame {2} of {3}, {4}", shot.Name, shot.Key, shot.CurrentFrameNumber, shot.TotalFrames, shot.StateName);
            shot.State = (uint)CinematicShotState.Stop;
            GraphicsEngine.Set_Shot_Path(GraphicsEngine.Shots[GraphicsEngine.Shots.Count - 1], "Cinematics/Intro/Opening");
            Console.WriteLine("stopped: frame {0}, {1}; filed under {2}, key {3}; {4} frames on its position track",
                shot.CurrentFrameNumber, shot.StateName, shot.Path, shot.Key, shot.Get_Camera_Position_Track().Get_Frames_Count());
        }
        camera.Dispose();
    }
}
