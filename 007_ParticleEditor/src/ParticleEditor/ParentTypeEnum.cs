namespace ParticleEditor
{
    /// <summary>
    /// What the previewed emitter is attached to: the simulation window's parent-type tab index.
    /// Its members are named with the simulation window ([pe-windows]).
    /// </summary>
    public enum ParentTypeEnum
    {
    }
}
