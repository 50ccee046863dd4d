namespace ParticleEditor
{
    public partial class PEBufferWrapperClass
    {
        /// <summary>
        /// Empties the slot that holds the plug-in (buffer plug-in, renderer, translator or killer)
        /// and frees it; false when the plug-in is in none of them (a modifier).
        /// </summary>
        public unsafe bool RemoveSlotPlugin(PEPluginWrapperClass plugin)
        {
            if (plugin == BufferPlugin) { BufferPlugin = null; Module1.AddBufferPlugin(ParticleBuffer, null); }
            else if (plugin == Visualizer) { Visualizer = null; Module1.AddBufferVisualizer(ParticleBuffer, null); }
            else if (plugin == Transformer) { Transformer = null; Module1.AddBufferTransformer(ParticleBuffer, null); }
            else if (plugin == Stomper) { Stomper = null; Module1.AddBufferStomper(ParticleBuffer, null); }
            else { return false; }
            return true;
        }
    }
}
