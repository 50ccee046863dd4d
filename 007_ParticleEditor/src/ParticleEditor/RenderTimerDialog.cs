using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Asks for the render timer interval. The dialog is written with the settings ([pe-windows]).
    /// </summary>
    public class RenderTimerDialog : Form
    {
        public int Milliseconds;
    }
}
