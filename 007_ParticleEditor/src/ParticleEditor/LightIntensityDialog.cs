/*
 * Sets up the shared number dialog to take a light intensity in hundredths, stepping by a tenth,
 * from the up-down box's default minimum of 0 up to 10.
 */
namespace ParticleEditor
{
    /// <summary>
    /// Asks for the directional light intensity (0 to 10).
    /// </summary>
    public class LightIntensityDialog : NumberDialog
    {
        public LightIntensityDialog() : base("Directional Light Intensity", "Intensity:")
        {
            NumberUpDown.Maximum = 10;
            NumberUpDown.DecimalPlaces = 2;
            NumberUpDown.Increment = 0.1m;
        }

        public float Intensity
        {
            get { return (float)NumberUpDown.Value; }
            // NumericUpDown throws when the value set is outside 0 to 10.
            set { NumberUpDown.Value = (decimal)value; }
        }
    }
}
