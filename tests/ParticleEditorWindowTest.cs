extern alias ParticleEditorAssembly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ParticleEditorAssembly::ParticleEditor;
using Xunit;

namespace Tests
{
    // What the particle editor's window tests share: Form1 started as Main starts it, with no
    // preferences or public library left by another test, its modal dialogs and message boxes
    // answered, and the helpers that drive its handlers and read its trees.
    public abstract class ParticleEditorWindowTest : IDisposable
    {
        protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "peedit_" + Guid.NewGuid().ToString("N"));
        protected readonly Form1 form;
        private readonly Timer answerer = new Timer { Interval = 50 };
        // What the dialogs and message boxes were asked, and the answer (button index) to each box.
        protected readonly List<string> asked = new List<string>();
        protected int boxAnswer;
        // Names for the new-item dialogs; the index to pick in each plug-in list, and the lists offered.
        protected readonly Queue<string> names = new Queue<string>();
        protected readonly Queue<int> picks = new Queue<int>();
        protected readonly List<string> lists = new List<string>();

        protected ParticleEditorWindowTest()
        {
            Directory.CreateDirectory(folder);
            // Form1 keeps both beside the program, which under the test host is the host's folder.
            foreach (string file in new[] { "ParticleEditorPreferences.xml", "PublicParticleBuffers.xml" })
            {
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file));
            }
            form = new Form1(new string[0]);
            form.Show();
            Application.DoEvents();
            answerer.Tick += (s, e) => Answer();
            answerer.Start();
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    asked.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                    ((Button[])f.GetType().GetField("buttons", Any).GetValue(f))[boxAnswer].PerformClick();
                    continue;
                }
                asked.Add(f.Text);
                if (f.Name == "AddPlugInDialog")
                {
                    ListBox list = f.Controls.OfType<ListBox>().Single();
                    lists.Add(string.Join(",", list.Items.Cast<object>()));
                    list.SelectedIndex = picks.Dequeue();
                }
                else if (names.Count > 0)
                {
                    PropertyInfo name = f.GetType().GetProperty(f is NewEmitterDialog ? "EmitterName" : "Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                    name.SetValue(f, names.Dequeue());
                }
                f.DialogResult = DialogResult.OK;
            }
        }

        public virtual void Dispose()
        {
            answerer.Dispose();
            foreach (PEEmitterWrapperClass emitter in Field<List<PEEmitterWrapperClass>>("EmitterList"))
            {
                emitter.Modified = false;
            }
            form.Close();
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(folder, true);
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Any).GetValue(form);
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethods(Any).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(form, args);
        }

        protected void Click(string handler)
        {
            Call(handler, form, EventArgs.Empty);
        }

        protected TreeView Tree(string name)
        {
            return Field<TreeView>(name);
        }

        protected void Select(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = null;
            tree.SelectedNode = node;
            Application.DoEvents();
        }

        protected void Select(string tree, TreeNode node)
        {
            Select(Tree(tree), node);
        }

        // The tree as text: each node's text, its children in brackets.
        protected static string Show(TreeNodeCollection nodes)
        {
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Show(n.Nodes) + ")" : "")));
        }

        // Edits a node's label in the tree's edit box, as the Rename item starts it.
        protected static void Rename(TreeNode node, string label)
        {
            node.TreeView.LabelEdit = true;
            node.BeginEdit();
            Application.DoEvents();
            ((TextBox)typeof(TreeView).GetField("edit_text_box", Any).GetValue(node.TreeView)).Text = label;
            node.EndEdit(false);
            Application.DoEvents();
        }

        // A node's point on the screen, as a drag ends over it.
        protected static System.Drawing.Point Center(TreeNode node)
        {
            return node.TreeView.PointToScreen(new System.Drawing.Point(node.Bounds.X + 2, node.Bounds.Y + 2));
        }

        // Drops a node on the tree at a point on the screen, as the tree does at the end of a drag.
        protected static DragDropEffects Drop(TreeNode dragged, TreeView tree, System.Drawing.Point point)
        {
            DragEventArgs e = new DragEventArgs(new DataObject(dragged), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.None);
            typeof(TreeView).GetMethod("OnDragDrop", Any).Invoke(tree, new object[] { e });
            return e.Effect;
        }

        // File > New Emitter, answering the emitter, group, spawner and buffer dialogs.
        protected PEEmitterWrapperClass NewEmitter(params string[] dialog_names)
        {
            foreach (string name in dialog_names)
            {
                names.Enqueue(name);
            }
            Click("NewMenuItem_Click");
            return Field<List<PEEmitterWrapperClass>>("EmitterList").Last();
        }

        protected static XElement Particle(string file, string name)
        {
            return XDocument.Load(file).Root.Elements("Particle").Single(p => (string)p.Attribute("Name") == name);
        }

        // Saves the emitter into the test's folder, closes it and opens the file again; the named
        // group as written.
        protected XElement SaveAndReopen(PEEmitterWrapperClass emitter, string group)
        {
            string file = Path.Combine(folder, emitter.Name + ".alo");
            Assert.True(emitter.Save_As(file, false));
            Select("SpawnerTreeView", Tree("SpawnerTreeView").Nodes[0]);
            emitter.Modified = false;
            Click("CloseMenuItem_Click");
            Call("Open_File", file);
            return Particle(file, group);
        }
    }
}
