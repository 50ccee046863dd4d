namespace ParticleEditor
{
    /// <summary>
    /// Asks for the render timer interval, in milliseconds (1 to 1000).
    /// </summary>
    public class RenderTimerDialog : NumberDialog
    {
        public RenderTimerDialog() : base("Render Timer", "Milliseconds:")
        {
            NumberUpDown.Minimum = 1;
            NumberUpDown.Maximum = 1000;
        }

        public int Milliseconds
        {
            get { return (int)NumberUpDown.Value; }
            set { NumberUpDown.Value = value; }
        }
    }
}
