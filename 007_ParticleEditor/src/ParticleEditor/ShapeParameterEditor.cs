/*
 * Lays out a type drop-down and nine up-down boxes in three rows of three, and keeps them in step
 * with the native shape parameter that PEDataUIMapper maps to this control. Parameter_Updated
 * copies the shape into the controls with events locked. Any later change in a control makes
 * Value_Changed write the type and all nine values back, mark the owning emitter modified and
 * raise Parameter_Modified. The control must be mapped before either method runs, since both find
 * the shape through the mapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// The control that edits the shape parameter mapped to it: the shape's type, its origin and
    /// direction, its minimum, maximum and radius. Each edit is written into the parameter, marks
    /// the emitter modified and raises Parameter_Modified.
    /// </summary>
    public class ShapeParameterEditor : UserControl
    {
        public event EventHandler Parameter_Modified;

        private readonly ComboBox TypeCombo = new ComboBox();
        // Origin x, y, z; direction x, y, z; minimum, maximum, radius.
        private readonly NumericUpDown[] ValueUpDowns = new NumericUpDown[9];
        /// <summary>
        /// True while Parameter_Updated fills the controls, so those changes are not written back
        /// into the shape.
        /// </summary>
        private bool LockEvents;

        public ShapeParameterEditor()
        {
            string[] rows = { "Origin", "Direction", "Min/Max/Rad." };
            TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // The combo index is cast straight to and from ShapeType, so index i stands for enum
            // value i, which holds while the values run 0, 1, 2 in order.
            TypeCombo.Items.AddRange(Enum.GetNames(typeof(ShapeParameterClass.ShapeType)));
            TypeCombo.Location = new Point(76, 0);
            TypeCombo.SelectedIndexChanged += new EventHandler(Value_Changed);
            Controls.Add(TypeCombo);
            for (int i = 0; i < ValueUpDowns.Length; i++)
            {
                // A right-aligned label goes before the first box of each row: i / 3 picks the row
                // and i % 3 the column.
                if (i % 3 == 0)
                {
                    Label label = new Label();
                    label.Text = rows[i / 3];
                    label.Location = new Point(0, 27 + i / 3 * 26);
                    label.Width = 74;
                    label.TextAlign = ContentAlignment.MiddleRight;
                    Controls.Add(label);
                }
                NumericUpDown up_down = new PriroNor.AutoSelectingNumericUpDown();
                up_down.DecimalPlaces = 3;
                up_down.Minimum = -100000;
                up_down.Maximum = 100000;
                up_down.Increment = 0.1m;
                up_down.Width = 70;
                // Example: box 4 (direction y) is row 1, column 1, so it sits at (76 + 74, 27 +
                // 26) = (150, 53).
                up_down.Location = new Point(76 + i % 3 * 74, 27 + i / 3 * 26);
                up_down.ValueChanged += new EventHandler(Value_Changed);
                ValueUpDowns[i] = up_down;
                Controls.Add(up_down);
            }
            // The height is 27 + 78 = 105, which fits the combo row plus three rows of 26.
            Size = new Size(300, 27 + 3 * 26);
        }

        // Shows the parameter's values.
        public unsafe void Parameter_Updated()
        {
            ShapeParameterClass* shape = Get_Shape();
            // The buffer uses the same order as ValueUpDowns, and the first two triples are filled
            // as Vector3s written straight into it.
            float* values = stackalloc float[9];
            Module1.GetShapeOrigin(shape, (Vector3*)values);
            Module1.GetShapeDirection(shape, (Vector3*)(values + 3));
            values[6] = Module1.GetShapeMin(shape);
            values[7] = Module1.GetShapeMax(shape);
            values[8] = shape->Radius;
            // Locked before the combo and the boxes change, since each change would otherwise
            // raise Value_Changed and write the half-updated values back.
            LockEvents = true;
            TypeCombo.SelectedIndex = (int)Module1.GetShapeType(shape);
            for (int i = 0; i < ValueUpDowns.Length; i++)
            {
                // The Value setter throws for anything outside -100000 to 100000.
                ValueUpDowns[i].Value = (decimal)values[i];
            }
            LockEvents = false;
        }

        private unsafe void Value_Changed(object sender, EventArgs e)
        {
            if (LockEvents)
            {
                return;
            }
            ShapeParameterClass* shape = Get_Shape();
            float* values = stackalloc float[9];
            for (int i = 0; i < ValueUpDowns.Length; i++)
            {
                // Every box is read, not only the one that changed, so each edit rewrites the
                // whole shape.
                values[i] = (float)ValueUpDowns[i].Value;
            }
            Module1.SetShapeType(shape, (ShapeParameterClass.ShapeType)TypeCombo.SelectedIndex);
            Module1.SetShapeOrigin(shape, (Vector3*)values);
            Module1.SetShapeDirection(shape, (Vector3*)(values + 3));
            Module1.SetShapeMin(shape, values[6]);
            Module1.SetShapeMax(shape, values[7]);
            Module1.SetShapeRadius(shape, values[8]);
            // The mapper returns the parameter wrapper for this control, and its emitter is
            // flagged so the edit counts as unsaved.
            PEDataUIMapper.Get().GetData(this).GetOwningEmitter().Modified = true;
            if (Parameter_Modified != null)
            {
                Parameter_Modified(this, EventArgs.Empty);
            }
        }

        private unsafe ShapeParameterClass* Get_Shape()
        {
            return (ShapeParameterClass*)((PEParameterWrapperClass)PEDataUIMapper.Get().GetData(this)).GetParameter();
        }
    }
}
