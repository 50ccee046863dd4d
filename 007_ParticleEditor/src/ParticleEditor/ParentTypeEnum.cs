namespace ParticleEditor
{
    /// <summary>
    /// What the previewed emitter is attached to: the simulation window's parent-type tab index.
    /// </summary>
    public enum ParentTypeEnum
    {
        NONE = 0,
        HIERARCHICAL_MODEL = 1,
    }
}
