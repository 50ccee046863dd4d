namespace ParticleOptimizer
{
    // What the main form's grid and controls bind to: one particle and its optimizer settings.
    public interface IParticleData
    {
        bool Modified { get; set; }
        string EmitterName { get; }
        string ParticleName { get; }
        GlobalLevelOfDetail GlobalLOD { get; set; }
        float MinimumDynamicLOD { get; set; }
        int MinimumDynamicLODPerThousandth { get; set; }
        float DynamicLODNearDistance { get; set; }
        int DynamicLODNearDistancePerThousandth { get; set; }
        float DynamicLODFarDistance { get; set; }
        int DynamicLODFarDistancePerThousandth { get; set; }
        bool SupportsHeat { get; }
        bool UsesHeatVisualizer { get; }
        bool DoesNotUseHeatVisualizer { get; }
        float HeatDistanceCutoff { get; set; }
        int HeatDistanceCutoffPerThousandth { get; set; }
        float HeatDistortionScale { get; set; }
        int HeatDistortionScalePerThousandth { get; set; }
        float SaturationScale { get; set; }
        int SaturationScalePerThousandth { get; set; }
    }
}
