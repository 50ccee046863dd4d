// Stand-in for the particle engine's functions on a renderable and a model that the particle
// editor's group panel and wrappers call (stubs/NativeParticleEditor), done on the engine stand-in's
// renderable settings and models (stubs/ParticleEngine/RenderableSettings.cs).
internal partial class Module1
{
	// ParticleGroupPanel: after the start delay, its variation and the seed change. The renderer
	// restarts the group's particles with them; the plain renderer stand-in has none to restart.
	internal unsafe static void ReleaseRenderable(alPGPRenderable* renderable) { }

	// ParticleGroupPanel.Display_Model_Parameters: a model that can be read.
	internal unsafe static bool RawExportMemoryCrashTest(alPGPModel* model) => model != null;

	// ParticleGroupPanel: the model tab's enable box shows the attached model or hides it.
	internal unsafe static void SetModelVisible(alPGPModel* model, bool visible) => model->attached_params->attached = visible ? 1 : 0;

	// ParticleGroupPanel: the attached model's detail level (its LOD box) read and written.
	internal unsafe static int GetModelParameterCount(alPGPAttachedModelParameters* attached) => attached->lod;

	internal unsafe static void SetModelParameter(alPGPAttachedModelParameters* attached, int lod) => attached->lod = lod;

	// ParticleGroupPanel.ModelBrowseButton_Click: the model file is loaded for the attached model.
	internal unsafe static void LoadAttachedModel(alPGPAttachedModelParameters* attached, sbyte* file_name) => alPGPAttachedModelParameters.Set_Model(attached, NativeHeap.Get_String(file_name));

	// PEUtilClass.Populate_Animation_Combo: a loaded model's animations.
	internal unsafe static int GetModelAnimationCount(alRenderable* model) => ((ModelAsset*)model)->AnimationCount;

	internal unsafe static sbyte* GetModelAnimationName(alRenderable* model, int index) => ((ModelAsset*)model)->Animations[index];
}
