// Stand-in for the particle engine's functions that the particle editor's wrappers and Form1 call
// (stubs/NativeParticleEditor), done on the engine stand-in's objects (stubs/ParticleEngine). Several
// names don't tell what their callers mean (the wrapper that calls each is named beside it): each
// does what its caller means.
using System.IO;

internal partial class Module1
{
	internal unsafe static sbyte* AllocateBlock(uint size) => (sbyte*)NativeHeap.Alloc((int)size);

	internal unsafe static void FreeObject(void* memory) => NativeHeap.Free(memory);

	internal unsafe static void FreeObject(sbyte* memory) => NativeHeap.Free(memory);

	// An emitter file loaded as an emitter; null when it can't be read.
	internal unsafe static alRenderable* LoadRenderableAsset(int asset_manager, sbyte* file_name, bool p2, bool p3, bool p4)
	{
		return (alRenderable*)alPGParticleEmitter.Load(NativeHeap.Get_String(file_name));
	}

	internal unsafe static bool Successful(void* result) => result != null;

	// A file that does not exist is not read-only.
	internal static bool IsReadOnly(string file_name)
	{
		return File.Exists(file_name) && (File.GetAttributes(file_name) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
	}

	internal static bool IsFileReadOnly(string file_name) => IsReadOnly(file_name);

	// Where the file is, for the messages that name it.
	internal static object GetFileLocationFromTypesList(string file_name, bool p1) => Path.GetFullPath(file_name);

	internal static object GetFullP4Filename(string file_name, bool p1) => Path.GetFullPath(file_name);

	internal static string GetDirectoryPath(string file_name) => Path.GetDirectoryName(file_name);

	// PEEmitterWrapperClass.RemoveRenderable: the renderable leaves the emitter; its wrapper keeps it.
	internal unsafe static void HasEmitterRenderable(alPGParticleEmitter* emitter, alPGPRenderable* renderable)
	{
		RefCountClass.Add_Ref(&((alPGParticle*)renderable)->RefCountClass);
		alPGParticleEmitter.Remove_Particle(emitter, (alPGParticle*)renderable);
	}

	internal unsafe static sbyte* GetSpawnerName(alPGParticleSpawner* spawner) => spawner->Name;

	internal unsafe static sbyte* GetSpawnerBufferName(alPGParticleSpawner* spawner) => spawner->BufferName;

	internal unsafe static sbyte* GetBufferName(alPGParticleBuffer* buffer) => buffer->Name;

	internal unsafe static alPGParticleBuffer* GetGroupBuffer(alPGParticleGroup* group, int index) => (alPGParticleBuffer*)group->Buffers.Items[index];

	internal unsafe static alPGParticleSpawner* GetGroupSpawner(alPGParticleGroup* group, int index) => (alPGParticleSpawner*)group->Spawners.Items[index];

	internal unsafe static alPGPPlugin* GetGroupLightPlugin(alPGParticleGroup* group, int index) => (alPGPPlugin*)group->LightPlugins.Items[index];

	// PEGroupWrapperClass.AddSpawner.
	internal unsafe static void RemoveGroupSpawner(alPGParticleGroup* group, alPGParticleSpawner* spawner) => alPGParticleGroup.Add_Spawner(group, spawner);

	// PEGroupWrapperClass.RemoveBuffer.
	internal unsafe static void HasGroupBuffer(alPGParticleGroup* group, alPGParticleBuffer* buffer) => group->Buffers.Remove(buffer);

	// PEGroupWrapperClass.RemoveSpawner.
	internal unsafe static void HasGroupSpawner(alPGParticleGroup* group, alPGParticleSpawner* spawner) => group->Spawners.Remove(spawner);

	// PEGroupWrapperClass.SwapBuffers.
	internal unsafe static void ClampGroupRange(alPGParticleGroup* group, int index_1, int index_2) => group->Buffers.Swap(index_1, index_2);

	// PEGroupWrapperClass.SwapSpawners.
	internal unsafe static void SetGroupRange(alPGParticleGroup* group, int index_1, int index_2) => group->Spawners.Swap(index_1, index_2);

	// PEGroupWrapperClass.AddLightPlugin.
	internal unsafe static void RemoveLightPlugin(alPGParticleGroup* group, alPGPLightPlugin* plugin) => group->LightPlugins.Add(plugin);

	// PEGroupWrapperClass.RemoveLightPlugin.
	internal unsafe static void AddLightPlugin(alPGParticleGroup* group, alPGPLightPlugin* plugin) => group->LightPlugins.Remove(plugin);

	// The spawner spawns into the buffer and takes its name; a null buffer detaches it and leaves
	// the name, by which the buffer is found again.
	internal unsafe static void AttachSpawnerBuffer(alPGParticleSpawner* spawner, alPGParticleBuffer* buffer)
	{
		spawner->Buffer = buffer;
		if (buffer != null)
		{
			NativeHeap.Free(spawner->BufferName);
			spawner->BufferName = NativeHeap.New_String(NativeHeap.Get_String(buffer->Name));
			spawner->Public = buffer->IsPublic();
		}
	}

	// Form1.Set_Spawner_Visible: the second argument means hidden.
	internal unsafe static void SetSpawnerEnabled(alPGParticleSpawner* spawner, bool hidden) => spawner->Hidden = (byte)(hidden ? 1 : 0);

	// A public buffer renamed with its file.
	internal unsafe static void renameW3dParticleSortingMesh(alPGParticleBuffer* buffer, sbyte* name)
	{
		NativeHeap.Free(buffer->Name);
		buffer->Name = NativeHeap.New_String(NativeHeap.Get_String(name));
	}

	// Form1.TreeView_AfterEdit: a group's or a spawner's new name.
	internal unsafe static void RenameParticle(alPGParticle* particle, sbyte* name)
	{
		NativeHeap.Free(particle->Name);
		particle->Name = NativeHeap.New_String(NativeHeap.Get_String(name));
	}

	internal unsafe static void RenameSpawner(alPGParticleSpawner* spawner, sbyte* name)
	{
		NativeHeap.Free(spawner->Name);
		spawner->Name = NativeHeap.New_String(NativeHeap.Get_String(name));
	}

	// A new plug-in of the type from the engine's registry (Form1.Create_List_Of_Plugins lists one
	// of each).
	internal unsafe static alPGPPlugin* GetPluginByType(alPGPPlugin.Plugin type) => alPGPPlugin.Create((int)type);

	// Each slot's setter frees the plug-in it replaces (the wrappers keep none of them).
	internal unsafe static void AddSpawnerPlugin(alPGParticleSpawner* spawner, alPGPSpawnerPlugin* plugin)
	{
		alPGPPlugin.Destroy((alPGPPlugin*)spawner->Plugin);
		spawner->Plugin = plugin;
	}

	internal unsafe static void AddBufferPlugin(alPGParticleBuffer* buffer, alPGPBufferPlugin* plugin) => Replace(&buffer->BufferPlugin, (alPGPPlugin*)plugin);

	internal unsafe static void AddBufferVisualizer(alPGParticleBuffer* buffer, alPGPVisualizer* plugin) => Replace(&buffer->VisualizerPlugin, (alPGPPlugin*)plugin);

	internal unsafe static void AddBufferTransformer(alPGParticleBuffer* buffer, alPGPTransformer* plugin) => Replace(&buffer->TransformerPlugin, (alPGPPlugin*)plugin);

	internal unsafe static void AddBufferStomper(alPGParticleBuffer* buffer, alPGPStomper* plugin) => Replace(&buffer->StomperPlugin, (alPGPPlugin*)plugin);

	private unsafe static void Replace(alPGPPlugin** slot, alPGPPlugin* plugin)
	{
		if (*slot != plugin)
		{
			alPGPPlugin.Destroy(*slot);
		}
		*slot = plugin;
	}

	// PEBufferWrapperClass.AddModifier: the modifier runs after the buffer's others.
	internal unsafe static void AddBufferModifier(alPGParticleBuffer* buffer, alPGPModifier* modifier) => buffer->Modifiers.Add(modifier);

	// PEBufferWrapperClass.RemoveModifier: the modifier leaves the buffer and is freed.
	internal unsafe static void RemoveBufferModifier(alPGParticleBuffer* buffer, alPGPModifier* modifier)
	{
		if (buffer->Modifiers.Remove(modifier))
		{
			alPGPPlugin.Destroy((alPGPPlugin*)modifier);
		}
	}

	// PEUtilClass.UpdateHeatShader: the buffer's heat shader, kept with it and saved in the .alo.
	internal unsafe static void SetBufferHeatShader(alPGParticleBuffer* buffer, bool enable) => buffer->HeatShader = (byte)(enable ? 1 : 0);

	// PEBufferWrapperClass.SwapModifiers.
	internal unsafe static void SetBufferRange(alPGParticleBuffer* buffer, int index_1, int index_2) => buffer->Modifiers.Swap(index_1, index_2);
}
