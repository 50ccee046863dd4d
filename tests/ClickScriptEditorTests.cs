using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ClickScript;
using ClickScript.Edit;
using ClickScript.Rules;
using ClickScriptEditor;
using ZenvoTia;
using Xunit;

namespace Tests
{
    /// <summary>The editor window (005): each job through the real form, its edit contexts and handlers.</summary>
    public class ClickScriptEditorTests : IDisposable
    {
        static readonly string Part = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ClickScriptEditorTests).Assembly.Location), "..", "..", "..", "..", "005_ClickScript"));
        readonly string dir = Path.Combine(Path.GetTempPath(), "clickscript-editor-tests-" + Guid.NewGuid().ToString("N"));
        readonly ClickScriptEditorForm form;

        const string Lamp = "ClickScript Lamp\r\nevents\r\n\tglobal integer count ;\r\n\tglobal integer counter ;\r\n\tonTimer 7\r\n\tbegin\r\n" +
            "\t\tcount = counter + 1 ;\r\n\t\tif count > 2 then\r\n\t\t\tlog \"Count\" ;\r\n\t\tend\r\n\t\twait 0.5 ;\r\n\tend\r\nend\r\nend\r\n";
        // Lamp as the editor writes it (a handler's parameter list always shows)
        static readonly string Lamp_Source = Folded(Lamp).Replace("onTimer 7 begin", "onTimer 7 ( ) begin");

        public ClickScriptEditorTests()
        {
            // the start data (rules, instruction set, language set) as Main loads it, shared with ClickScriptTests
            Assert.True(((Lazy<bool>)typeof(ClickScriptTests).GetField("Started", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Value);
            Directory.CreateDirectory(dir);
            form = new ClickScriptEditorForm(new IPC.IPCChannelTypeClass(), new IPC.IPCChannelTypeClass(),
                new StartupOptions(null, null, null, dir, null, null));
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        object Call(string name, params object[] args)
        {
            return typeof(ClickScriptEditorForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        T Field<T>(string name)
        {
            return (T)typeof(ClickScriptEditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        csEditContextClass Context
        {
            get { return (csEditContextClass)Call("Current_Context"); }
        }

        string Open(string source)
        {
            string file = Path.Combine(dir, "script.txt");
            File.WriteAllText(file, source);
            form.LoadFile(file);
            return file;
        }

        /// <summary>The open script as the editor writes it, white space folded.</summary>
        string Source()
        {
            var writer = new StringWriter();
            int line = 1;
            Context.ScriptRule.Write_Source_Code(writer, 0, ref line);
            return Folded(writer.ToString());
        }

        string Status
        {
            get { return Field<ToolStripStatusLabel>("StatusLabel").Text; }
        }

        static string Folded(string source)
        {
            return Regex.Replace(source, @"\s+", " ").Trim();
        }

        static byte[] Byte_Code(csScriptRuleClass script)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<ClickScriptSymbols/>");
            var stream = new MemoryStream();
            script.Write_Byte_Code(new BinaryWriter(stream), null, doc, doc.DocumentElement);
            return stream.ToArray();
        }

        /// <summary>The first item from the top that shows the text (whole word, match case).</summary>
        csLanguageItem Item(string text)
        {
            Context.ResetEditCursor();
            csLanguageItem item = Context.Find(false, text, true, true);
            Assert.NotNull(item);
            return item;
        }

        /// <summary>A drag with the data over the item's line, as the panel gets it: DragOver, then the drop.</summary>
        DragDropEffects Drop(object data, csLanguageItem at)
        {
            Panel panel = Context.RuleControl;
            var p = panel.PointToScreen(new System.Drawing.Point(at.Bounds.X + panel.AutoScrollPosition.X, at.Bounds.Y + Context.LineFeedSize / 2 + panel.AutoScrollPosition.Y));
            var e = new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.None);
            Call("RulePanel_DragOver", panel, e);
            Call("RulePanel_DragDrop", panel, e);
            return e.Effect;
        }

        /// <summary>A right click on the rule's line: the menu that the rule under it fills, and a click on one entry.</summary>
        void Menu(string rule_text, string entry)
        {
            csLanguageItem item = Item(rule_text);
            var menu = new ContextMenuStrip();
            Assert.True(Context.ScriptRule.PopulateContextMenu(new System.Drawing.Point(item.Bounds.X + 1, item.Bounds.Y + Context.LineFeedSize / 2), menu));
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text.Replace("&", "") == entry).PerformClick();
        }

        /// <summary>A left click on a section or else toggle of the script.</summary>
        void Toggle(string text)
        {
            Label toggle = Context.RuleControl.Controls.OfType<Label>().Single(l => l.Text == text && l.BackColor == System.Drawing.Color.FromArgb(220, 220, 235));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toggle, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        }

        static List<string> Closing_Message_Boxes(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return texts;
        }

        // Job 1: a file of two scripts opens as two tabs, numbered on from each other as in the file; Save writes
        // source that reopens to the same source and byte code; New gives one empty script.
        [Fact]
        public void Open_Save_Reopen_And_New()
        {
            Open(Lamp + "ClickScript Empty\r\nend\r\n");
            TabControl tabs = Field<TabControl>("ScriptTabs");
            Assert.Equal(new[] { "Lamp", "Empty" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            var lamp = (csEditContextClass)tabs.TabPages[0].Tag;
            var empty = (csEditContextClass)tabs.TabPages[1].Tag;
            byte[] code = Byte_Code(lamp.ScriptRule);

            string saved = Path.Combine(dir, "saved.txt");
            Assert.True(form.SaveFile(saved));
            string text = File.ReadAllText(saved);
            Assert.Equal(Lamp_Source + " ClickScript Empty end", Folded(text));
            Assert.Equal(lamp.EndingLineNumber + 1, empty.StartingLineNumber);
            Assert.Equal("ClickScript Empty", Regex.Split(text, "\r\n")[empty.StartingLineNumber - 1].Trim());

            form.LoadFile(saved);
            Assert.Equal(code, Byte_Code(Context.ScriptRule));
            string again = Path.Combine(dir, "again.txt");
            Assert.True(form.SaveFile(again));
            Assert.Equal(text, File.ReadAllText(again));
            Assert.Equal("ClickScript Editor - " + again, form.Text);

            Call("New_Script");
            Assert.Equal("NewScript", tabs.TabPages.Cast<TabPage>().Single().Text);
            Assert.Equal("ClickScript NewScript end", Source());
            Assert.Null(csEditContextClass.FileName);
        }

        // Job 2: a rule dragged from the palette (its name) goes in before the rule it is dropped on; a rule of the
        // script dragged by its label moves there; a drop where no list takes the rule changes nothing.
        [Fact]
        public void Drag_From_The_Palette_And_Move_A_Rule()
        {
            Open(Lamp);
            Assert.Equal(DragDropEffects.Copy, Drop("log", Item("counter + 1")));
            Assert.Contains("begin log ; count = counter + 1 ;", Source());

            var wait = (csRuleClass)Item("wait").Parent;
            Assert.Equal(DragDropEffects.Copy, Drop(new csDragDropRuleObject("wait", wait.ParentRule, wait), Item("counter + 1")));
            Assert.Contains("begin log ; wait 0.5 ; count = counter + 1 ; if count > 2 then log \"Count\" ; end end", Source());

            string before = Source();
            Assert.Equal(DragDropEffects.None, Drop("state", Item("counter + 1")));
            Assert.Equal(before, Source());
            Assert.Equal("A rule can't go there.", Status);
        }

        // Job 3: the rule menu: to comment and back, copy and paste (before the rule clicked), cut, delete.
        [Fact]
        public void Context_Menu_Edits_Rules()
        {
            Open(Lamp);
            Menu("wait", "Change to comment");
            Assert.Contains("end comment: wait 0.5 ; end", Source());
            Menu("comment", "Uncomment");
            Assert.Contains("end wait 0.5 ; end", Source());

            Menu("wait", "Copy");
            Menu("counter + 1", "Paste");
            Assert.Contains("begin wait 0.5 ; count = counter + 1 ;", Source());
            Menu("wait", "Cut");
            Menu("if", "Delete");
            Assert.Contains("begin count = counter + 1 ; wait 0.5 ; end", Source());
        }

        // Job 4: a value edited in place is parsed again as typed; an expression that doesn't parse shows its
        // error in the status bar and the value's tooltip.
        [Fact]
        public void Values_Are_Edited_In_Place()
        {
            Open(Lamp);
            var value = (csEditableValue<string>)Item("0.5");
            value.BeginEditing();
            csExtendedTextBox box = Context.RuleControl.Controls.OfType<csExtendedTextBox>().Single(b => b.Visible);
            box.Text = "2.5 / counter";
            csEditContextClass.ForceEndEditing();
            Assert.Contains("wait 2.5 / counter ;", Source());

            value.BeginEditing();
            box.Text = "2.5 +";
            csEditContextClass.ForceEndEditing();
            Assert.Contains("Expression ended unexpectedly.", Status);
            Label label = Context.RuleControl.Controls.OfType<Label>().Single(l => l.Text == "2.5 +");
            Assert.Contains("Expression ended unexpectedly.", Context.RuleErrorTooltip.GetToolTip(label));
        }

        // Job 5: the toggles show the methods and states sections (a new state list starts with a Start state)
        // and an if's else branch; an empty section hides again.
        [Fact]
        public void Sections_And_Else_Are_Shown_And_Hidden()
        {
            Open(Lamp);
            Toggle("methods");
            Toggle("states");
            Toggle("else");
            Assert.Equal("ClickScript Lamp methods end events global integer count ; global integer counter ; onTimer 7 ( ) begin " +
                "count = counter + 1 ; if count > 2 then log \"Count\" ; else end wait 0.5 ; end end states state Start events end end end", Source());
            Toggle("methods");
            Assert.StartsWith("ClickScript Lamp events", Source());
        }

        // Job 5: hiding the states section deletes its states (once the box has asked); Undo brings them back,
        // each with its handlers.
        [Fact]
        public void Undo_Brings_Back_The_Deleted_States()
        {
            Open("ClickScript Door\r\nstates\r\n\tstate A\r\n\tevents\r\n\t\tonEnterState\r\n\t\tbegin\r\n\t\t\tlog 1 ;\r\n\t\tend\r\n\tend\r\nend\r\nend\r\n");
            string before = Source();
            Assert.Equal(new[] { "Delete all the states?" }, Closing_Message_Boxes(() => Toggle("states")));
            Assert.Equal("ClickScript Door end", Source());
            Call("Undo_Redo", true);
            Assert.Equal(before, Source());
        }

        // Job 6: undo and redo of an edit; find and find previous, with match case and whole word.
        [Fact]
        public void Undo_Redo_And_Find()
        {
            Open(Lamp);
            string before = Source();
            Drop("log", Item("counter + 1"));
            string after = Source();
            Call("Undo_Redo", true);
            Assert.Equal(before, Source());
            Call("Undo_Redo", false);
            Assert.Equal(after, Source());
            Call("Undo_Redo", true);

            Field<TextBox>("FindTextBox").Text = "count";
            Field<CheckBox>("MatchCaseButton").Checked = true;
            Field<CheckBox>("WholeWordButton").Checked = true;
            var found = new List<csLanguageItem>();
            for (int i = 0; i < 4; i++)
            {
                Call("Find", false);
                found.Add(Field<csLanguageItem>("FoundItem"));
            }
            // the declaration, the assigned variable, the if's condition; "counter" and "Count" are passed over
            Assert.True(found[0].Bounds.Y < found[1].Bounds.Y && found[1].Bounds.Y < found[2].Bounds.Y);
            Assert.Null(found[3]);
            Assert.Equal("\"count\" not found.", Status);

            Call("Find", true);
            Assert.Same(found[2], Field<csLanguageItem>("FoundItem"));
            Call("Find", true);
            Assert.Same(found[1], Field<csLanguageItem>("FoundItem"));
            Field<CheckBox>("WholeWordButton").Checked = false;
            Call("Find", false);
            csLanguageItem counter = Field<csLanguageItem>("FoundItem");
            Assert.Equal(found[1].Bounds.Y, counter.Bounds.Y);
            Assert.True(counter.Bounds.X > found[1].Bounds.X);

            Field<TextBox>("FindTextBox").Text = "COUNT";
            Call("Find", false);
            Assert.Null(Field<csLanguageItem>("FoundItem"));
            Field<CheckBox>("MatchCaseButton").Checked = false;
            Call("Find", false);
            Assert.Equal(found[0].Bounds.Y, Field<csLanguageItem>("FoundItem").Bounds.Y);
        }

        // Job 7: Compile saves the open script and writes its byte code beside it; Recompile all compiles every
        // script of the -recompileallscripts folder and leaves out one with errors.
        [Fact]
        public void Compile_And_Recompile_All()
        {
            Open(Lamp);
            Call("Compile_Clicked");
            string clb = Path.Combine(dir, "SCRIPT.CLB");
            Assert.Equal(string.Format("Compiled {0} to SCRIPT.CLB", Path.Combine(dir, "script.txt")), Status);
            byte[] code = Byte_Code(Context.ScriptRule);
            byte[] file = File.ReadAllBytes(clb);
            Assert.Equal(1, BitConverter.ToInt32(file, 0));
            Assert.Equal(code, file.Skip(file.Length - code.Length).ToArray());
            Assert.True(File.Exists(Path.Combine(dir, "SCRIPT.CLSYM")));

            File.Delete(clb);
            File.WriteAllText(Path.Combine(dir, "broken.txt"), Lamp.Replace("counter + 1", "missing + 1"));
            Call("Recompile_All");
            Assert.Equal(code, File.ReadAllBytes(clb).Skip(file.Length - code.Length).ToArray());
            Assert.False(File.Exists(Path.Combine(dir, "BROKEN.CLB")));
            Assert.Equal(string.Format("Recompiled 1 of 2 scripts in {0}; the others have errors.", dir), Status);
        }

        // Job 8: the map editor's messages, as Main reads them from the channel: the object names go to the name
        // list, LoadScriptData opens a script, SaveScriptData saves it.
        [Fact]
        public void Map_Editor_Messages()
        {
            Type main = typeof(ClickScriptEditorForm).Assembly.GetType("ClickScriptEditor.ClickScriptEditor");
            string script = Path.Combine(dir, "door.txt"), saved = Path.Combine(dir, "door-saved.txt");
            File.WriteAllText(script, Lamp);
            main.GetField("MainForm").SetValue(null, form);
            try
            {
                string message = string.Format("<ObjectNames><Door1/><Gate2/></ObjectNames><LoadScriptData>{0}</LoadScriptData><SaveScriptData>{1}</SaveScriptData>", script, saved);
                main.GetMethod("DispatchExternalMessage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Encoding.ASCII.GetBytes(message) });
            }
            finally
            {
                main.GetField("MainForm").SetValue(null, null);
            }
            Assert.Equal(new[] { "Door1", "Gate2" }, csObjectNameFactory.the.Objects);
            Assert.Equal("Lamp", Field<TabControl>("ScriptTabs").SelectedTab.Text);
            Assert.Equal(Lamp_Source, Folded(File.ReadAllText(saved)));
        }

        // Job 1: a file opens while the focus is in a script's tab page (where an edit in place leaves it).
        [Fact]
        public void Open_With_The_Focus_In_A_Script_Tab()
        {
            Open(Lamp);
            Assert.True(Context.RuleControl.Focus());
            Open(Lamp + "ClickScript Empty\r\nend\r\n");
            Assert.Equal(new[] { "Lamp", "Empty" }, Field<TabControl>("ScriptTabs").TabPages.Cast<TabPage>().Select(p => p.Text));
        }

        // The files' error paths: a script with errors isn't saved (the editor says so); a file that doesn't parse
        // leaves the open script as it is, with the parse error in the status bar.
        [Fact]
        public void Scripts_With_Errors_Are_Not_Saved_Nor_Opened()
        {
            string file = Open(Lamp.Replace("counter + 1", "missing + 1"));
            List<string> boxes = Closing_Message_Boxes(() => Assert.False(form.SaveFile(file)));
            Assert.Equal(new[] { "You can't Cut, Copy, or Save script that contains an error. It won't be able to be Pasted or Loaded!" }, boxes);
            Assert.Equal(Lamp.Replace("counter + 1", "missing + 1"), File.ReadAllText(file));

            string broken = Path.Combine(dir, "broken.txt");
            File.WriteAllText(broken, "ClickScript Broken\r\nevents\r\nend\r\n");
            form.LoadFile(broken);
            Assert.Equal("Lamp", Field<TabControl>("ScriptTabs").SelectedTab.Text);
            Assert.Equal(file, csEditContextClass.FileName);
            Assert.EndsWith("Expecting \"end\" keyword at the end of the script.", Status);
        }
    }
}
