namespace ParticleEditor
{
    /// <summary>
    /// What the key frame graph keeps for a keyed parameter: the colour its curve is drawn in.
    /// </summary>
    public class PEParameterKeyData
    {
        public System.Drawing.Color GraphColor;
    }
}
