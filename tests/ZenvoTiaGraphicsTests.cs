using System;
using Xunit;
using ZenvoTia.Graphics;
using ZenvoTia.Graphics.Cinematic;
using ZenvoTia.Math;

namespace Tests
{
    /// <summary>The graphics wrappers (camera, camera controller, pre-render, cinematic shots) over the engine stand-in.</summary>
    public unsafe class ZenvoTiaGraphicsTests
    {
        private static float[] Position(CameraClass camera)
        {
            var position = new Vector3Class();
            new Matrix3DClass((Mat3DClass*)camera.Get_Native_Ptr()).Get_Translation(ref position);
            return new[] { position.X, position.Y, position.Z };
        }

        private static void Near(float[] expected, float[] actual)
        {
            for (int i = 0; i < 3; i++)
                Assert.Equal(expected[i], actual[i], 3);
        }

        [Fact]
        public void Camera_perspective_and_depth_range_read_back()
        {
            using (var camera = new CameraClass())
            {
                camera.Set_Perspective(1.2f, 1.5f);
                camera.Set_Depth_Range(0.25f, 500f);
                float fov = 0, aspect = 0, znear = 0, zfar = 0;
                camera.Get_Perspective(ref fov, ref aspect);
                camera.Get_Depth_Range(ref znear, ref zfar);
                Assert.Equal(new[] { 1.2f, 1.5f, 0.25f, 500f }, new[] { fov, aspect, znear, zfar });
            }
        }

        [Fact]
        public void Camera_controller_rotates_translates_zooms_and_places_the_camera()
        {
            using (var camera = new CameraClass())
            using (var controller = new CameraControllerClass())
            {
                controller.Update_Camera(camera, 0.1f);
                Near(new[] { 0f, 0f, -10f }, Position(camera));

                controller.On_Mouse_Move(100, 100, false);
                controller.On_Rotate_Begin();
                controller.On_Mouse_Move(100 + 50f * (float)Math.PI, 130, false);
                controller.On_Rotate_End();
                controller.On_Mouse_Move(0, 0, false);
                Assert.Equal(Math.PI / 2, controller.CameraYaw, 4);
                Assert.Equal(0.3, controller.CameraPitch, 4);

                controller.On_Mouse_Wheel(true);
                controller.On_Mouse_Wheel(true);
                controller.On_Mouse_Wheel(false);
                Assert.Equal(9, controller.CameraDistance, 4);

                controller.CameraPitch = 0;
                controller.On_Translate_Begin();
                controller.On_Mouse_Move(0, -100, false);
                controller.On_Mouse_Move(0, 0, true);
                controller.On_Translate_End();
                controller.Update_Camera(camera, 0.1f);
                // Looking along +X: the point goes down 9 as the mouse goes up, back 9 as it comes down with shift.
                Near(new[] { -9f - 9f, -9f, 0f }, Position(camera));

                controller.CameraDistance = 2;
                controller.CameraYaw = (float)Math.PI;
                controller.Update_Camera(camera, 0.1f);
                Near(new[] { -9f, -9f, 2f }, Position(camera));
            }
        }

        [Fact]
        public void Skycube_pre_render_and_camera_set_up_from_bounds()
        {
            var scene = new SceneClass(GraphicsEngine.Create_Scene());
            var camera = new CameraClass();
            uint maps = (uint)(ScenePreRenderOption.Render_Skycube_Map | ScenePreRenderOption.Render_Reflection_Map);
            Utilities.Pre_Render(scene, camera, maps);
            Assert.Equal(2, GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));

            Utilities.Setup_Skycube_Rendering(512);
            Utilities.Pre_Render(scene, camera, maps);
            Assert.Equal(10, GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));
            Assert.Equal(512, GraphicsEngine.Skycube_Map_Size(scene.Get_Scene_Native()));
            Assert.Equal(2, GraphicsEngine.Pre_Renders(scene.Get_Scene_Native()));
            Assert.Equal((long)camera.Get_Native_Ptr(), GraphicsEngine.Pre_Render_Camera(scene.Get_Scene_Native()));

            camera.Set_Perspective((float)(Math.PI / 2), 1);
            camera.Set_Depth_Range(1, 10);
            var bounds = new Box3DClass();
            bounds.Get_Native_Ptr()->Center.X = 4;
            bounds.Get_Native_Ptr()->Extent.X = 3;
            bounds.Get_Native_Ptr()->Extent.Z = 4;
            Utilities.Setup_Camera(ref camera, bounds, new Vector3Class(0, 2, 0));
            // A sphere of radius 5 fills a 90-degree view from 5 / sin(45 degrees) above its centre.
            Near(new[] { 4f, 5f * (float)Math.Sqrt(2), 0f }, Position(camera));
            float znear = 0, zfar = 0;
            camera.Get_Depth_Range(ref znear, ref zfar);
            Assert.Equal(5 * Math.Sqrt(2) + 5, zfar, 3);
            // The camera looks straight down: its forward axis (column 2) is -Y.
            Assert.Equal(-1, ((float*)camera.Get_Native_Ptr())[6], 3);
        }

        [Fact]
        public void Cinematic_shot_name_path_key_frames_and_state()
        {
            using (var shot = new CinematicShotClass())
            {
                Assert.Equal("", shot.Name);
                Assert.Equal("STOP", shot.StateName);
                shot.Name = "Opening";
                Assert.Equal("Opening", shot.Name);
                Assert.Equal("", shot.Path);
                Assert.Equal("Opening", shot.Key);
                GraphicsEngine.Set_Shot_Path(GraphicsEngine.Shots[GraphicsEngine.Shots.Count - 1], "Cinematics/Opening");
                Assert.Equal("Cinematics/Opening", shot.Path);
                Assert.Equal("Cinematics/Opening", shot.Key);

                shot.TotalFrames = 240;
                shot.CurrentFrameNumber = 75;
                shot.State = (uint)CinematicShotState.Pause;
                Assert.Equal(new object[] { 240u, 75u, 1u, "PAUSE" }, new object[] { shot.TotalFrames, shot.CurrentFrameNumber, shot.State, shot.StateName });
                shot.State = (uint)CinematicShotState.Play;
                Assert.Equal("PLAY", shot.StateName);
                shot.State = (uint)CinematicShotState.Stop;
                Assert.Equal(0u, shot.CurrentFrameNumber);
                Assert.Equal(new uint[6], new[] { shot.Get_Camera_Position_Track().Get_Frames_Count(), shot.Get_Camera_Target_Track().Get_Frames_Count(),
                    shot.Get_Camera_Roll_Track().Get_Frames_Count(), shot.Get_Camera_Perspective_Track().Get_Frames_Count(),
                    shot.Get_Camera_Depth_Range_Track().Get_Frames_Count(), shot.Get_Camera_Object_Fade_Track().Get_Frames_Count() });
            }
        }

        [Fact]
        public void Shot_state_other_than_play_pause_or_stop_reads_unknown()
        {
            using (var shot = new CinematicShotClass())
            {
                shot.State = 3;
                Assert.Equal(3u, shot.State);
                Assert.Equal("UNKNOWN", shot.StateName);
            }
        }
    }
}
