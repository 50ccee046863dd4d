// Stand-in for the renderer shell's functions that the particle editor's simulation window calls
// through Module1 (stubs/NativeParticleEditor): the emitter the shell simulates (kept by the renderer
// stand-in, stubs/ParticleEngine/PE5_C_Wrapper.Simulation.cs), and the parent model the emitter is
// attached to, loaded as the engine stand-in loads a model (a ModelAsset: the file and its animations).
// The model's mesh data is not read, so it has no bones. The emitter's height, the bone and the
// animation it is given are accepted and dropped, since nothing is drawn.
internal partial class Module1
{
	private static unsafe ModelAsset* ShellModel;

	internal unsafe static alPGParticleEmitter* GetShellEmitter(int shell) => PE5_C_Wrapper.ShellEmitter;

	internal unsafe static alHModel* GetShellModel(int shell) => (alHModel*)ShellModel;

	// The model's bones: none (see above).
	internal unsafe static int GetModelCount(alHModel* model) => 0;

	internal static void SetShellSmoothing(int shell, float height) { }

	// The parent model, loaded in place of the one before; none for a null name or a file that is not there.
	internal unsafe static void SetShellModel(int shell, string file_name)
	{
		ModelAsset.Free(ShellModel);
		ShellModel = file_name == null ? null : ModelAsset.Load(file_name);
	}

	internal static void SetShellBone(int shell, string bone) { }

	internal static void SetShellAnimation(int shell, string animation) { }
}
