// Stand-in for the native particle engine's accessors that decompiled code calls on Module1 under
// their native names (see ParticleEngine.cs beside this file for the objects they reach).
internal partial class Module1
{
    // Releases a reference; the object is freed with its last one.
    internal static unsafe void bsh(RefCountClass* ref_count) { RefCountClass.Release_Ref(ref_count); }

    internal static unsafe alPGPSpawner* bul(alPGParticle* particle) { return particle->Spawner; }

    internal static unsafe alPGPVisualizer* bum(alPGParticle* particle) { return particle->Visualizer; }

    internal static unsafe int btw(alPGPSpawner* spawner) { return spawner->GlobalLOD; }

    internal static unsafe void btx(alPGPSpawner* spawner, int level) { spawner->GlobalLOD = level; }

    internal static unsafe float bty(alPGPSpawner* spawner) { return spawner->MinimumDynamicLOD; }

    internal static unsafe void btz(alPGPSpawner* spawner, float lod) { spawner->MinimumDynamicLOD = lod; }

    internal static unsafe float bua(alPGPSpawner* spawner) { return spawner->DynamicLODNearDistance; }

    internal static unsafe void bub(alPGPSpawner* spawner, float distance) { spawner->DynamicLODNearDistance = distance; }

    internal static unsafe float buc(alPGPSpawner* spawner) { return spawner->DynamicLODFarDistance; }

    internal static unsafe void bud(alPGPSpawner* spawner, float distance) { spawner->DynamicLODFarDistance = distance; }

    internal static unsafe float bue(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->HeatDistanceCutoff; }

    internal static unsafe void buf(alPGPHeatAndSaturationVisualizer* visualizer, float cutoff) { visualizer->HeatDistanceCutoff = cutoff; }

    internal static unsafe float bug(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->HeatDistortionScale; }

    internal static unsafe void buh(alPGPHeatAndSaturationVisualizer* visualizer, float scale) { visualizer->HeatDistortionScale = scale; }

    internal static unsafe float bui(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->SaturationScale; }

    internal static unsafe void buj(alPGPHeatAndSaturationVisualizer* visualizer, float scale) { visualizer->SaturationScale = scale; }
}
