namespace ParticleOptimizer
{
    // The engine's global level of detail of a particle, stored as 0 (lowest) to 4 (highest).
    public enum GlobalLevelOfDetail
    {
        LowestDetail,
        LowDetail,
        MediumDetail,
        HighDetail,
        HighestDetail
    }

    // One entry of the Global LOD choices: the level stored and the name shown.
    public class ParticleGlobalLODData
    {
        private GlobalLevelOfDetail level;
        private string name;

        public ParticleGlobalLODData(GlobalLevelOfDetail lod_level, string lod_name)
        {
            level = lod_level;
            name = lod_name;
        }

        public GlobalLevelOfDetail Level
        {
            get { return level; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}
