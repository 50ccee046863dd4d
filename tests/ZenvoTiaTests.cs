using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using ZenvoTia;
using ZenvoTia.Math;

namespace Tests
{
    [Collection("Environment")]
    public class ZenvoTiaTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "zenvotia-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string log;
        private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");

        public ZenvoTiaTests()
        {
            Directory.CreateDirectory(dir);
            log = Path.Combine(dir, "p4.log");
            string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ZenvoTiaTests).Assembly.Location), "..", "..", "..", "..", "stubs", "p4"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + oldPath);
            Environment.SetEnvironmentVariable("P4STUB_LOG", log);
            Environment.SetEnvironmentVariable("ZENVOTIA_IPC_DIR", dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", oldPath);
            Environment.SetEnvironmentVariable("P4STUB_LOG", null);
            Environment.SetEnvironmentVariable("P4CLIENT", null);
            Environment.SetEnvironmentVariable("ZENVOTIA_IPC_DIR", null);
            foreach (string file in Directory.GetFiles(dir))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }

        private static string Channel_Name() => "test-" + Guid.NewGuid().ToString("N");

        private string[] P4_Calls() => File.Exists(log) ? File.ReadAllLines(log) : new string[0];

        // Job 1: one end opens a named channel and writes; the other end, opened by name as another
        // process would, counts and reads the same bytes, which are then gone from the channel.
        [Fact]
        public void IPC_Channel_Carries_Bytes_Between_Two_Ends()
        {
            string name = Channel_Name();
            using (var writer = new IPC.IPCChannelTypeClass())
            using (var reader = new IPC.IPCChannelTypeClass())
            {
                Assert.True(IPC.OpenChannel(name, writer, 1024));
                Assert.True(IPC.OpenChannel(name, reader, 1024));
                Assert.True(reader.IsOpen);
                byte[] message = System.Text.Encoding.ASCII.GetBytes("<compile file=\"a.cs\"/>");
                Assert.Equal((uint)message.Length, IPC.WriteChannel(writer, message, 0));
                Assert.Equal((uint)message.Length, IPC.GetUnreadChannelBytes(reader, 0));
                byte[] first = new byte[8];
                Assert.Equal(8u, IPC.ReadChannel(reader, first, 0));
                byte[] rest = new byte[IPC.GetUnreadChannelBytes(reader, 0)];
                Assert.Equal((uint)rest.Length, IPC.ReadChannel(reader, rest, uint.MaxValue));
                Assert.Equal(message, first.Concat(rest).ToArray());
                Assert.Equal(0u, IPC.GetUnreadChannelBytes(reader, 0));
            }
        }

        // Job 1: a clone reads the queue of the channel it was cloned from; closing ends a channel,
        // and a full channel takes only what fits.
        [Fact]
        public void IPC_Clone_Close_And_Capacity()
        {
            using (var channel = new IPC.IPCChannelTypeClass())
            using (var clone = new IPC.IPCChannelTypeClass())
            {
                Assert.True(IPC.OpenChannel(Channel_Name(), channel, 4));
                Assert.True(IPC.CloneChannel(Channel_Name(), channel, clone));
                Assert.Equal(4u, IPC.WriteChannel(channel, new int[] { 7, 8 }, 0));
                int[] read = new int[1];
                Assert.Equal(4u, IPC.ReadChannel(clone, read, 0));
                Assert.Equal(7, read[0]);
                Assert.True(IPC.CloseChannel(clone));
                Assert.False(IPC.IsChannelOpen(clone));
                Assert.True(IPC.IsChannelOpen(channel));
            }
        }

        // Job 1, error path: a channel never opened (as the ClickScript editor's when started without
        // a channel argument) is not open, has nothing unread and yields nothing; a bad name fails.
        [Fact]
        public void IPC_Channel_Not_Open()
        {
            using (var channel = new IPC.IPCChannelTypeClass())
            {
                Assert.False(IPC.IsChannelOpen(channel));
                Assert.Equal(0u, IPC.GetUnreadChannelBytes(channel, 0));
                Assert.Equal(0u, IPC.ReadChannel(channel, new byte[4], 0));
                Assert.Equal(0u, IPC.WriteChannel(channel, new byte[4], 0));
                Assert.False(IPC.CloseChannel(channel));
                Assert.False(IPC.OpenChannel("", channel, 16));
            }
        }

        // Job 2: a transaction edits and adds files through p4 and reverts them all when disposed
        // without Complete; the client spec is set through p4 set.
        [Fact]
        public void SourceControl_Transaction_Reverts_Unless_Completed()
        {
            string edited = Path.Combine(dir, "edited.txt"), added = Path.Combine(dir, "added.txt");
            File.WriteAllText(edited, "x");
            File.WriteAllText(added, "y");
            File.SetAttributes(edited, FileAttributes.ReadOnly);
            Assert.True(SourceControlClass.Set_Client_Spec("my client"));
            Assert.Equal("my client", Environment.GetEnvironmentVariable("P4CLIENT"));
            using (var transaction = new SourceControlTransactionClass())
            {
                transaction.Open_For_Edit(edited);
                Assert.False(new FileInfo(edited).IsReadOnly);
                transaction.Add_File(added);
            }
            Assert.True(new FileInfo(edited).IsReadOnly);
            Assert.Equal(new[] { "set P4CLIENT=my client", "sync " + edited, "edit " + edited, "add " + added, "revert " + edited, "revert " + added }, P4_Calls());

            File.Delete(log);
            using (var transaction = new SourceControlTransactionClass())
            {
                transaction.Open_For_Edit(edited);
                transaction.Complete();
            }
            Assert.Equal(new[] { "sync " + edited, "edit " + edited }, P4_Calls());
            Assert.False(new FileInfo(edited).IsReadOnly);
            string output = null;
            Assert.True(SourceControlClass.Execute_P4_Command("p4", "where \"" + edited + "\"", dir, false, ref output));
            Assert.Contains("//depot" + edited, output);
        }

        // Job 2, error path: a p4 command that fails shows its error text when asked to, and the
        // output is still captured.
        [Fact]
        public void SourceControl_Failed_Command_Shows_Error()
        {
            string missing = Path.Combine(dir, "missing.txt");
            string shown = null, output = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box draws its text itself and keeps it in a private field.
                    shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                    form.Close();
                }
            };
            timer.Start();
            Assert.True(SourceControlClass.Execute_P4_Command("p4", "edit \"" + missing + "\"", dir, true, ref output));
            timer.Stop();
            Assert.Contains("no such file", shown);
            Assert.Equal("", output);
            Assert.Equal(new[] { "edit " + missing }, P4_Calls());

            // More error text than the pipe holds does not stall the command.
            Assert.True(System.Threading.Tasks.Task.Run(() => SourceControlClass.Execute_P4_Command("sh", "-c \"yes error | head -c 200000 >&2\"", dir, false, ref output)).Wait(10000));
        }

        // Job 3: a string is copied into native wide and narrow strings; a file name is read from a
        // copy-data message.
        [Fact]
        public unsafe void Utilities_Marshal_Strings_And_Copy_Data_Message()
        {
            StdLibrary.string16 wide;
            Utilities.MarshalString("Célia", &wide);
            Assert.Equal("Célia", new string((char*)wide.Data, 0, (int)wide.Size));
            Assert.Equal(0, wide.Data[wide.Size]);
            StdLibrary.string8 narrow;
            Utilities.MarshalString("scene.xml", &narrow);
            Assert.Equal("scene.xml", new string(narrow.Data, 0, (int)narrow.Size));

            IntPtr name = Marshal.StringToHGlobalAnsi(@"Data/Art/level.xml");
            try
            {
                PGPlatform.tagCOPYDATASTRUCT message = new PGPlatform.tagCOPYDATASTRUCT { cbData = 19, lpData = (void*)name };
                Assert.Equal("Data/Art/level.xml", Utilities.Process_File_Name_From_Message((IntPtr)(&message)));
                Assert.Equal("", Utilities.Process_File_Name_From_Message(IntPtr.Zero));
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
        }

        // Job 4: native vectors and a matrix: set, length, identity, translate, scale, rotate.
        [Fact]
        public unsafe void Vectors_And_Matrix()
        {
            using (var v = new Vector3Class(3, 4, 12))
            using (var m = new Matrix3DClass())
            {
                Assert.True((long)v.Get_Native_Ptr() < 0x80000000L);
                Assert.Equal(13f, v.Length, 4);
                m.Set_Identity();
                m.Scale(2, 2, 2);
                m.Translate(v);
                m.Rotate_Z((float)(Math.PI / 2));
                var t = new Vector3Class();
                m.Get_Translation(ref t);
                Assert.Equal(new[] { 6f, 8f, 24f }, new[] { t.X, t.Y, t.Z });
                m.Translate(1, 0, 0);
                m.Get_Translation(ref t);
                // After a quarter turn about Z, local X points along world Y (scaled by 2).
                Assert.Equal(6f, t.X, 4);
                Assert.Equal(10f, t.Y, 4);
                float* raw = (float*)m.Get_Native_Ptr();
                Assert.Equal(new[] { 0f, -2f, 2f, 0f }, new[] { raw[0], raw[1], raw[4], raw[5] }.Select(f => (float)Math.Round(f, 4)));
                m.Set_Translation(5, 6, 7);
                m.Get_Translation(ref t);
                Assert.Equal(new[] { 5f, 6f, 7f }, new[] { t.X, t.Y, t.Z });
            }
            using (var v2 = new Vector2Class(3, 4))
            using (var v4 = new Vector4Class(1, 2, 3, 4))
            {
                Assert.Equal(new[] { 3f, 4f }, new[] { v2.X, v2.Y });
                Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { v4.X, v4.Y, v4.Z, v4.W });
            }
        }

        // Job 5: colours blend and convert to bytes as 011's key-frame graph uses them.
        [Fact]
        public void Colour_Wrappers_Blend_And_Convert()
        {
            var from = new RGBAWrapperClass(1f, 0f, 0f, 1f);
            var to = new RGBAWrapperClass(0f, 1f, 0.5f, 0f);
            var mixed = new RGBAWrapperClass();
            mixed.Lerp(from, to, 0.25f);
            Assert.Equal(new byte[] { 191, 63, 31, 191 }, new[] { mixed.Get_Red_Byte(), mixed.Get_Green_Byte(), mixed.Get_Blue_Byte(), mixed.Get_Alpha_Byte() });
            // The engine's conversion wraps values above 1 instead of clamping them.
            Assert.Equal(126, new RGBAWrapperClass(1.5f, 0, 0, 0).Get_Red_Byte());
            var uvs = new Vector4WrapperClass(0.5f);
            Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.5f }, new[] { uvs.X, uvs.Y, uvs.Z, uvs.W });
        }
    }
}
