/*
 * Drives the chunk file converter's window in-process. Each test writes small chunk files into its
 * own temporary folder and adds them to the file list through the list box's drag handlers. It
 * then sets the four option combo boxes by index, presses buttons, and checks the rewritten bytes,
 * the backup copy and the lines in the output text box. Controls are looked up by name through
 * Get, and Raise runs protected event methods through reflection, so the form's own handlers do
 * the work. One test instead launches the built program under mono to see that it stays open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Tests
{
    public class ChunkFileConverterTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and form.
        /// Dispose closes the form and then deletes the folder with everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "chunkfiletest-" + Guid.NewGuid().ToString("N"));
        readonly ChunkFileConverter.Form1 form = new ChunkFileConverter.Form1();
        /// <summary>
        /// 300 bytes counting 0 to 255 and then 0 to 43 again, because the byte cast wraps. A size
        /// of 300 needs two bytes, 0x01 0x2C once written big-endian.
        /// </summary>
        static readonly byte[] Mesh = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
        /// <summary>
        /// Nine ASCII bytes, which is why the MESH data starts at offset 9 in the table-of-contents
        /// layout checked later.
        /// </summary>
        static readonly byte[] Head = Encoding.ASCII.GetBytes("level one");

        public ChunkFileConverterTests() { Directory.CreateDirectory(dir); form.Show(); }
        public void Dispose() { form.Close(); Directory.Delete(dir, true); }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; a name that isn't
        /// found throws on the empty array.
        /// </summary>
        T Get<T>(string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }
        string Log { get { return Get<TextBox>("OutputText").Text; } }
        ListBox Files { get { return Get<ListBox>("FilesListBox"); } }
        void Click(string button) { Get<Button>(button).PerformClick(); }
        static void Raise(Control c, string on, EventArgs e)
        {
            // Runs the protected On... method, so the handlers attached to the control fire as
            // they would for a real event.
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }
        /// <summary>
        /// The effect starts as None, so only the form's DragEnter handler can change it to Copy.
        /// </summary>
        DragEventArgs Drag(DataObject data) { return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None); }
        void Drop(params string[] files) { Raise(Files, "OnDragDrop", Drag(new DataObject(DataFormats.FileDrop, files))); }
        /// <summary>
        /// Sets the four options by item index, in the order validation, endian, layout,
        /// compression.
        /// </summary>
        void Options(int validation, int endian, int layout, int compression)
        {
            Get<ComboBox>("ValidationComboBox").SelectedIndex = validation;
            Get<ComboBox>("EndianComboBox").SelectedIndex = endian;
            Get<ComboBox>("LayoutComboBox").SelectedIndex = layout;
            Get<ComboBox>("CompressionComboBox").SelectedIndex = compression;
        }

        // The stand-in's layout, linear, little-endian, uncompressed, without validation data: "CHNK",
        // version, flags, u32 count, then per chunk name length, name, u32 version, u32 size, data.
        string WriteChunkFile(string name, byte version = 2)
        {
            // With these arguments the file is 345 bytes: a 10-byte header, then 13 bytes of entry
            // and 9 of HEAD data, then 13 of entry and 300 of MESH data. BinaryWriter writes every
            // u32 little-endian.
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            w.Write(Encoding.ASCII.GetBytes("CHNK")); w.Write(version); w.Write((byte)0); w.Write(2u);
            w.Write((byte)4); w.Write(Encoding.ASCII.GetBytes("HEAD")); w.Write(1u); w.Write((uint)Head.Length); w.Write(Head);
            w.Write((byte)4); w.Write(Encoding.ASCII.GetBytes("MESH")); w.Write(3u); w.Write((uint)Mesh.Length); w.Write(Mesh);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, m.ToArray());
            return path;
        }

        [Fact]
        public void StartOpensTheWindow()
        {
            // If the program is still running after four seconds, its window is taken as open; the
            // process is then killed so it doesn't outlive the test.
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(ChunkFileConverter.Form1).Assembly.Location + "\"") { UseShellExecute = false });
            bool exited = p.WaitForExit(4000);
            if (!exited) p.Kill();
            Assert.False(exited);
        }

        [Fact]
        public void FileListAndOptions()
        {
            string a = WriteChunkFile("a.chk"), b = WriteChunkFile("b.chk"), c = WriteChunkFile("c.chk");
            // Only file-drop data may be accepted on DragEnter; plain text must leave the effect
            // at None.
            DragEventArgs text = Drag(new DataObject(DataFormats.Text, "x")), files = Drag(new DataObject(DataFormats.FileDrop, new[] { a }));
            Raise(Files, "OnDragEnter", text);
            Raise(Files, "OnDragEnter", files);
            Assert.Equal(DragDropEffects.None, text.Effect);
            Assert.Equal(DragDropEffects.Copy, files.Effect);

            Drop(a, b);
            // b is dropped twice, but the list keeps it once in first-drop order, and only three
            // files are logged as added.
            Drop(b, c);
            Assert.Equal(new[] { a, b, c }, Files.Items.Cast<string>());
            Assert.Equal(3, Log.Split('\n').Count(l => l.StartsWith("Adding File")));

            // Deleting the middle item leaves the selection at index 1, which is now c.
            Files.SelectedIndex = 1;
            Raise(Files, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { a, c }, Files.Items.Cast<string>());
            Assert.Equal(1, Files.SelectedIndex);

            // Unchecking the backup box disables the folder box. The two Defaults buttons then
            // restore both check boxes, the folder name and the four combo boxes.
            Get<CheckBox>("BackupInput").Checked = false;
            Assert.False(Get<TextBox>("BackupDir").Enabled);
            Get<CheckBox>("AllowOldFiles").Checked = false;
            Get<TextBox>("BackupDir").Text = "elsewhere";
            Options(1, 1, 1, 2);
            Click("InputDefaults");
            Click("OutputDefaults");
            Assert.True(Get<CheckBox>("BackupInput").Checked && Get<CheckBox>("AllowOldFiles").Checked && Get<TextBox>("BackupDir").Enabled);
            Assert.Equal("Backup", Get<TextBox>("BackupDir").Text);
            Assert.Equal(new[] { "On", "Little (x86)", "Linear", "ZLib (Binary)" },
                new[] { "ValidationComboBox", "EndianComboBox", "LayoutComboBox", "CompressionComboBox" }.Select(n => Get<ComboBox>(n).Text));
        }

        [Fact]
        public void ConvertWritesEachOutputOptionAndReadsBack()
        {
            // The text file is dropped ahead of the chunk file, so each convert must fail on it
            // and still go on to level.chk.
            string file = WriteChunkFile("level.chk"), bad = Path.Combine(dir, "notes.txt");
            byte[] original = File.ReadAllBytes(file);
            File.WriteAllText(bad, "not a chunk file");
            Drop(bad, file);

            // Big-endian, table of contents, no compression, no validation data.
            Options(1, 1, 1, 0);
            Click("ConvertButton");
            byte[] big = File.ReadAllBytes(file);
            // The first convert copies the untouched input into a Backup folder beside it.
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(dir, "Backup", "level.chk")));
            // After the four-byte magic come version 2, the flag byte for these options, and the
            // chunk count 2, now written big-endian.
            Assert.Equal(new byte[] { 2, 1 | 4, 0, 0, 0, 2, 4 }, big.Skip(4).Take(7));
            Assert.Equal(new byte[] { 0, 0, 0, 3, 0, 0, 0, 9, 0, 0, 1, 0x2C }, big.Skip(32).Take(12));  // MESH: version 3, offset 9, size 300
            // With a table of contents, both chunks' data sit at the end of the file, HEAD then
            // MESH.
            Assert.Equal(Head.Concat(Mesh), big.Skip(big.Length - Head.Length - Mesh.Length));

            // Little-endian, linear, zlib, with validation data.
            Options(0, 0, 0, 1);
            Click("ConvertButton");
            byte[] zlib = File.ReadAllBytes(file);
            // 0x78 is the first byte of a zlib header, written straight after the version and flag
            // bytes.
            Assert.Equal(new byte[] { 2, 2 | 8, 0x78 }, zlib.Skip(4).Take(3));
            MemoryStream body = new MemoryStream();
            // DeflateStream reads raw deflate data. The first 8 bytes (magic, version, flags,
            // two-byte zlib header) and the last 4 bytes are therefore cut off.
            using (DeflateStream d = new DeflateStream(new MemoryStream(zlib, 8, zlib.Length - 12), CompressionMode.Decompress))
                d.CopyTo(body);
            // The decompressed body begins with the chunk count, little-endian as chosen.
            Assert.Equal(2u, BitConverter.ToUInt32(body.ToArray(), 0));

            // XML text.
            Options(0, 0, 0, 2);
            Click("ConvertButton");
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            // In the XML form, each chunk's data is its element's Base64 text, found here by the
            // name attribute.
            Assert.Equal(Convert.ToBase64String(Mesh), xml.SelectSingleNode("/ChunkFile/Chunk[@name='MESH']").InnerText);

            // Read back into the input's own options: the same chunks give the same bytes.
            Options(1, 0, 0, 0);
            Click("ConvertButton");
            // Converting back after three other formats must give the original file byte for byte.
            Assert.Equal(original, File.ReadAllBytes(file));
            Assert.Equal("not a chunk file", File.ReadAllText(bad));
            // There are four converts in all, so four failures for the text file, which is never
            // rewritten.
            Assert.Equal(4, Log.Split('\n').Count(l => l.StartsWith("FAILED " + bad + ": not a chunk file")));
            Assert.Equal(4, Log.Split('\n').Count(l => l.StartsWith("Converted " + file)));
        }

        [Fact]
        public void UnitTestReportsEachFile()
        {
            string file = WriteChunkFile("level.chk"), bad = Path.Combine(dir, "bad.chk");
            byte[] original = File.ReadAllBytes(file);
            // Dropping the last 10 bytes cuts the MESH data short of its declared 300 bytes.
            File.WriteAllBytes(bad, original.Take(original.Length - 10).ToArray());
            Drop(file, bad);
            Options(0, 1, 1, 1);
            Click("UnitTestButton");
            Assert.Contains("PASSED " + file, Log);
            Assert.Contains("FAILED " + bad, Log);
            Assert.Contains("Unit Test: 1 passed, 1 failed", Log);
            // The unit test only reports; the good file is left exactly as it was.
            Assert.Equal(original, File.ReadAllBytes(file));
        }

        [Fact]
        public void OldFileNeedsAllowOldChunkFiles()
        {
            string file = WriteChunkFile("old.chk", 1);
            byte[] original = File.ReadAllBytes(file);
            Drop(file);
            Get<CheckBox>("AllowOldFiles").Checked = false;
            // With old files refused, a version 1 file fails before anything is written, so no
            // Backup folder appears.
            Click("ConvertButton");
            Assert.Contains("FAILED " + file + ": old chunk file", Log);
            Assert.Equal(original, File.ReadAllBytes(file));
            Assert.False(Directory.Exists(Path.Combine(dir, "Backup")));

            Get<CheckBox>("AllowOldFiles").Checked = true;
            Click("ConvertButton");
            Assert.Contains("Converted " + file, Log);
            // Once old files are allowed, the converted file carries version 2 at offset 4.
            Assert.Equal(2, File.ReadAllBytes(file)[4]);
        }
    }
}
