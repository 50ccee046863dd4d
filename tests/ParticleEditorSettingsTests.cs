/*
 * Drives Form1's Settings handlers by reflection and answers each modal settings dialog from a
 * queue, in the order the dialogs open. A replacement timer clicks the first button of any message
 * box and otherwise gives each new dialog one queued answer. AnswerAll queues the answers and then
 * opens every dialog. The main test flips every display toggle, fills each dialog, closes the
 * editor and checks that a new Form1 shows the same values. Further tests type into the
 * directories dialog with xdotool and check that cancelling every dialog changes nothing.
 */
extern alias ParticleEditorAssembly;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ParticleEditorAssembly::ParticleEditor;
using ParticleEditorPreferencesClass = ParticleEditorAssembly::ParticleEditorPreferencesClass;
using Xunit;

namespace Tests
{
    // The Settings menu through Form1's handlers and dialogs: each display toggle and dialog, kept
    // in the preferences that the editor writes at exit and brings back at the next start.
    public class ParticleEditorSettingsTests : ParticleEditorWindowTest
    {
        // The answer to each settings dialog, in the order they open; the innermost one is answered
        // (the window test's answerer would press OK before the dialog is filled in).
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Dialogs already answered; a dialog still open on a later tick is skipped, so each one
        /// takes exactly one answer.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Ticks on the UI thread's message loop, so it fires while a handler's ShowDialog is
        /// waiting.
        /// </summary>
        private readonly Timer settingsAnswerer = new Timer { Interval = 20 };
        private readonly string image;

        public ParticleEditorSettingsTests()
        {
            ((Timer)typeof(ParticleEditorWindowTest).GetField("answerer", Any).GetValue(this)).Stop();
            settingsAnswerer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // Message boxes are matched by type name and take no answer from the queue.
                if (dialog != null && dialog.GetType().Name == "MessageBoxForm")
                {
                    // The file dialog's note that its start folder is missing.
                    ((Button[])dialog.GetType().GetField("buttons", Any).GetValue(dialog))[0].PerformClick();
                }
                else if (dialog != null && answered.Add(dialog))
                {
                    // Dequeue throws on an empty queue if a dialog opens with no answer left.
                    answers.Dequeue()(dialog);
                }
            };
            settingsAnswerer.Start();
            image = Path.Combine(folder, "sky.tga");
            // An empty sky.tga gives the background image dialog an existing file to pick.
            File.WriteAllText(image, "");
        }

        public override void Dispose()
        {
            settingsAnswerer.Dispose();
            base.Dispose();
        }

        private static void Set(Form dialog, string property, object value)
        {
            dialog.GetType().GetProperty(property).SetValue(dialog, value);
        }

        /// <summary>
        /// R, G and B are floats from 0 to 1; 0.2, 0.4 and 0.6 appear in the kept string as 51, 102
        /// and 153.
        /// </summary>
        private static void Pick(Form picker, float r, float g, float b, DialogResult result = DialogResult.OK)
        {
            Set(picker, "R", r);
            Set(picker, "G", g);
            Set(picker, "B", b);
            picker.DialogResult = result;
        }

        private void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>
        /// The answers follow the order the dialogs open: background colour, cubemap lighting,
        /// render timer, grid settings with its nested grid colour picker, background image, shader
        /// and texture directories, ambient colour, then directional intensity.
        /// </summary>
        private void AnswerAll(DialogResult result)
        {
            Answer(d => { Pick(d, 0.2f, 0.4f, 0.6f, result); });
            Answer(d => { Set(d, "CubemapSphTexture", "sky.dds"); Set(d, "Intensity", 1.5f); d.DialogResult = result; });
            Answer(d => { Set(d, "Milliseconds", 45); d.DialogResult = result; });
            Answer(d =>
            {
                Set(d, "GridStep", 2.5f);
                Set(d, "GridSize", 50f);
                // BeginInvoke delays the click until this answer returns; the grid colour picker
                // then becomes the innermost dialog and takes the next answer (red, always with
                // OK) before the grid dialog gets its own result.
                d.BeginInvoke((Action)(() => { ((Button)d.Controls["GridColorButton"]).PerformClick(); d.DialogResult = result; }));
            });
            Answer(d => Pick(d, 1f, 0f, 0f));
            Answer(d =>
            {
                // The dialog found is the file dialog's form; its owner field leads to the
                // FileDialog, whose name box is given the image path before its open or cancel
                // button is clicked.
                FileDialog file_dialog = (FileDialog)d.GetType().GetField("owner", Any).GetValue(d);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(file_dialog)).Text = image;
                ((Button)typeof(FileDialog).GetField(result == DialogResult.OK ? "openSaveButton" : "cancelButton", Any).GetValue(file_dialog)).PerformClick();
            });
            // The blank line and padding are dropped, giving "/shaders/a,/shaders/b" in the kept
            // string.
            Answer(d => { d.Controls.OfType<TextBox>().Single().Lines = new[] { "/shaders/a", "", " /shaders/b " }; d.DialogResult = result; });
            Answer(d => { d.Controls.OfType<TextBox>().Single().Lines = new[] { "/textures" }; d.DialogResult = result; });
            Answer(d => Pick(d, 0.4f, 0.2f, 0f, result));
            Answer(d => { Set(d, "Intensity", 2.5f); d.DialogResult = result; });
            foreach (string handler in new[] { "BackgroundColorMenuItem_Click", "CubemapSphLightingMenuItem_Click", "RenderTimerMilisecondsMenuItem_Click", "GridSettingsMenuItem_Click", "SetBackgroundImageMenuItem_Click", "SetShaderDirectoriesMenuItem_Click", "SetTextureDirectoriesMenuItem_Click" })
            {
                Click(handler);
            }
            foreach (string item in new[] { "Ambient Light Color...", "Directional Light Intensity..." })
            {
                Field<MenuItem>("SettingsMenu").MenuItems.Cast<MenuItem>().Single(m => m.Text == item).PerformClick();
            }
            // Every queued answer must be used, so each handler opened its dialog.
            Assert.Empty(answers);
        }

        private static readonly string[] Toggles = { "ShowGrid", "ShowBackgroundImage", "ShowGroundPlane", "ShowProps", "ShowAxes", "ShowSelectedTransform", "EnableShadows", "ShowBounds", "EnableHeat", "EnableBloom", "EnableWireframe", "LightPrepassRenderer", "ShowDebugLightMeshes" };

        private static string Checked(Form1 editor)
        {
            // A toggle counts when the menu item field named after it plus "MenuItem" is checked.
            return string.Join(",", Toggles.Where(t => ((MenuItem)typeof(Form1).GetField(t + "MenuItem", Any).GetValue(editor)).Checked));
        }

        private static string Kept(ParticleEditorPreferencesClass p)
        {
            // Values are joined with ';' in the fixed order that the expected strings follow.
            return string.Join(";", p.RenderTimerMiliseconds, p.BackgroundColor.Get_Color(), p.CubemapSphTexture, p.CubemapSphIntensity, p.GridStep, p.GridSize, p.GridColor.Get_Color(), p.BackgroundImage,
                string.Join(",", p.AdditionalShaderDirectories.Cast<string>()), string.Join(",", p.AdditionalTextureDirectories.Cast<string>()), p.AmbientColor.Get_Color(), p.DirectionalLightIntensity);
        }

        [Fact]
        public void SettingsMenu_TogglesAndDialogs_AreKeptInThePreferencesAndComeBackAtTheNextStart()
        {
            // Only ShowGrid starts checked; each click flips one toggle, so afterwards all but
            // ShowGrid are checked.
            Assert.Equal("ShowGrid", Checked(form));
            Assert.False(Field<MenuItem>("ShowDebugLightMeshesMenuItem").Enabled);
            foreach (string toggle in Toggles)
            {
                Click(toggle + "MenuItem_Click");
            }
            Assert.Equal(string.Join(",", Toggles.Skip(1)), Checked(form));
            Assert.True(Field<MenuItem>("ShowDebugLightMeshesMenuItem").Enabled);
            AnswerAll(DialogResult.OK);
            // The timer dialog's 45 ms applies to the render timer at once.
            Assert.Equal(45, Field<Timer>("RenderTimer").Interval);
            string kept = "45;Color [A=255, R=51, G=102, B=153];sky.dds;1.5;2.5;50;Color [A=255, R=255, G=0, B=0];" + image + ";/shaders/a,/shaders/b;/textures;Color [A=255, R=102, G=51, B=0];2.5";
            Assert.Equal(kept, Kept(Field<ParticleEditorPreferencesClass>("Preferences")));

            // Exit writes the preferences; the next start reads them back.
            form.Close();
            // The new Form1 reads the preferences file the closed one wrote.
            Form1 next = new Form1(new string[0]);
            try
            {
                Assert.Equal(string.Join(",", Toggles.Skip(1)), Checked(next));
                Assert.True(((MenuItem)typeof(Form1).GetField("ShowDebugLightMeshesMenuItem", Any).GetValue(next)).Enabled);
                Assert.Equal(45, ((Timer)typeof(Form1).GetField("RenderTimer", Any).GetValue(next)).Interval);
                Assert.Equal(kept, Kept((ParticleEditorPreferencesClass)typeof(Form1).GetField("Preferences", Any).GetValue(next)));
            }
            finally
            {
                next.Close();
                next.Dispose();
            }
        }

        [Fact]
        public void DirectoriesDialog_ReturnStartsANewLine()
        {
            // The keys typed as a user types them; OK is pressed once they are in.
            Answer(d =>
            {
                // xdotool activates the dialog's window by its handle before typing, so the keys
                // reach the focused box.
                d.Controls.OfType<TextBox>().Single().Focus();
                foreach (string keys in new[] { "windowfocus --sync " + d.Handle.ToInt64() + " type /a", "key Return", "type /b" })
                {
                    System.Diagnostics.Process.Start("xdotool", keys).WaitForExit();
                }
                // OK is pressed from a 500 ms timer, giving the typed keys time to be handled; the
                // timer disposes itself on its first tick.
                Timer ok = new Timer { Interval = 500, Enabled = true };
                ok.Tick += (s, e) => { ok.Dispose(); d.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick(); };
            });
            Click("SetShaderDirectoriesMenuItem_Click");
            Assert.Equal("/a,/b", string.Join(",", Field<ParticleEditorPreferencesClass>("Preferences").AdditionalShaderDirectories.Cast<string>()));
        }

        [Fact]
        public void SettingsDialogs_Cancelled_ChangeNothing()
        {
            ParticleEditorPreferencesClass preferences = Field<ParticleEditorPreferencesClass>("Preferences");
            string before = Kept(preferences);
            AnswerAll(DialogResult.Cancel);
            Assert.Equal(before, Kept(preferences));
            // With the timer dialog cancelled, the render interval stays at 33.
            Assert.Equal(33, Field<Timer>("RenderTimer").Interval);
        }
    }
}
