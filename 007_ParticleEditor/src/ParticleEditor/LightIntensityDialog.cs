using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Asks for the directional light intensity. The dialog is written with the settings
    /// ([pe-windows]).
    /// </summary>
    public class LightIntensityDialog : Form
    {
        public float Intensity;
    }
}
