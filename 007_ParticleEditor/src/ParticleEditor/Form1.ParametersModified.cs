namespace ParticleEditor
{
    // The parameter window's member of the main window.
    public partial class Form1
    {
        // An edited parameter marks its emitter modified; the preview is drawn again with the
        // values (also after an open, a save or a display setting, which pass no parameter).
        public void Parameters_Modified(PEParameterWrapperClass parameter)
        {
            if (parameter != null)
            {
                parameter.GetOwningEmitter().Modified = true;
            }
            RenderPanel.Invalidate();
        }
    }
}
