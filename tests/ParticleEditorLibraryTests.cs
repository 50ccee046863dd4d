/*
 * Exercises the public buffer library kept in the program's base directory. The constructor finds
 * the solution folder, puts its p4 stub first on PATH, and points the stub's log into the test
 * folder; Dispose restores PATH and deletes the library files the tests create. Make_Library
 * builds an emitter and drops its two buffers into the library tree. The tests then rename, move,
 * delete or save buffers, and check the result through PublicParticleBuffers.xml, the p4 log or a
 * freshly built Form1. One test calls the process runner directly.
 */
extern alias ParticleEditorAssembly;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;

namespace Tests
{
    // The public buffer library: its buffers added, renamed, removed and reordered through Form1's
    // handlers, the emitter files and PublicParticleBuffers.xml written beside the program, Perforce
    // asked through stubs/p4, and the library read again by a new Form1.
    public class ParticleEditorLibraryTests : ParticleEditorWindowTest
    {
        /// <summary>
        /// Library files go to the app domain's base directory, which all tests share, so Dispose
        /// removes them.
        /// </summary>
        private readonly string library = AppDomain.CurrentDomain.BaseDirectory;
        private readonly string log;
        /// <summary>
        /// The original PATH, kept so Dispose can restore it.
        /// </summary>
        private readonly string path = Environment.GetEnvironmentVariable("PATH");

        public ParticleEditorLibraryTests()
        {
            string dir = Path.GetDirectoryName(typeof(ParticleEditorLibraryTests).Assembly.Location);
            // Walks up from the test assembly's folder until it reaches the folder holding
            // Games.sln, where stubs/p4 lives.
            while (!File.Exists(Path.Combine(dir, "Games.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            log = Path.Combine(folder, "p4.log");
            Environment.SetEnvironmentVariable("P4STUB_LOG", log);
            // ':' is the Unix path-list separator. With the stub folder first, a p4 started by the
            // editor resolves to the stub, whose calls end up in the log named by P4STUB_LOG.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "p4") + ":" + path);
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            Environment.SetEnvironmentVariable("P4STUB_LOG", null);
            foreach (string file in new[] { "Drift.alo", "VeilTrail.alo", "Wisp.alo", "PublicParticleBuffers.xml" })
            {
                if (File.Exists(Path.Combine(library, file)))
                {
                    // One test leaves the xml read-only, so attributes are reset before each
                    // delete.
                    File.SetAttributes(Path.Combine(library, file), FileAttributes.Normal);
                    File.Delete(Path.Combine(library, file));
                }
            }
            base.Dispose();
        }

        // The library holding copies of a new emitter's buffers VeilTrail and Wisp, dropped onto it.
        private TreeView Make_Library()
        {
            NewEmitter("Mist", "Veils", "Veil", "VeilTrail");
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0].Nodes[0]);
            names.Enqueue("Wisp");
            Click("AddParticleBufferMenuItem_Click");
            TreeView library_tree = Tree("PublicBufferTreeView");
            foreach (TreeNode node in Tree("PrivateBufferTreeView").Nodes)
            {
                // The drop point is 5 pixels above the tree's bottom edge, below the last node, so
                // each buffer is appended in turn, giving VeilTrail then Wisp.
                Drop(node, library_tree, library_tree.PointToScreen(new System.Drawing.Point(5, library_tree.Height - 5)));
            }
            return library_tree;
        }

        private string[] Listed()
        {
            // The order of the File elements is the library's order.
            return XDocument.Load(Path.Combine(library, "PublicParticleBuffers.xml")).Root.Elements("File").Select(f => f.Value).ToArray();
        }

        [Fact]
        public void LibraryBuffers_AddedRenamedMovedAndRemoved_KeepTheirFilesAndTheXml_ANewWindowReadsThemBack()
        {
            TreeView library_tree = Make_Library();
            // Renaming Wisp to Drift turns Wisp.alo into Drift.alo and renames the buffer inside,
            // while the particle keeps the name Wisp.
            Rename(library_tree.Nodes[1], "Drift");
            Assert.Equal("VeilTrail,Drift", Show(library_tree.Nodes));
            Assert.False(File.Exists(Path.Combine(library, "Wisp.alo")));
            Assert.Equal("Drift", (string)Particle(Path.Combine(library, "Drift.alo"), "Wisp").Element("Buffer").Attribute("Name"));

            // Dropping Drift on VeilTrail's centre puts Drift first, and the xml is rewritten in
            // that order.
            Drop(library_tree.Nodes[1], library_tree, Center(library_tree.Nodes[0]));
            Assert.Equal(new[] { "Drift.alo", "VeilTrail.alo" }, Listed());

            // Buffer > Add on a library buffer adds to its public group; File > Save Public Buffers writes it.
            Select(library_tree, library_tree.Nodes[1]);
            names.Enqueue("Haze");
            Click("AddParticleBufferMenuItem_Click");
            Click("SavePublicBuffersMenuItem_Click");
            // A library buffer dropped on another of its own file's stays where it is.
            Assert.Equal(DragDropEffects.None, Drop(library_tree.Nodes[2], library_tree, Center(library_tree.Nodes[1])));
            Assert.Equal(new[] { "VeilTrail", "Haze" }, Particle(Path.Combine(library, "VeilTrail.alo"), "VeilTrail").Elements("Buffer").Select(b => (string)b.Attribute("Name")));

            Select(library_tree, library_tree.Nodes[0]);
            Click("DeleteParticleBufferMenuItem_Click");
            Assert.Equal("VeilTrail,Haze", Show(library_tree.Nodes));
            Assert.False(File.Exists(Path.Combine(library, "Drift.alo")));
            Assert.Equal(new[] { "VeilTrail.alo" }, Listed());
            // Takes the first word of each log line; Distinct keeps first occurrences, so the
            // commands appear in the order first used.
            string[] p4 = File.ReadAllLines(log).Select(l => l.Split(' ')[0]).Distinct().ToArray();
            Assert.Equal(new[] { "fstat", "add", "edit", "move", "delete" }, p4);

            // A new Form1 with no arguments reads the library back from the xml.
            using (Form1 again = new Form1(new string[0]))
            {
                Assert.Equal("VeilTrail,Haze", Show(((TreeView)typeof(Form1).GetField("PublicBufferTreeView", Any).GetValue(again)).Nodes));
            }
        }

        [Fact]
        public void RenamingToANameInTheLibrary_IsRefused_TheFileKeepsItsName()
        {
            TreeView library_tree = Make_Library();
            // "veiltrail" differs from VeilTrail only in case and is still refused.
            Rename(library_tree.Nodes[1], "veiltrail");
            Assert.Contains("Unable to rename emitter veiltrail; a public emitter of that name already exists.", asked);
            Assert.Equal("VeilTrail,Wisp", Show(library_tree.Nodes));
            Assert.True(File.Exists(Path.Combine(library, "Wisp.alo")));
        }

        [Fact]
        public void ReadOnlyLibraryFile_IsCheckedOutWhenAnswered_ElseLeftUnwritten()
        {
            TreeView library_tree = Make_Library();
            string xml = Path.Combine(library, "PublicParticleBuffers.xml");
            File.SetAttributes(xml, FileAttributes.ReadOnly);
            // With boxAnswer at 1, the drop's write is skipped, as the unchanged order shows.
            boxAnswer = 1;
            Drop(library_tree.Nodes[1], library_tree, Center(library_tree.Nodes[0]));
            Assert.Equal(new[] { "VeilTrail.alo", "Wisp.alo" }, Listed());

            // At 0 the save checks the file out: the question is recorded, p4 edit is logged, and
            // the xml holds the new order.
            boxAnswer = 0;
            Click("SavePublicBuffersMenuItem_Click");
            Assert.Contains(asked, a => a.StartsWith("File " + xml + " is Read Only, Open for Edit from Perforce?"));
            Assert.Contains("edit " + xml, File.ReadAllText(log));
            Assert.Equal(new[] { "Wisp.alo", "VeilTrail.alo" }, Listed());
        }

        // A command (such as p4) that writes more to standard error than a pipe holds still ends,
        // failing with its error text.
        [Fact]
        public void Command_WritingMuchToStandardError_EndsWithItsErrorText()
        {
            System.Reflection.MethodInfo run = typeof(Form1).Assembly.GetType("Module1").GetMethod("RunProcessCommandWithOutput", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            // The five slots match the method's parameters, and 100000 bytes is more than a pipe's
            // buffer holds. args[4] receives the error text after the call, because reflection
            // copies by-reference results back into the array.
            object[] args = { "sh", "-c \"head -c 100000 /dev/zero >&2\"", null, false, null };
            // Run on a task with a 30-second wait, so a hang fails the test instead of blocking
            // it.
            System.Threading.Tasks.Task<object> task = System.Threading.Tasks.Task.Run(() => run.Invoke(null, args));
            Assert.True(task.Wait(30000));
            Assert.False((bool)task.Result);
            Assert.Equal(100000, ((string)args[4]).Length);
        }

        [Fact]
        public void ListedFileThatCantBeLoaded_IsLeftOutOfTheLibrary()
        {
            Make_Library();
            // VeilTrail.alo is removed while the xml still lists it.
            File.Delete(Path.Combine(library, "VeilTrail.alo"));
            using (Form1 again = new Form1(new string[0]))
            {
                Assert.Equal("Wisp", Show(((TreeView)typeof(Form1).GetField("PublicBufferTreeView", Any).GetValue(again)).Nodes));
            }
            Assert.Contains("Unable to load public emitter file VeilTrail.alo", asked);
        }
    }
}
