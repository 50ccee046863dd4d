// Stand-in for the particle engine's functions on a renderable that the particle editor's group
// panel and wrappers call (stubs/NativeParticleEditor), done on the engine stand-in's renderable
// settings (stubs/ParticleEngine/RenderableSettings.cs).
internal partial class Module1
{
    // ParticleGroupPanel: after the start delay, its variation and the seed change. The renderer
    // restarts the group's particles with them; the plain renderer stand-in has none to restart.
    internal unsafe static void ReleaseRenderable(alPGPRenderable* renderable) { }

    // PERenderableWrapperClass.AddModifier: the modifier runs after the renderable's others.
    internal unsafe static void AddRenderableModifier(alPGPRenderable* renderable, alPGPRenderableModifier* modifier) => renderable->Modifiers.Add(modifier);

    // PERenderableWrapperClass.RemoveModifier: the modifier leaves the renderable and is freed.
    internal unsafe static void HasRenderableModifier(alPGPRenderable* renderable, alPGPRenderableModifier* modifier)
    {
        if (renderable->Modifiers.Remove(modifier))
        {
            alPGPPlugin.Destroy((alPGPPlugin*)modifier);
        }
    }
}
