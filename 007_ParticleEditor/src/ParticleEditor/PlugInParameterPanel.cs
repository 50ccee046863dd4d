/*
 * Gives one plug-in a collapsible block: a header row with a collapse toggle, a name label and a
 * Del/Set button, above a panel that holds the plug-in's parameter editors. Each editor's handler
 * looks up its parameter wrapper through PEDataUIMapper, writes the new value into the engine's
 * parameter data through a pointer, and in most cases marks the owning emitter as modified. It
 * then hands the wrapper to the hosting PlugInParameterWindow via Parameters_Modified. Collapsing
 * or expanding resizes the block and raises an event; the Collapse and Expand handlers then shift
 * the sibling blocks below it by the same height.
 */
extern alias ZenvoTiaAssembly;
using System.Drawing;

namespace ParticleEditor
{
    public partial class PlugInParameterPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Starts false; Set_Collapsed_State compares against it, so it must always match whether
        /// ControlPanel is shown.
        /// </summary>
        private bool IsCollapsed;
        /// <summary>
        /// Chooses both the action button's caption and which event the button raises: true means
        /// Del and DeleteClicked, false means Set and SetClicked.
        /// </summary>
        private bool IsExtendable;

        /// <summary>
        /// Collapsed and Expanded are raised with a CollapseEventArgs built from ControlPanel's
        /// height and the block's height before the change, which is what
        /// PlugInParameterPanel_Collapse and PlugInParameterPanel_Expand read back. DeleteClicked
        /// and SetClicked are raised with null args.
        /// </summary>
        public event System.EventHandler ControlCollapsed;
        public event System.EventHandler ControlExpanded;
        public event System.EventHandler DeleteClicked;
        public event System.EventHandler SetClicked;

        /// <summary>
        /// Editors added here go inside ControlPanel, so they hide and show with the collapse
        /// toggle; Size_To_Control_Panel fits the block around them afterwards.
        /// </summary>
        public System.Windows.Forms.Control.ControlCollection ParameterControls
        {
            get { return ControlPanel.Controls; }
        }

        public System.String PluginName
        {
            get { return PluginNameLabel.Text; }
            set { PluginNameLabel.Text = value; }
        }

        /// <summary>
        /// Setting the same value again does nothing, because Set_Collapsed_State acts only on a
        /// real change.
        /// </summary>
        public System.Boolean Collapsed
        {
            get {return IsCollapsed; }
            set { Set_Collapsed_State(value); }
        }

        public System.Boolean Extendable
        {
            get { return IsExtendable; }
            // The flag and the caption change together, which keeps ActionButton_Click's choice of
            // event in step with the text the user sees.
            set
            {
                IsExtendable = value;
                if (value)
                    ActionButton.Text = "Del";
                else
                    ActionButton.Text = "Set";
            }
        }

        public PlugInParameterPanel()
        {
            // If building the child controls throws, the base control is disposed before the
            // exception goes on, so a half-built control is not left holding window resources.
            try
            {
                InitializeComponent();
                IsCollapsed = false;
                IsExtendable = true;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// These four forwarders cast ParentForm, so the block must sit on a PlugInParameterWindow
        /// when they run; on any other form the cast throws.
        /// </summary>
        public void Parameters_Modified(PEParameterWrapperClass param_wrapper)
        {
            ((PlugInParameterWindow)this.ParentForm).Parameters_Modified(param_wrapper);
        }

        public void Call_Add_Plug_In_Dialog(PEDataWrapperClass parent_tag, alPGPPlugin.PluginType plugin_type, alPGPPlugin.Category plugin_category)
        {
            ((PlugInParameterWindow)this.ParentForm).Call_Add_Plug_In_Dialog(parent_tag, plugin_type, plugin_category);
        }

        public void Particle_Modifier_Deleted(PEDataWrapperClass plugin_wrapper)
        {
            ((PlugInParameterWindow)this.ParentForm).Particle_Modifier_Deleted(plugin_wrapper);
        }

        public void Renderable_Modifier_Deleted(PEDataWrapperClass plugin_wrapper)
        {
            ((PlugInParameterWindow)this.ParentForm).Renderable_Modifier_Deleted(plugin_wrapper);
        }

        public void Size_To_Control_Panel()
        {
            // Fits the client area to ControlPanel's far edges plus its margin. With ControlPanel
            // at (3, 33), a margin of 3 and a size of 180 by 71, the client size becomes 186 by
            // 107.
            Size size = new Size
            {
                Width = ControlPanel.Location.X + ControlPanel.Margin.Right + ControlPanel.Width,
                Height = ControlPanel.Location.Y + ControlPanel.Margin.Bottom + ControlPanel.Height
            };
            this.ClientSize = size;
        }

        private void Set_Collapsed_State(System.Boolean is_collapsed)
        {
            // Acts only on a change of state, so the height is never added or taken away twice.
            if (is_collapsed != IsCollapsed)
            {
                // Holds the height before resizing; the event args carry it as the original size.
                int size = this.Height;
                if (is_collapsed == true)
                {
                    ControlPanel.Visible = false;
                    // ControlPanel keeps its Height while hidden, so the amount taken off here is
                    // the same amount that expanding adds back. A 104 high block with a 71 high
                    // panel collapses to 33.
                    this.Height -= ControlPanel.Height;
                    CollapseButton.Text = "+";
                    // The handlers run before IsCollapsed is updated, so during the event
                    // Collapsed still reports the previous state.
                    System.EventHandler handler = ControlCollapsed;
                    if (handler != null)
                        handler(this, new CollapseEventArgs(ControlPanel.Height, size));
                }
                else
                {
                    ControlPanel.Visible = true;
                    this.Height += ControlPanel.Height;
                    CollapseButton.Text = "-";
                    System.EventHandler handler = ControlExpanded;
                    if (handler != null)
                        handler(this, new CollapseEventArgs(ControlPanel.Height, size));
                }
                IsCollapsed = is_collapsed;
            }
        }

        private void CollapseButton_Click(object sender, System.EventArgs e)
        {
            // Goes through the Collapsed property so the resize, caption change and event all
            // happen in Set_Collapsed_State.
            if (Collapsed)
                Collapsed = false;
            else
                Collapsed = true;
        }

        private void ActionButton_Click(object sender, System.EventArgs e)
        {
            System.EventHandler handler;
            // The caption set by Extendable and the event chosen here both follow IsExtendable.
            if (IsExtendable)
                handler = DeleteClicked;
            else
                handler = SetClicked;
            if (handler != null)
                handler(this, null);
        }

        public void PlugInParameterPanel_Collapse(System.Object sender, System.EventArgs e)
        {
            // Works on the sender rather than on this instance, so one handler can serve every
            // block. The sender's parent must be a Panel and the args a CollapseEventArgs, or the
            // casts throw.
            PlugInParameterPanel panel = (PlugInParameterPanel)sender;
            System.Windows.Forms.Panel parent = (System.Windows.Forms.Panel)panel.Parent;
            int size_change = ((CollapseEventArgs)e).SizeChange;
            // The block has already shrunk, so this is its new bottom. Every sibling that lay
            // below the old bottom is also below this one, and each of them moves up by the size
            // change.
            int compare_y = panel.Location.Y + panel.Height;
            
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control.Location.Y >= compare_y)
                {
                    System.Drawing.Point new_point = new Point(control.Location.X, control.Location.Y - size_change);
                    control.Location = new_point;
                }
            }
            // Lays out the parent once, after every sibling has moved.
            parent.PerformLayout();
        }

        public void PlugInParameterPanel_Expand(System.Object sender, System.EventArgs e)
        {
            PlugInParameterPanel panel = (PlugInParameterPanel)sender;
            System.Windows.Forms.Panel parent = (System.Windows.Forms.Panel)panel.Parent;
            int size_change = ((CollapseEventArgs)e).SizeChange;
            // The block has already grown, so the threshold uses the height before expanding.
            // Otherwise siblings that sit just under the collapsed block would be skipped.
            int compare_y = panel.Location.Y + ((CollapseEventArgs)e).OriginalSize;

            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control.Location.Y >= compare_y)
                {
                    System.Drawing.Point new_point = new Point(control.Location.X, control.Location.Y + size_change);
                    control.Location = new_point;
                }
            }
            parent.PerformLayout();
        }

        public void PlugInParameterPanel_DeleteClick(System.Object sender, System.EventArgs e)
        {
            PlugInParameterPanel panel = (PlugInParameterPanel)sender;
            PEPluginWrapperClass plugin_wrapper;
            // The panel itself is the mapped key and must map to a plug-in wrapper.
            plugin_wrapper = (PEPluginWrapperClass)PEDataUIMapper.Get().GetData(panel);

            // The deletion is routed by the plug-in's parent type. A buffer's plug-ins are
            // particle modifiers, while a group's or a model's are renderable modifiers. Any other
            // parent type does nothing.
            if (plugin_wrapper.GetParent().GetType() == PEDataWrapperType.BUFFER)
                Particle_Modifier_Deleted(plugin_wrapper);
            else if (plugin_wrapper.GetParent().GetType() == PEDataWrapperType.GROUP
                || plugin_wrapper.GetParent().GetType() == PEDataWrapperType.MODEL)
                Renderable_Modifier_Deleted(plugin_wrapper);
        }

        public void Int_TrackBar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.TrackBar track_bar = (System.Windows.Forms.TrackBar)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(track_bar);

            // The update runs only when LockLinkedControls returns true, and UnlockLinkedControls
            // follows once the value has been written. Setting the linked control below raises
            // that control's own ValueChanged handler before the unlock.
            if (param_wrapper.LockLinkedControls())
            {
                unsafe
                {
                    PriroNor.AutoSelectingNumericUpDown num_up_down;
                    num_up_down = (PriroNor.AutoSelectingNumericUpDown)PEDataUIMapper.Get().GetLinkedComponent(track_bar);

                    IntParameterData* int_attribs;
                    int_attribs = (IntParameterData*)param_wrapper.GetParameter();
                    param_wrapper.GetOwningEmitter().Modified = true;

                    // An integer parameter shares one value across the track bar and the up-down,
                    // so the track bar's value is copied into both without scaling.
                    num_up_down.Value = track_bar.Value;
                    int_attribs->Value = track_bar.Value;
                    Parameters_Modified(param_wrapper);

                    param_wrapper.UnlockLinkedControls();
                }
            }
        }

        public void Int_UpDown_ValueChanged(System.Object sender, System.EventArgs e)
        {
            PriroNor.AutoSelectingNumericUpDown up_down = (PriroNor.AutoSelectingNumericUpDown)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(up_down);

            if (param_wrapper.LockLinkedControls())
            {
                unsafe
                {
                    System.Windows.Forms.TrackBar track_bar;
                    track_bar = (System.Windows.Forms.TrackBar)PEDataUIMapper.Get().GetLinkedComponent(up_down);

                    ParameterClass* parameter;
                    parameter = param_wrapper.GetParameter();
                    param_wrapper.GetOwningEmitter().Modified = true;

                    // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going
                    // to the even neighbour, so 12.5 becomes 12. The engine then gets the value
                    // the track bar actually holds.
                    track_bar.Value = System.Convert.ToInt32(up_down.Value);
                    ((IntParameterData*)parameter)->Value = track_bar.Value;
                    Parameters_Modified(param_wrapper);

                    param_wrapper.UnlockLinkedControls();
                }
            }
        }

        public void Float_Trackbar_ValueChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.TrackBar track_bar = (System.Windows.Forms.TrackBar)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(track_bar);

            if (param_wrapper.LockLinkedControls())
            {
                unsafe
                {
                    PriroNor.AutoSelectingNumericUpDown num_up_down;
                    num_up_down = (PriroNor.AutoSelectingNumericUpDown)PEDataUIMapper.Get().GetLinkedComponent(track_bar);
                    
                    FloatParameterData* float_attribs;
                    float_attribs = (FloatParameterData*)param_wrapper.GetParameter();
                    param_wrapper.GetOwningEmitter().Modified = true;

                    // The track bar runs from 0 to 100 as a percentage of the parameter's range.
                    double track_bar100 = track_bar.Value / 100.0;
                    float min = float_attribs->MinVal;
                    float max = float_attribs->MaxVal;
                    float current = float_attribs->MinVal;

                    // Maps the percentage onto the range from MinVal to MaxVal. With a minimum of
                    // 2, a maximum of 10 and the track bar at 25, this gives 0.25 × 8 + 2 = 4.
                    float new_value = (float)(track_bar100 * ((double)max - (double)min) + current);
                    // Converts the float to decimal for the up-down; the engine stores the float
                    // itself.
                    System.Decimal new_decimal = (System.Decimal)new_value;
                    num_up_down.Value = new_decimal;
                    float_attribs->Value = new_value;
                    Parameters_Modified(param_wrapper);

                    param_wrapper.UnlockLinkedControls();
                }
            }
        }

        public void Float_UpDown_ValueChanged(System.Object sender, System.EventArgs e)
        {
            PriroNor.AutoSelectingNumericUpDown num_up_down = (PriroNor.AutoSelectingNumericUpDown)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(num_up_down);

            if (param_wrapper.LockLinkedControls())
            {
                unsafe
                {
                    System.Windows.Forms.TrackBar track_bar;
                    track_bar = (System.Windows.Forms.TrackBar)PEDataUIMapper.Get().GetLinkedComponent(num_up_down);

                    FloatParameterData* float_attribs;
                    float_attribs = (FloatParameterData*)param_wrapper.GetParameter();
                    param_wrapper.GetOwningEmitter().Modified = true;

                    float num_up_val;
                    // The up-down's exact value goes to the engine; only the track bar is rounded.
                    num_up_val = (float)System.Convert.ToDouble(num_up_down.Value);
                    float_attribs->Value = num_up_val;

                    // This is the inverse of the mapping in Float_Trackbar_ValueChanged. With a
                    // minimum of 2, a maximum of 10 and a value of 4, it gives (4 − 2) × 100 / 8 =
                    // 25.
                    float new_track_bar_value = (float)(((double)num_up_val - float_attribs->MinVal) * 100.0 / ((double)float_attribs->MaxVal - float_attribs->MinVal));
                    // Rounds to the nearest whole percent, since a track bar holds only integers.
                    track_bar.Value = System.Convert.ToInt32(new_track_bar_value);
                    Parameters_Modified(param_wrapper);

                    param_wrapper.UnlockLinkedControls();
                }
            }
        }

        public void Bool_RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.RadioButton radio_button = (System.Windows.Forms.RadioButton)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(radio_button);

            unsafe
            {
                ParameterClass* parameter;
                parameter = param_wrapper.GetParameter();
                param_wrapper.GetOwningEmitter().Modified = true;

                // Maps the On/Off pair to one stored value. An On button that becomes checked, or
                // an Off button that becomes unchecked, stores 1; the other two cases store 0.
                // Both buttons raising CheckedChanged on one click therefore write the same
                // result.
                int new_value = (System.String.Compare(radio_button.Text, "On") == 0) == radio_button.Checked ? 1 : 0;
                ((BoolParameterData*)parameter)->Value = (System.SByte)new_value;
                Parameters_Modified(param_wrapper);
            }
        }

        public void Keyed_Float_Button_Clicked(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button color_button = (System.Windows.Forms.Button)sender;
            PEParameterWrapperClass param_wrapper;

            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(color_button);

            PriroNor.RGBAColorPicker color_picker;
            // Offers the shared colour swatches from the global preferences.
            color_picker = new PriroNor.RGBAColorPicker(ParticleEditorPreferencesClass.GlobalPrefs.ColorSwatches);
            System.Drawing.Color ui_color;
            ui_color = param_wrapper.GetUIColor();
            color_picker.RGBAColor = ui_color;
            // Only RGB is edited here; the alpha channel is switched off in the picker.
            color_picker.AlphaEnabled = false;

            if (color_picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The button shows the chosen colour at once; SetUIColor stores it on the wrapper.
                color_button.BackColor = color_picker.RGBAColor;
                color_button.Refresh();

                System.Drawing.Color new_ui_color;
                new_ui_color = color_picker.RGBAColor;
                param_wrapper.SetUIColor(new_ui_color);

                Parameters_Modified(param_wrapper);
            }
        }

        public void Shape_Editor_Modified(System.Object sender, System.EventArgs e)
        {
            // No particular parameter is named for shape edits, so null is forwarded.
            Parameters_Modified(null);
        }

        public void Enum_ComboBox_SelectedItemChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox combo_box = (System.Windows.Forms.ComboBox)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(combo_box);

            unsafe
            {
                ParameterClass* parameter;
                parameter = param_wrapper.GetParameter();
                // SelectedIndex is stored as is, so the enum value follows the order of the combo
                // box items, and -1 is stored when nothing is selected.
                param_wrapper.GetOwningEmitter().Modified = true;

                ((EnumParameterData*)parameter)->Value = combo_box.SelectedIndex;
                Parameters_Modified(param_wrapper);
            }
        }

        public void Bitfield_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox check_box = (System.Windows.Forms.CheckBox)sender;
            PEParameterWrapperClass param_wrapper;
            param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(check_box);

            unsafe
            {
                BitfieldParameterData* int_bitfield_attribs;
                int_bitfield_attribs = (BitfieldParameterData*)param_wrapper.GetParameter();
                param_wrapper.GetOwningEmitter().Modified = true;

                uint new_value;
                // Starts from the stored bits so that only this box's bit changes.
                new_value = (uint)int_bitfield_attribs->Value;
                System.Collections.Generic.List<System.ComponentModel.Component> list;
                // The position of a check box among its linked boxes is its bit number.
                list = PEDataUIMapper.Get().GetLinkedComponents(check_box);

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i] == check_box)
                    {
                        // The third box in the list (i = 2) sets bit value 4 when checked and
                        // clears it when unchecked. If the box is not in the list, the value stays
                        // as it was.
                        if (check_box.Checked)
                            new_value |= ((uint)1) << i;
                        else
                            new_value = new_value & ~(((uint)1) << i);
                        int_bitfield_attribs->Value = (int)new_value;
                        break;
                    }
                }
                Parameters_Modified(param_wrapper);
            }
        }
        // A string's or texture name's box: its text is the parameter's engine string.
        public void String_TextBox_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox text_box = (System.Windows.Forms.TextBox)sender;
            PEParameterWrapperClass param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(text_box);
            unsafe
            {
                param_wrapper.GetOwningEmitter().Modified = true;
                // The text is stored on every change, so each keystroke reaches the engine.
                Set_String(param_wrapper, text_box.Text);
                Parameters_Modified(param_wrapper);
            }
        }

        // The texture picked goes into the row's box, whose handler stores it.
        public void TextureName_Button_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox text_box = (System.Windows.Forms.TextBox)PEDataUIMapper.Get().GetLinkedComponent((System.Windows.Forms.Button)sender);
            // The dialog opens at the box's current texture name.
            using (MegaFileResourceDialog dialog = new MegaFileResourceDialog(text_box.Text, ResourceType.Texture, ParticleEditorPreferencesClass.GlobalPrefs))
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    text_box.Text = dialog.SelectedResource;
                }
            }
        }

        // The texture slots, edited in the UV picker over the plug-in's texture.
        public void UVDUV_List_Button_Clicked(object sender, System.EventArgs e)
        {
            PEParameterWrapperClass param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData((System.Windows.Forms.Button)sender);
            unsafe
            {
                UVDUVListParameterData* list = (UVDUVListParameterData*)param_wrapper.GetParameter();
                // Stays empty if the plug-in has no texture name parameter. If it has several, the
                // last one found is used.
                string texture = "";
                for (int i = 0; i < param_wrapper.GetParentPlugin().GetParameterCount(); i++)
                {
                    ParameterClass* parameter = param_wrapper.GetParentPlugin().GetParameter(i).GetParameter();
                    if (parameter->Type == ParameterClass.ParameterType.TextureName)
                    {
                        texture = new System.String(Module1.GetStringData((Standard.BasicString*)&((TextureNameParameterClass*)parameter)->_texture_name));
                    }
                }
                using (PriroNor.TextureUVPickerDialog picker = new PriroNor.TextureUVPickerDialog(texture, new Bitmap(256, 256)))
                {
                    picker.Slotted = true;
                    for (int i = 0; i < list->Count; i++)
                    {
                        // Slots are kept as one flat float array, four per slot, so slot 1 reads
                        // elements 4 to 7.
                        picker.Add_Slot(list->Slots[4 * i], list->Slots[4 * i + 1], list->Slots[4 * i + 2], list->Slots[4 * i + 3]);
                    }
                    // An empty list starts the picker with one slot that covers the whole texture,
                    // from 0,0 to 1,1.
                    if (list->Count == 0)
                    {
                        picker.Add_Slot(0.0f, 0.0f, 1.0f, 1.0f);
                    }
                    picker.Update_Slots(0);
                    if (picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Sized from the picker's slot count, so slots added or removed in the
                        // dialog change the stored count.
                        float[] slots = new float[4 * picker.Get_Num_Slots()];
                        // The array is pinned while Get_Slot writes each Vector4 into its
                        // four-float stretch.
                        fixed (float* slot = slots)
                        {
                            for (int i = 0; i < picker.Get_Num_Slots(); i++)
                            {
                                picker.Get_Slot((ZenvoTiaAssembly::Vector4*)(slot + 4 * i), i);
                            }
                        }
                        // The slots are written and the emitter is marked only on OK; cancelling
                        // leaves the list unchanged.
                        UVDUVListParameterData.Set_Slots(list, slots);
                        param_wrapper.GetOwningEmitter().Modified = true;
                        Parameters_Modified(param_wrapper);
                    }
                }
            }
        }

        // One of the group's buffers, picked by name; a name that no buffer has is shown red.
        public void Buffer_Reference_Button_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            PEParameterWrapperClass param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData(button);
            System.Windows.Forms.TextBox name_box = (System.Windows.Forms.TextBox)PEDataUIMapper.Get().GetLinkedComponent(button);
            // The group is where the dialog looks for buffers and where the chosen name is
            // checked.
            PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)param_wrapper.Get_Best_Child_Or_Parent_Of_Type(PEDataWrapperType.GROUP);
            using (BufferSelectionDialog dialog = new BufferSelectionDialog(name_box.Text, group_wrapper))
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && dialog.SelectedBuffer != null)
                {
                    param_wrapper.GetOwningEmitter().Modified = true;
                    Set_String(param_wrapper, dialog.SelectedBuffer);
                    name_box.Text = dialog.SelectedBuffer;
                    // The colour is cleared first, so a name that now matches a buffer loses any
                    // earlier red.
                    name_box.ResetBackColor();
                    if (group_wrapper.GetBuffer(dialog.SelectedBuffer) == null)
                    {
                        name_box.BackColor = Color.Red;
                    }
                    Parameters_Modified(param_wrapper);
                }
            }
        }

        public void Vector_Button_Click(object sender, System.EventArgs e)
        {
            PEParameterWrapperClass param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData((System.Windows.Forms.Button)sender);
            unsafe
            {
                // The picker edits the engine's vector in place through this pointer.
                Vector3* vector = (Vector3*)((vectorClass*)param_wrapper.GetParameter())->Value;
                using (VectorPicker picker = new VectorPicker())
                {
                    picker.set_Vector(vector);
                    if (picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The picker writes back only on OK, and the text box is then refreshed
                        // through Show_Value.
                        picker.get_Vector(vector);
                        param_wrapper.GetOwningEmitter().Modified = true;
                        Show_Value(param_wrapper);
                        Parameters_Modified(param_wrapper);
                    }
                }
            }
        }

        public void Color_Button_Click(object sender, System.EventArgs e)
        {
            PEParameterWrapperClass param_wrapper = (PEParameterWrapperClass)PEDataUIMapper.Get().GetData((System.Windows.Forms.Button)sender);
            PriroNor.RGBAColorPicker color_picker = new PriroNor.RGBAColorPicker(ParticleEditorPreferencesClass.GlobalPrefs.ColorSwatches);
            unsafe
            {
                // Four floats in R, G, B, A order, which is the order Show_Value reads them in.
                float* color = ((colorClass*)param_wrapper.GetParameter())->Value;
                color_picker.R = color[0];
                color_picker.G = color[1];
                color_picker.B = color[2];
                color_picker.A = color[3];
                // Cancelling leaves the engine colour untouched.
                if (color_picker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    color[0] = color_picker.R;
                    color[1] = color_picker.G;
                    color[2] = color_picker.B;
                    color[3] = color_picker.A;
                    param_wrapper.GetOwningEmitter().Modified = true;
                    Show_Value(param_wrapper);
                    Parameters_Modified(param_wrapper);
                }
            }
        }

        // A vector's row shows its x, y, z; a colour's button is of its colour.
        public unsafe void Show_Value(PEParameterWrapperClass param_wrapper)
        {
            // Both vector and colour parameters are read through vectorClass; the colour branch
            // uses all four floats.
            float* value = ((vectorClass*)param_wrapper.GetParameter())->Value;
            foreach (System.ComponentModel.Component component in PEDataUIMapper.Get().GetComponents(param_wrapper))
            {
                // Formats with the invariant culture to at most three decimals, so 1.23456 shows
                // as "1.235" and 2 as "2".
                if (component is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)component).Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###}, {1:0.###}, {2:0.###}", value[0], value[1], value[2]);
                }
                else if (param_wrapper.GetParameter()->Type == ParameterClass.ParameterType.Color)
                {
                    ((System.Windows.Forms.Button)component).BackColor = Color.FromArgb((int)(value[3] * 255), (int)(value[0] * 255), (int)(value[1] * 255), (int)(value[2] * 255));
                }
            }
        }

        private unsafe void Set_String(PEParameterWrapperClass param_wrapper, string text)
        {
            // The text is converted to a native char buffer for the engine's string assignment.
            sbyte* characters = Module1.ConvertStringToSbyte(text);
            Module1.AssignCString((Standard.BasicString*)&((StringParameterClass*)param_wrapper.GetParameter())->_value, characters);
            // The buffer is freed only after AssignCString has used it.
            Module1.FreeObject(characters);
        }
    }
}

/// <summary>
/// Holds a point and a plug-in category, both set by the constructor.
/// </summary>
public class PEPluginPanelTag
{
    public PEPluginPanelTag(int x, int y, alPGPPlugin.Category category)
    {
        LastControlPositionVar = new System.Drawing.Point(x, y);
        CategoryVar = category;
    }

    protected System.Drawing.Point LastControlPositionVar;
    protected alPGPPlugin.Category CategoryVar;
    public System.Drawing.Point LastControlPosition
    {
        get { return LastControlPositionVar; }
        set { LastControlPositionVar = value; }
    }
    /// <summary>
    /// The category can only be given to the constructor; assignments through this property are
    /// dropped.
    /// </summary>
    public alPGPPlugin.Category Category
    {
        get { return CategoryVar; }
        set { return; }
    }
}
