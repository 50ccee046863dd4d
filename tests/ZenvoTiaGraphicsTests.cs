/*
 * Checks the camera, the camera controller, the pre-render utilities and the cinematic shot tracks
 * by setting values and reading them back. Results are read through getters, through the engine's
 * counters, and through the camera's native matrix. Position reads the camera's translation from
 * its native matrix, and Near compares the first three components to three decimal places. Each
 * test makes its own objects, and the track tests rely on a new shot's six tracks starting empty.
 */
using System;
using System.Linq;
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
            // The camera's native pointer is read as a 3D matrix, so this is the translation the
            // engine holds.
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
                // All four values come back exactly as they were set.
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
                // With no input, the camera sits 10 units behind the origin along -Z; the wheel
                // test below starts from that distance of 10.
                Near(new[] { 0f, 0f, -10f }, Position(camera));

                // Moves made before Begin and after End only record the cursor and do not rotate.
                controller.On_Mouse_Move(100, 100, false);
                controller.On_Rotate_Begin();
                controller.On_Mouse_Move(100 + 50f * (float)Math.PI, 130, false);
                controller.On_Rotate_End();
                controller.On_Mouse_Move(0, 0, false);
                // A drag of 50π pixels across gives a yaw of π/2, and 30 pixels down gives a pitch
                // of 0.3; both work out to one radian per 100 pixels.
                Assert.Equal(Math.PI / 2, controller.CameraYaw, 4);
                Assert.Equal(0.3, controller.CameraPitch, 4);

                controller.On_Mouse_Wheel(true);
                controller.On_Mouse_Wheel(true);
                controller.On_Mouse_Wheel(false);
                // Each wheel notch changes the distance by 1, and true moves in: 10 - 1 - 1 + 1 =
                // 9.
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
                // With yaw π and distance 2, the camera sits 2 units along +Z from the same target
                // (-9, -9, 0).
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
            // The counter is cumulative. Two flags give 2 prepared maps here, and the later 10
            // means the second call, after skycube setup, prepared 8 more.
            Assert.Equal(2, GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));

            Utilities.Setup_Skycube_Rendering(512);
            Utilities.Pre_Render(scene, camera, maps);
            Assert.Equal(10, GraphicsEngine.Prepared_Maps(scene.Get_Scene_Native()));
            Assert.Equal(512, GraphicsEngine.Skycube_Map_Size(scene.Get_Scene_Native()));
            // Pre_Renders counts calls, and the engine keeps the native pointer of the camera it
            // was given.
            Assert.Equal(2, GraphicsEngine.Pre_Renders(scene.Get_Scene_Native()));
            Assert.Equal((long)camera.Get_Native_Ptr(), GraphicsEngine.Pre_Render_Camera(scene.Get_Scene_Native()));

            camera.Set_Perspective((float)(Math.PI / 2), 1);
            camera.Set_Depth_Range(1, 10);
            var bounds = new Box3DClass();
            bounds.Get_Native_Ptr()->Center.X = 4;
            bounds.Get_Native_Ptr()->Extent.X = 3;
            bounds.Get_Native_Ptr()->Extent.Z = 4;
            // The extents (3, 0, 4) give a bounding radius of √(9 + 16) = 5, and (0, 2, 0) is
            // passed as the direction the camera is placed along from the centre.
            Utilities.Setup_Camera(ref camera, bounds, new Vector3Class(0, 2, 0));
            // A sphere of radius 5 fills a 90-degree view from 5 / sin(45 degrees) above its centre.
            Near(new[] { 4f, 5f * (float)Math.Sqrt(2), 0f }, Position(camera));
            float znear = 0, zfar = 0;
            camera.Get_Depth_Range(ref znear, ref zfar);
            // The far plane is the camera's distance plus the radius: 5√2 + 5.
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
                // Key falls back to Name while Path is empty.
                Assert.Equal("Opening", shot.Key);
                // The path can only be set through the engine. The last native shot is this one,
                // because the test created it last.
                GraphicsEngine.Set_Shot_Path(GraphicsEngine.Shots[GraphicsEngine.Shots.Count - 1], "Cinematics/Opening");
                Assert.Equal("Cinematics/Opening", shot.Path);
                Assert.Equal("Cinematics/Opening", shot.Key);

                shot.TotalFrames = 240;
                shot.CurrentFrameNumber = 75;
                shot.State = (uint)CinematicShotState.Pause;
                // Pause stores 1 and reads as "PAUSE".
                Assert.Equal(new object[] { 240u, 75u, 1u, "PAUSE" }, new object[] { shot.TotalFrames, shot.CurrentFrameNumber, shot.State, shot.StateName });
                shot.State = (uint)CinematicShotState.Play;
                Assert.Equal("PLAY", shot.StateName);
                shot.State = (uint)CinematicShotState.Stop;
                // Setting Stop resets the current frame to 0.
                Assert.Equal(0u, shot.CurrentFrameNumber);
                Assert.Equal(new uint[6], new[] { shot.Get_Camera_Position_Track().Get_Frames_Count(), shot.Get_Camera_Target_Track().Get_Frames_Count(),
                    shot.Get_Camera_Roll_Track().Get_Frames_Count(), shot.Get_Camera_Perspective_Track().Get_Frames_Count(),
                    shot.Get_Camera_Depth_Range_Track().Get_Frames_Count(), shot.Get_Camera_Object_Fade_Track().Get_Frames_Count() });
            }
        }

        [Fact]
        public void Cinematic_tracks_add_get_remove_clone_renumber_and_key_values()
        {
            using (var shot = new CinematicShotClass())
            {
                // A new key holds the value of the key before it, or of the one after it when it comes first.
                var roll = shot.Get_Camera_Roll_Track();
                // Adding frame 0 before frame 10 copies 0.5 from the key after it, and frame 25
                // copies 1 from frame 20.
                roll.Add_Frame(10).Roll = 0.5f;
                Assert.Equal(0.5f, roll.Add_Frame(0).Roll);
                roll.Add_Frame(20).Roll = 1;
                Assert.Equal(1f, roll.Add_Frame(25).Roll);
                // Cloning index 1 (frame 10) gives frame 11. Frame 10 is still at index 1, so the
                // second clone goes to the next free frame, 12, making six keys.
                Assert.Equal(0.5f, roll.Clone_Frame_At_Index(1).Roll);
                Assert.NotNull(roll.Get_Frame(11));
                Assert.NotNull(roll.Clone_Frame_At_Index(1));
                Assert.NotNull(roll.Get_Frame(12));
                Assert.Equal(6u, roll.Get_Frames_Count());
                // Frames 0 10 11 12 20 25: frame 0 moves to the end, then the first key (10) goes.
                roll.Set_Frame_Number_At_Index(0, 30).Roll = 2;
                roll.Remove_Frame_At_Index(0);
                Assert.Null(roll.Get_Frame(10));
                // After the renumbering, the list is re-sorted and frame 30 is last with a roll of
                // 2.
                Assert.Equal(new[] { 0.5f, 0.5f, 1f, 1f, 2f }, new[] { 11u, 12u, 20u, 25u, 30u }.Select(f => roll.Get_Frame(f).Roll));
                roll.Remove_Frame_At_Index(4);
                Assert.Null(roll.Get_Frame(30));
                Assert.Equal(4u, roll.Get_Frames_Count());

                var position = shot.Get_Camera_Position_Track();
                var start = position.Add_Frame(0).Position;
                // The first key of the position track, with nothing to copy from, starts at the
                // origin.
                Assert.Equal(new[] { 0f, 0f, 0f }, new[] { start.X, start.Y, start.Z });
                Assert.NotNull(position.Clone_Frame_At_Index(0));
                var target = shot.Get_Camera_Target_Track();
                target.Add_Frame(5);
                Assert.NotNull(target.Set_Frame_Number_At_Index(0, 7));
                // Renumbering moves the key, so nothing is left at frame 5.
                Assert.Null(target.Get_Frame(5));
                Assert.Equal(0f, target.Get_Frame(7).Position.Z);

                var lens = shot.Get_Camera_Perspective_Track().Add_Frame(0);
                lens.HorizontalFOV = 1.25f;
                lens.AspectRatio = 1.5f;
                var cloned = shot.Get_Camera_Perspective_Track().Clone_Frame_At_Index(0);
                // The clone copies both lens values.
                Assert.Equal(new[] { 1.25f, 1.5f }, new[] { cloned.HorizontalFOV, cloned.AspectRatio });
                var depth = shot.Get_Camera_Depth_Range_Track();
                var range = depth.Add_Frame(40);
                range.NearDistance = 0.5f;
                range.FarDistance = 800;
                depth.Set_Frame_Number_At_Index(0, 60);
                // Moving the key from frame 40 to 60 keeps its near and far distances.
                Assert.Equal(new[] { 0.5f, 800f }, new[] { depth.Get_Frame(60).NearDistance, depth.Get_Frame(60).FarDistance });
                var fade = shot.Get_Camera_Object_Fade_Track();
                var first = fade.Add_Frame(0);
                first.ObjectFadeDistance = 100;
                first.ObjectRejectionDistance = 150;
                first.ObjectFadeDistanceMaxOffset = 2;
                var held = fade.Add_Frame(50);
                // The key at 50 copies all three fade values from the key at 0.
                Assert.Equal(new[] { 100f, 150f, 2f }, new[] { held.ObjectFadeDistance, held.ObjectRejectionDistance, held.ObjectFadeDistanceMaxOffset });
                // Position has 2 keys from one add and one clone, and perspective has 2 for the
                // same reason. The roll track still has the 4 left above.
                Assert.Equal(new uint[] { 2, 1, 4, 2, 1, 2 }, new[] { position.Get_Frames_Count(), target.Get_Frames_Count(), roll.Get_Frames_Count(),
                    shot.Get_Camera_Perspective_Track().Get_Frames_Count(), depth.Get_Frames_Count(), fade.Get_Frames_Count() });
            }
        }

        [Fact]
        public void Cinematic_track_refuses_taken_frames_and_indices_past_the_end()
        {
            using (var shot = new CinematicShotClass())
            {
                var roll = shot.Get_Camera_Roll_Track();
                // There is nothing to clone on an empty track.
                Assert.Null(roll.Clone_Frame_At_Index(0));
                roll.Add_Frame(3).Roll = 1;
                roll.Add_Frame(8).Roll = 2;
                // A frame that already has a key cannot be added again.
                Assert.Null(roll.Add_Frame(3));
                Assert.Null(roll.Get_Frame(4));
                // Index 2 is one past the end of a two-key track, so clone and renumber both
                // return null.
                Assert.Null(roll.Clone_Frame_At_Index(2));
                Assert.Null(roll.Set_Frame_Number_At_Index(2, 9));
                // Renumbering onto frame 8, which is taken, is refused; renumbering a key to its
                // own frame 3 is allowed and returns the key.
                Assert.Null(roll.Set_Frame_Number_At_Index(0, 8));
                Assert.Equal(1f, roll.Set_Frame_Number_At_Index(0, 3).Roll);
                // Removing at an index past the end does nothing.
                roll.Remove_Frame_At_Index(2);
                Assert.Equal(2u, roll.Get_Frames_Count());
                Assert.Equal(new[] { 1f, 2f }, new[] { roll.Get_Frame(3).Roll, roll.Get_Frame(8).Roll });
            }
        }

        [Fact]
        public void Shot_state_other_than_play_pause_or_stop_reads_unknown()
        {
            using (var shot = new CinematicShotClass())
            {
                shot.State = 3;
                // Any number is stored as is; only the name shows that it is not Play, Pause or
                // Stop.
                Assert.Equal(3u, shot.State);
                Assert.Equal("UNKNOWN", shot.StateName);
            }
        }
    }
}
