using System;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// The control that edits a shape parameter. Its editing is written with the parameter
    /// controls ([pe-edit]).
    /// </summary>
    public class ShapeParameterEditor : UserControl
    {
        public event EventHandler Parameter_Modified;

        public void Parameter_Updated()
        {
        }
    }
}
