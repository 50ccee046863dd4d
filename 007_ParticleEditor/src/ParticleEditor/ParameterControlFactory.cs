/*
 * Builds the Windows Forms controls that let a user edit a particle plug-in's parameters, one
 * stacked panel per plug-in. Add_Plugin_Parameters reads the next free spot from the host panel's
 * tag and calls Make_Plugin_Parameter_Panel to build a PlugInParameterPanel there. For each
 * parameter, that method writes a category header when the category changes, then picks a
 * Make_*_Parameter_Control builder by parameter type. The builders share x and y cursors through
 * int pointers: each places its controls at the cursors, moves x along the row and advances y by
 * the row's height. Value controls are wired to handlers on the PlugInParameterPanel and
 * registered with the PEDataUIMapper singleton against their parameter wrapper, while keyed floats
 * also go to the graph window and add and delete requests go to the parent form.
 */
using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    public partial class ParameterControlFactory : Form
    {
        /// <summary>
        /// Keyed float parameters are added to this window when their row is built, so their curves
        /// can be shown there.
        /// </summary>
        private PlugInGraphWindow GraphWindow;
        private String LaunchDirectory;
        private PEUtilClass PEUtil;
        private ParticleEditorPreferencesClass PEPrefs;
        private ParticleEditorConfigClass PEConfig;
        /// <summary>
        /// Held as Object, but each forwarding method casts it to Form1, so those calls succeed
        /// only when a Form1 was passed in.
        /// </summary>
        private Object ParentForm;

        /// <summary>
        /// Only stores the references it is given; no control is created until
        /// Add_Plugin_Parameters or Make_Plugin_Parameter_Panel is called.
        /// </summary>
        public ParameterControlFactory(Object parent_form,
            PlugInGraphWindow graph_window,
            String executable_directory,
            PEUtilClass pe_util,
            ParticleEditorPreferencesClass prefs,
            ParticleEditorConfigClass config)
        {
            try
            {
                ParentForm = parent_form;
                GraphWindow = graph_window;
                LaunchDirectory = executable_directory;
                PEUtil = pe_util;
                PEPrefs = prefs;
                PEConfig = config;
            }
            catch(Exception)
            {
                // on failure, unallocate the data.
                Dispose();

                // Rethrows after disposing, so the caller still receives the original exception
                // with its stack.
                throw;
            }
        }

        /// <summary>
        /// Appends one plug-in's parameter panel to plugin_panel at the position stored in the
        /// panel's tag, which must be a PEPluginPanelTag or the cast throws; a null wrapper adds
        /// nothing and leaves the tag unchanged.
        /// </summary>
        public void Add_Plugin_Parameters(Panel plugin_panel, PEPluginWrapperClass plugin_wrapper, ToolTip tool_tip)
        {
            if(plugin_wrapper != null)
            {
                PEPluginPanelTag tag = (PEPluginPanelTag)plugin_panel.Tag;
                int x_position = tag.LastControlPosition.X;
                int y_position = tag.LastControlPosition.Y;

                // Layout is suspended while the parameter panel is built and added, so the host
                // panel lays itself out once, on ResumeLayout.
                plugin_panel.SuspendLayout();
                PlugInParameterPanel para_panel = Make_Plugin_Parameter_Panel(plugin_wrapper, x_position, y_position, plugin_panel, tool_tip);
                plugin_panel.Controls.Add(para_panel);
                // After this, the stored position moves to x 10 and 6 pixels below the new panel:
                // a panel at y 100 that is 250 high moves the position to (10, 356).
                plugin_panel.ResumeLayout();

                // advance the location of where we add the next control.
                tag.LastControlPosition = new System.Drawing.Point(10, tag.LastControlPosition.Y + para_panel.Height + 6);
            }
        }

        /// <summary>
        /// Forwards to the parent form's dialog; Make_Plugin_Parameter_Panel uses it for a panel's
        /// Set click, passing the plug-in's parent and kind.
        /// </summary>
        public void Call_Add_Plug_In_Dialog(PEDataWrapperClass parent_tag, 
            alPGPPlugin.PluginType plugin_type,
            alPGPPlugin.Category plugin_category)
        {
            ((Form1)ParentForm).Call_Add_Plug_In_Dialog(parent_tag, plugin_type, plugin_category);
        }

        /// <summary>
        /// The wrapper is cast to PEPluginWrapperClass before forwarding, so it must be a plug-in
        /// wrapper or the cast throws.
        /// </summary>
        public void Particle_Modifier_Deleted(PEDataWrapperClass plugin_wrapper)
        {
            ((Form1)ParentForm).Particle_Modifier_Deleted((PEPluginWrapperClass)plugin_wrapper);
        }
        /// <summary>
        /// Same forwarding as Particle_Modifier_Deleted, but to the parent form's renderable
        /// handler.
        /// </summary>
        public void Renderable_Modifier_Deleted(PEDataWrapperClass plugin_wrapper)
        {
            ((Form1)ParentForm).Renderable_Modifier_Deleted((PEPluginWrapperClass)plugin_wrapper);
        }

        /// <summary>
        /// Writes a bold category title at x 0 and the current y, with a 2-pixel sunken rule under
        /// it, then moves y past both. Width sets the rule's length; the panel builder passes the
        /// host panel's width minus 40.
        /// </summary>
        public unsafe void Make_Parameter_Category_Header(PlugInParameterPanel parameter_panel, 
            alPGPPlugin.ParameterCategory category,
            int* y_position,
            int width)
        {
            System.Windows.Forms.Label header_label = new System.Windows.Forms.Label();
            header_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            header_label.Text = new string(Module1.GetParameterCategoryLabel(category));
            header_label.Location = new System.Drawing.Point(0, *y_position);
            header_label.AutoSize = true;
            header_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            parameter_panel.ParameterControls.Add(header_label);

            *y_position += header_label.Height; // ADVANCE POSITION

            // AutoSize is turned off so the explicit 2-pixel height and the given width hold; the
            // Fixed3D border is what draws it as an etched line.
            System.Windows.Forms.Label hline = new System.Windows.Forms.Label();
            hline.AutoSize = false;
            hline.Height = 2;
            hline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            hline.Location = new System.Drawing.Point(0, *y_position);
            hline.Width = width;
            parameter_panel.ParameterControls.Add(hline);

            *y_position += hline.Height; // ADVANCE POSITION
        }

        /// <summary>
        /// Int row: a name label, a TrackBar and a whole-number up-down, both spanning the
        /// parameter's min and max extents, inside a sub-panel fixed at 32 pixels high. Starting
        /// from x 0, the three controls land at 0, 76 and 212.
        /// </summary>
        public unsafe void Make_Int_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            // The raw parameter is read as IntParameterData, so this builder relies on the
            // dispatcher having matched the Int type.
            IntParameterData* param = (IntParameterData*)param_wrapper.GetParameter();
            Panel new_panel = new System.Windows.Forms.Panel();
            // The sub-panel starts at column 0 of the current row; its children use y 0 inside it
            // and take their columns from the x cursor.
            new_panel.Location = new System.Drawing.Point(0, *y_position);
            new_panel.AutoSize = true;
            new_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tool_tip.SetToolTip(new_panel, new string(Module1.GetParameterDescription((ParameterClass*)param)));
            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, 0);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION
            new_panel.Controls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // TRACKBAR
            System.Windows.Forms.TrackBar track = new System.Windows.Forms.TrackBar();
            track.Location = new System.Drawing.Point(*x_position, 0);
            track.Width = 130;
            // The current value must lie between the extents, since TrackBar and NumericUpDown
            // both throw when Value is outside Minimum..Maximum.
            track.Minimum = param->_min_extent;
            track.Maximum = param->_max_extent;
            track.Value = param->_value;
            track.TickStyle = System.Windows.Forms.TickStyle.None;
            track.TabStop = false;
            // The handler is attached after the initial Value is set, so building the row doesn't
            // fire it; the up-down below follows the same order.
            track.ValueChanged += new System.EventHandler(parameter_panel.Int_TrackBar_ValueChanged);
            // move x over to place the next control with padding
            *x_position += track.Width + 6; // ADVANCE POSITION
            new_panel.Controls.Add(track);
            tool_tip.SetToolTip(track, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // UPDOWN
            PriroNor.AutoSelectingNumericUpDown update = new PriroNor.AutoSelectingNumericUpDown();
            update.Location = new System.Drawing.Point(*x_position, 0);
            update.Width = 70;
            update.Minimum = System.Convert.ToDecimal(param->_min_extent);
            update.Maximum = System.Convert.ToDecimal(param->_max_extent);
            update.Value = System.Convert.ToDecimal(param->_value);
            update.DecimalPlaces = 0;
            update.ValueChanged += new System.EventHandler(parameter_panel.Int_UpDown_ValueChanged);
            new_panel.Controls.Add(update);
            tool_tip.SetToolTip(update, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // Both controls are registered against the same parameter wrapper, which ties each one
            // to the parameter it edits.
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, update);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, track);

            // Add the control to the panel and advance Y.
            parameter_panel.ParameterControls.Add(new_panel);
            // The sub-panel keeps the width that auto-sizing gave it, then AutoSize is turned off
            // and the height forced to 32, so every int row advances y by exactly 32.
            System.Drawing.Size new_size = new System.Drawing.Size();
            new_size.Width = new_panel.Width;
            new_panel.AutoSize = false;
            new_size.Height = 32;
            new_panel.Size = new_size;
            *y_position += new_panel.Height; // ADVANCE POSITION
        }

        /// <summary>
        /// Float row: laid out like the int row, but the slider runs from 0 to 100 as a percentage
        /// of the extent range, while the up-down shows the real value to four decimal places.
        /// </summary>
        public unsafe void Make_Float_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            FloatParameterData* param = (FloatParameterData*)param_wrapper.GetParameter();
            Panel new_panel = new System.Windows.Forms.Panel();
            new_panel.Location = new System.Drawing.Point(0, *y_position);
            new_panel.AutoSize = true;
            new_panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tool_tip.SetToolTip(new_panel, new string(Module1.GetParameterDescription((ParameterClass*)param)));
            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, 0);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION
            new_panel.Controls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // TRACKBAR
            System.Windows.Forms.TrackBar track = new System.Windows.Forms.TrackBar();
            track.Location = new System.Drawing.Point(*x_position, 0);
            track.Width = 130;
            // Map numeric to the slider range: 0 - 100
            track.Minimum = 0;
            track.Maximum = 100;
            float curvalue = param->_value;
            float tmin = param->_min_extent;
            float tmax = param->_max_extent;
            // Worked example: min 0, max 2, value 0.5 gives (0.5 - 0) * 100 / 2 = 25. With equal
            // extents the divisor is 0: a value at the extent gives 0/0, which is NaN and reset to
            // 0 below; any other value gives an infinity that the clamp turns into 0 or 100.
            double slider_value = ((curvalue - (double)tmin) * 100) / ((double)tmax - (double)tmin);
            if (double.IsNaN(slider_value))
            {
                slider_value = 0;
            }
            // Clamped to 0..100 so an out-of-range value can't make TrackBar throw;
            // Convert.ToInt32 rounds to the nearest integer with halves going to even, so 12.5
            // becomes 12.
            track.Value = Convert.ToInt32((float)Math.Max(0.0, Math.Min(100.0, slider_value)));
            track.TickStyle = System.Windows.Forms.TickStyle.None;
            track.TabStop = false;
            // Attached after Value is set, so the initial placement doesn't fire the handler.
            track.ValueChanged += new System.EventHandler(parameter_panel.Float_Trackbar_ValueChanged);
            // move x over to place the next control with padding
            *x_position += track.Width + 6; // ADVANCE POSITION
            new_panel.Controls.Add(track);
            tool_tip.SetToolTip(track, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // UPDOWN
            PriroNor.AutoSelectingNumericUpDown update = new PriroNor.AutoSelectingNumericUpDown();
            update.Location = new System.Drawing.Point(*x_position, 0);
            update.Width = 70;
            update.Minimum = System.Convert.ToDecimal(param->_min_extent);
            update.Maximum = System.Convert.ToDecimal(param->_max_extent);
            // The stored value is clamped into [min, max] and written back into the native
            // parameter, so building this row can change the data: value 5 with extents 0..2
            // becomes 2.
            float curvalue2 = param->_value;
            float tmin2 = param->_min_extent;
            float tmax2 = param->_max_extent;
            if (curvalue2 < tmin2)
            {
                curvalue2 = tmin2;
            }
            else if (curvalue2 > tmax2)
            {
                curvalue2 = tmax2;
            }
            param->_value = curvalue2;
            decimal tvalue2 = System.Convert.ToDecimal(curvalue2);
            // The clamped value is within the up-down's Minimum and Maximum, so setting it here
            // doesn't throw.
            update.Value = tvalue2;
            update.DecimalPlaces = 4;
            // Attached after the initial Value, like the slider's handler.
            update.ValueChanged += new System.EventHandler(parameter_panel.Float_UpDown_ValueChanged);
            new_panel.Controls.Add(update);
            tool_tip.SetToolTip(update, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            PEDataUIMapper.Get().MapDataToUI(param_wrapper, track);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, update);

            // Add the control to the panel and advance Y.
            parameter_panel.ParameterControls.Add(new_panel);
            System.Drawing.Size new_size = new System.Drawing.Size();
            new_size.Width = new_panel.Width;
            new_panel.AutoSize = false;
            new_size.Height = 32;
            new_panel.Size = new_size;
            *y_position += new_panel.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// String row: a label and an editable 180-pixel text box on one line, placed directly on
        /// the parameter panel rather than in a sub-panel; y advances by the label's height.
        /// </summary>
        public unsafe void Make_String_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            StringParameterClass* param = (StringParameterClass*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION, but not Y, on Y we advance the height of the obj below.
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            TextBox text_box = new TextBox();
            text_box.Location = new System.Drawing.Point(*x_position, *y_position);
            text_box.Width = 180;
            // The box is filled from the parameter's stored string before TextChanged is hooked
            // up, so filling it doesn't fire String_TextBox_TextChanged.
            text_box.Text = new string(Module1.GetStringData((Standard.BasicString*)&param->_value));
            text_box.TextChanged += new System.EventHandler(parameter_panel.String_TextBox_TextChanged);
            parameter_panel.ParameterControls.Add(text_box);
            tool_tip.SetToolTip(text_box, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            PEDataUIMapper.Get().MapDataToUI(param_wrapper, text_box);

            // Add the control to the panel and advance Y.
            *y_position += name_label.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// Texture name row: a label, a text box holding the texture name and a 22 by 23 "..."
        /// button. Starting from x 0 they land at 0, 76 and 262, and y advances by the label's
        /// height.
        /// </summary>
        public unsafe void Make_TextureName_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            TextureNameParameterClass* param = (TextureNameParameterClass*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION, but not Y, on Y we advance the height of the obj below.
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            TextBox text_box = new TextBox();
            text_box.Location = new System.Drawing.Point(*x_position, *y_position);
            text_box.Width = 180;
            text_box.Text = new string(Module1.GetStringData((Standard.BasicString*)&param->_texture_name));
            // The same handler as the plain string row, attached after the text is filled in.
            text_box.TextChanged += new System.EventHandler(parameter_panel.String_TextBox_TextChanged);
            // move x over to place the next control with padding
            *x_position += text_box.Width + 6; // ADVANCE POSITION
            parameter_panel.ParameterControls.Add(text_box);
            tool_tip.SetToolTip(text_box, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            Button button = new Button();
            // A bold font makes the three-dot caption readable on the narrow 22-pixel button.
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            button.Location = new System.Drawing.Point(*x_position, *y_position);
            button.Name = "FileBrowserButton";
            button.Size = new System.Drawing.Size(22, 23);
            button.Text = "...";
            button.Click += new System.EventHandler(parameter_panel.TextureName_Button_Click);
            parameter_panel.ParameterControls.Add(button);
            // The button is registered against the same wrapper as the text box, which ties its
            // click to this parameter.
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, button);
            tool_tip.SetToolTip(button, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            PEDataUIMapper.Get().MapDataToUI(param_wrapper, text_box);

            // Advance Y
            *y_position += name_label.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// Bool row: a label and a 120 by 32 group box holding On and Off radio buttons; y advances
        /// by the group box's 32 pixels.
        /// </summary>
        public unsafe void Make_Bool_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            BoolParameterData* param = (BoolParameterData*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION, but not Y, on Y we advance the height of the obj below.
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            GroupBox group_box = new GroupBox();
            // The group box is raised 4 pixels above the row's y, so its radio buttons at y 10
            // inside it sit lower than its top edge.
            group_box.Location = new System.Drawing.Point(*x_position, *y_position - 4);
            group_box.Width = 120;
            group_box.Height= 32;
            parameter_panel.ParameterControls.Add(group_box);
            tool_tip.SetToolTip(group_box, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            RadioButton on_radio = new RadioButton();
            on_radio.Location = new System.Drawing.Point(12,10);
            on_radio.Width = 48;
            on_radio.Height= 18;
            on_radio.Text = "On";
            // On is checked for any nonzero stored value.
            on_radio.Checked = (param->_value != 0);
            // Only On gets a handler and a mapping. Radio buttons in one container exclude each
            // other, so checking Off clears On and fires On's CheckedChanged.
            on_radio.CheckedChanged += new System.EventHandler(parameter_panel.Bool_RadioButton_CheckedChanged);
            group_box.Controls.Add(on_radio);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, on_radio);
            tool_tip.SetToolTip(on_radio, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            RadioButton off_radio = new RadioButton();
            off_radio.Location = new System.Drawing.Point(70,10);
            off_radio.Width = 48;
            off_radio.Height= 18;
            off_radio.Text = "Off";
            // Off starts checked exactly when the value is zero, the complement of On.
            byte off_check_val = (param->_value == 0) ? ((byte)1) : ((byte)0);
            off_radio.Checked = (off_check_val != 0);
            group_box.Controls.Add(off_radio);
            tool_tip.SetToolTip(off_radio, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // Advance Y
            *y_position += group_box.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// Shape row: the label sits above a ShapeParameterEditor rather than beside it, both at x
        /// 10; the x cursor is neither read nor moved.
        /// </summary>
        public unsafe void Make_Shape_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            ShapeParameterClass* param = (ShapeParameterClass*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // SHAPE EDITOR
            ShapeParameterEditor editor = new ShapeParameterEditor();
            // The modified event goes to the panel's shape handler, and the editor is registered
            // against the wrapper before it is positioned or added.
            editor.Parameter_Modified += new System.EventHandler(parameter_panel.Shape_Editor_Modified);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, editor);
            // The editor's top is one label height below the row's start, leaving that line for
            // the label, whose x is then copied from the editor.
            editor.Location = new System.Drawing.Point(10, name_label.Height + *y_position);
            System.Drawing.Point editor_location = editor.Location;
            name_label.Location = new System.Drawing.Point(editor_location.X, *y_position);
            // Add the label to the panel.
            parameter_panel.ParameterControls.Add(name_label);
            // Add the editor to the panel.
            parameter_panel.ParameterControls.Add(editor);

            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));
            tool_tip.SetToolTip(editor, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // Called once the editor is wired, mapped and added to the panel.
            editor.Parameter_Updated();

            *y_position += editor.Height + name_label.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// UV list row: a label, a fixed hint label and a 36 by 20 "Pick" button. Only the button
        /// is mapped to the wrapper, and its click goes to UVDUV_List_Button_Clicked.
        /// </summary>
        public unsafe void Make_UVDUV_List_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            UVDUVListParameterData* param = (UVDUVListParameterData*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION, but not Y, on Y we advance the height of the obj below.
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            Label new_label = new Label();
            // The hint label sizes itself to its text; its Width is then read to place the button
            // after it.
            new_label.AutoSize = true;
            new_label.Text = "(Select slots in UV Picker)";
            new_label.Location = new System.Drawing.Point(*x_position, *y_position);
            parameter_panel.ParameterControls.Add(new_label);

            // move x over to place the next control with padding
            *x_position += new_label.Width + 6; // ADVANCE POSITION
            tool_tip.SetToolTip(new_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            Button button = new Button();
            button.Location = new System.Drawing.Point(*x_position, *y_position);
            button.Text = "Pick";
            button.Width = 36;
            button.Height = 20;
            button.Click += new System.EventHandler(parameter_panel.UVDUV_List_Button_Clicked);
            parameter_panel.ParameterControls.Add(button);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, button);
            tool_tip.SetToolTip(button, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // Advance Y
            *y_position += name_label.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// Bitfield row: a label on its own line, then 11 check boxes 19 pixels apart, labelled
        /// with bit numbers 10 down to 0 from left to right, each checked from the matching bit of
        /// the stored int. y advances by the label's height and then 40 more.
        /// </summary>
        public unsafe void Make_Bitfield_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            BitfieldParameterData* param = (BitfieldParameterData*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // Add the label to the panel and advance Y.
            parameter_panel.ParameterControls.Add(name_label);
            *y_position += name_label.Height; // INDENT AND ADVANCE POSITION for the next control
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            const uint num_of_slots = 10;
            System.Collections.ArrayList check_list = new System.Collections.ArrayList();
            uint selector = 0;
            // The stored value is read through an int pointer, so its bits are tested as a 32-bit
            // integer.
            int* bitfield_parameter_ptr = (int*)&param->_value;
            // The loop runs while i <= 10 * 19 = 190, so i takes 0, 19, ..., 190: 11 passes, with
            // selector going 0 to 10 and bit_position going 10 to 0. check_list[0] therefore holds
            // bit 10 and check_list[10] holds bit 0.
            for (int i = 0; (((uint)i) <= ((num_of_slots) * 19)); i += 19, selector++)
            {
                uint bit_position = num_of_slots - selector;
                // BIT CHECKBOX
                CheckBox check_box = new CheckBox();
                check_box.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
                // The boxes start at the row's x, which the dispatcher sets to 0, and step right
                // by i.
                check_box.Location = new System.Drawing.Point(*x_position + i, *y_position);
                check_box.Size = new System.Drawing.Size(19, 31);
                // The 7-point font, the bottom-aligned check and the 19 by 31 size place each bit
                // number above its box within the narrow column.
                check_box.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                check_box.Text = "" + (bit_position);
                // Shift binds tighter than &, so this tests (1 << bit) against the value: with
                // value 5, binary 101, the boxes labelled 2 and 0 start checked.
                byte is_set = ((1 << ((int)bit_position) & (*bitfield_parameter_ptr)) != 0)?((byte)1):((byte)0);
                check_box.Checked = (is_set != 0);
                // Attached after Checked is set, so the initial state doesn't fire the handler.
                check_box.CheckedChanged += new System.EventHandler(parameter_panel.Bitfield_CheckedChanged);
                // Add the check box to the panel.
                parameter_panel.ParameterControls.Add(check_box);
                check_list.Add(check_box);
                tool_tip.SetToolTip(check_box, new string(Module1.GetParameterDescription((ParameterClass*)param)));
            }
            // Mapped from bit 0 up: the changed handler takes a box's place in the mapped list as
            // its bit.
            for (int bit = check_list.Count - 1; bit >= 0; bit--)
            {
                PEDataUIMapper.Get().MapDataToUI(param_wrapper, (CheckBox)check_list[bit]);
            }
            *y_position += 40; // Advance more than a normal element to accomodate the dual rows.
        }
        /// <summary>
        /// Buffer reference row: a label, a read-only box showing the referenced buffer's name and
        /// a "..." button, placed at x 0, 76 and 262; y advances by the label's height.
        /// </summary>
        public unsafe void Make_Buffer_Reference_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            BufferReferenceParameterClass* param = (BufferReferenceParameterClass*)param_wrapper.GetParameter();

            // NAME
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName((ParameterClass*)param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // move x over to place the next control with padding
            *x_position += name_label.Width + 6; // ADVANCE POSITION, but not Y, on Y we advance the height of the obj below.
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // The Buffer Name
            TextBox name_box = new TextBox();
            name_box.Location = new System.Drawing.Point(*x_position, *y_position);
            name_box.Width = 180;
            name_box.Text = new string(Module1.GetStringData((Standard.BasicString*)&param->_buffer));
            // Read-only, so the name cannot be typed into the box; it changes only through the
            // controls wired to the wrapper.
            name_box.ReadOnly = true;
            // If the buffer name is not a valid refernece, mark the background red
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)param_wrapper.Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType.GROUP);
            if (group_wrapper != null && group_wrapper.GetBuffer(name_box.Text) == null)
            {
                System.Drawing.Color error_color = System.Drawing.Color.Red;
                name_box.BackColor = error_color;
            }

            // Move x over to place the next control with padding
            *x_position += name_box.Width + 6; // ADVANCE POSITION
            parameter_panel.ParameterControls.Add(name_box);
            tool_tip.SetToolTip(name_box, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            // The BUTTON
            Button button = new Button();
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            button.Location = new System.Drawing.Point(*x_position, *y_position);
            button.Name = "BufferBrowserButton";
            button.Size = new System.Drawing.Size(22, 23);
            button.Text = "...";
            button.Click += new System.EventHandler(parameter_panel.Buffer_Reference_Button_Click);
            parameter_panel.ParameterControls.Add(button);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, button);
            tool_tip.SetToolTip(button, new string(Module1.GetParameterDescription((ParameterClass*)param)));

            PEDataUIMapper.Get().MapDataToUI(param_wrapper, name_box);

            // Advance Y
            *y_position += name_label.Height; // ADVANCE POSITION
        }
        /// <summary>
        /// Vector row: label, the vector's x, y, z in a read-only box and a "..." button that opens
        /// the vector picker.
        /// </summary>
        public unsafe void Make_Vector_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            // The shared builder gives a Vector3 a 22-pixel button followed by a read-only value
            // box; the button's caption is set here on the returned button.
            Make_Button_Parameter_Control(parameter_panel, param_wrapper, x_position, y_position, tool_tip, parameter_panel.Vector_Button_Click).Text = "...";
        }

        /// <summary>
        /// Colour row: label and a button of the colour that opens the colour picker.
        /// </summary>
        public unsafe void Make_Color_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            // A Color parameter gets a 60-pixel button and no value box from the shared builder.
            Make_Button_Parameter_Control(parameter_panel, param_wrapper, x_position, y_position, tool_tip, parameter_panel.Color_Button_Click);
        }

        /// <summary>
        /// Keyed float row: label and a button of the colour of its curve, which picks that colour;
        /// the curve goes on the graph window.
        /// </summary>
        public unsafe void Make_Keyed_Float_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip)
        {
            // The returned button's background is set from the wrapper's UI colour, then the
            // parameter is added to the graph window.
            Make_Button_Parameter_Control(parameter_panel, param_wrapper, x_position, y_position, tool_tip, parameter_panel.Keyed_Float_Button_Clicked).BackColor = param_wrapper.GetUIColor();
            GraphWindow.Add_Parameter(param_wrapper);
        }

        /// <summary>
        /// Shared builder for vector, colour and keyed float rows: a label, then a button wired to
        /// the given click handler and mapped to the wrapper, plus a read-only 150-pixel value box
        /// for a Vector3. Show_Value is called once all controls are mapped, y advances by the
        /// 23-pixel button plus 4, and the button is returned so the caller can finish it.
        /// </summary>
        private unsafe Button Make_Button_Parameter_Control(PlugInParameterPanel parameter_panel, PEParameterWrapperClass param_wrapper, int* x_position, int* y_position, System.Windows.Forms.ToolTip tool_tip, EventHandler click)
        {
            ParameterClass* param = param_wrapper.GetParameter();
            Label name_label = new Label();
            name_label.Text = new string(Module1.GetParameterName(param));
            name_label.Location = new System.Drawing.Point(*x_position, *y_position);
            name_label.Width = 70;
            name_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            *x_position += name_label.Width + 6; // ADVANCE POSITION
            parameter_panel.ParameterControls.Add(name_label);
            tool_tip.SetToolTip(name_label, new string(Module1.GetParameterDescription(param)));

            Button button = new Button();
            button.Location = new System.Drawing.Point(*x_position, *y_position);
            // Vector3 gets a 22-pixel button; every other type gets 60.
            button.Size = new System.Drawing.Size(param->Type != ParameterClass.ParameterType.Vector3 ? 60 : 22, 23);
            button.Click += click;
            parameter_panel.ParameterControls.Add(button);
            PEDataUIMapper.Get().MapDataToUI(param_wrapper, button);
            tool_tip.SetToolTip(button, new string(Module1.GetParameterDescription(param)));
            if (param->Type == ParameterClass.ParameterType.Vector3)
            {
                TextBox value_box = new TextBox();
                // With x at 76 after the label, the value box lands at 76 + 22 + 6 = 104 and is
                // not counted in the x cursor.
                value_box.Location = new System.Drawing.Point(*x_position + button.Width + 6, *y_position);
                value_box.Width = 150;
                value_box.ReadOnly = true;
                parameter_panel.ParameterControls.Add(value_box);
                PEDataUIMapper.Get().MapDataToUI(param_wrapper, value_box);
            }
            // Called after every control of the row is registered with the mapper.
            parameter_panel.Show_Value(param_wrapper);
            *y_position += button.Height + 4; // ADVANCE POSITION
            return button;
        }

        /// <summary>
        /// The plug-in's panel at (x, y): its name, a Del button for a modifier or a group's plug-in
        /// (a Set button replaces the plug-in of a spawner's or buffer's slot with another of its
        /// kind), and a row for each parameter under its category's header.
        /// </summary>
        public unsafe PlugInParameterPanel Make_Plugin_Parameter_Panel(PEPluginWrapperClass plugin, int x, int y, System.Windows.Forms.Panel panel, System.Windows.Forms.ToolTip tool_tip)
        {
            // Uses Make_Parameter_Category_Header and the per-type builders, passing the addresses
            // of its local cursors so each builder can move them.
            PlugInParameterPanel para_panel = new PlugInParameterPanel();
            para_panel.Location = new System.Drawing.Point(x, y);
            para_panel.PluginName = plugin.GetName();
            tool_tip.SetToolTip(para_panel, plugin.GetDescription());
            PEBufferWrapperClass buffer = plugin.GetParent() as PEBufferWrapperClass;
            // A parent that is neither a spawner nor a buffer makes the plug-in a modifier
            // outright. Under a spawner it is not one, and under a buffer it counts only if the
            // loop below finds it in the buffer's modifier list.
            bool modifier = plugin.GetParent().GetType() != PEDataWrapperType.SPAWNER && buffer == null;
            for (int i = 0; buffer != null && i < buffer.GetModifierCount(); i++)
            {
                modifier |= buffer.GetModifier(i) == plugin;
            }
            // The modifier result is handed to the panel as its Extendable flag.
            para_panel.Extendable = modifier;
            para_panel.SuspendLayout();
            int x_position;
            // y starts at 0 inside the new panel, and x is reset to 0 at the start of every row.
            int y_position = 0;
            for (int i = 0; i < plugin.GetParameterCount(); i++)
            {
                PEParameterWrapperClass param_wrapper = plugin.GetParameter(i);
                // A header is written only when the category differs from the previous
                // parameter's, so a category that appears again after another one gets a second
                // header.
                if (i == 0 || param_wrapper.GetCategory() != plugin.GetParameter(i - 1).GetCategory())
                {
                    // The rule under the header is 40 pixels narrower than the host panel.
                    Make_Parameter_Category_Header(para_panel, param_wrapper.GetCategory(), &y_position, panel.Width - 40);
                }
                x_position = 0;
                // A type with no case here produces no row: only its header, if the category
                // changed, and the 4-pixel gap.
                switch (param_wrapper.GetParameter()->Type)
                {
                case ParameterClass.ParameterType.Int: Make_Int_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Float: Make_Float_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.TimeFloat: Make_Keyed_Float_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.String: Make_String_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.TextureName: Make_TextureName_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Bool: Make_Bool_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Shape: Make_Shape_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.UVDUVList: Make_UVDUV_List_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Bitfield: Make_Bitfield_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.BufferReference: Make_Buffer_Reference_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Vector3: Make_Vector_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                case ParameterClass.ParameterType.Color: Make_Color_Parameter_Control(para_panel, param_wrapper, &x_position, &y_position, tool_tip); break;
                }
                // A 4-pixel gap between rows, added on top of each builder's own advance.
                y_position += 4;
            }
            para_panel.ResumeLayout();
            // The panel is first sized to its controls, then widened to at least the host width
            // minus 30: a 400-pixel host gives at least 370.
            para_panel.Size_To_Control_Panel();
            para_panel.Width = Math.Max(para_panel.Width, panel.Width - 30);
            para_panel.ControlCollapsed += new EventHandler(para_panel.PlugInParameterPanel_Collapse);
            para_panel.ControlExpanded += new EventHandler(para_panel.PlugInParameterPanel_Expand);
            para_panel.DeleteClicked += new EventHandler(para_panel.PlugInParameterPanel_DeleteClick);
            // The lambda captures the plug-in, so Set opens the add dialog for its parent with its
            // kind cast to a PluginType, under the DEFAULT category.
            para_panel.SetClicked += (sender, e) => Call_Add_Plug_In_Dialog(plugin.GetParent(), (alPGPPlugin.PluginType)plugin.GetPlugin()->Kind, alPGPPlugin.Category.DEFAULT);
            // The finished panel is registered against the plug-in wrapper itself, not against a
            // parameter.
            PEDataUIMapper.Get().MapDataToUI(plugin, para_panel);
            return para_panel;
        }
    }
}
