// Stand-in for the native particle engine's accessors that decompiled code calls on Module1 (see
// ParticleEngine.cs beside this file for the objects they reach).
internal partial class Module1
{
    // Releases a reference; the object is freed with its last one.
    internal static unsafe void ReleaseRef(RefCountClass* ref_count) { RefCountClass.Release_Ref(ref_count); }

    internal static unsafe alPGPSpawner* GetParticleSpawner(alPGParticle* particle) { return particle->Spawner; }

    internal static unsafe alPGPVisualizer* GetParticleVisualizer(alPGParticle* particle) { return particle->Visualizer; }

    internal static unsafe int GetSpawnerGlobalLOD(alPGPSpawner* spawner) { return spawner->GlobalLOD; }

    internal static unsafe void SetSpawnerGlobalLOD(alPGPSpawner* spawner, int level) { spawner->GlobalLOD = level; }

    internal static unsafe float GetSpawnerMinimumDynamicLOD(alPGPSpawner* spawner) { return spawner->MinimumDynamicLOD; }

    internal static unsafe void SetSpawnerMinimumDynamicLOD(alPGPSpawner* spawner, float lod) { spawner->MinimumDynamicLOD = lod; }

    internal static unsafe float GetSpawnerDynamicLODNearDistance(alPGPSpawner* spawner) { return spawner->DynamicLODNearDistance; }

    internal static unsafe void SetSpawnerDynamicLODNearDistance(alPGPSpawner* spawner, float distance) { spawner->DynamicLODNearDistance = distance; }

    internal static unsafe float GetSpawnerDynamicLODFarDistance(alPGPSpawner* spawner) { return spawner->DynamicLODFarDistance; }

    internal static unsafe void SetSpawnerDynamicLODFarDistance(alPGPSpawner* spawner, float distance) { spawner->DynamicLODFarDistance = distance; }

    internal static unsafe float GetHeatDistanceCutoff(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->HeatDistanceCutoff; }

    internal static unsafe void SetHeatDistanceCutoff(alPGPHeatAndSaturationVisualizer* visualizer, float cutoff) { visualizer->HeatDistanceCutoff = cutoff; }

    internal static unsafe float GetHeatDistortionScale(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->HeatDistortionScale; }

    internal static unsafe void SetHeatDistortionScale(alPGPHeatAndSaturationVisualizer* visualizer, float scale) { visualizer->HeatDistortionScale = scale; }

    internal static unsafe float GetSaturationScale(alPGPHeatAndSaturationVisualizer* visualizer) { return visualizer->SaturationScale; }

    internal static unsafe void SetSaturationScale(alPGPHeatAndSaturationVisualizer* visualizer, float scale) { visualizer->SaturationScale = scale; }
}
