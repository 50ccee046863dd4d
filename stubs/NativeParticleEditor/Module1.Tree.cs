// Stand-in for the particle engine's functions behind the particle editor's tree menus and its public
// buffer library (stubs/NativeParticleEditor), done on the engine stand-in's objects (stubs/ParticleEngine):
// a group's "always awake" flag (force_offscreen, bit 4 of the group's flags, which the emitter file
// keeps), its modifier list, a public emitter made from a copy of a buffer, and a file's Perforce action.
using System.IO;
using System.Runtime.InteropServices;

public unsafe partial struct alPGPRenderable
{
	// Simulated even off screen: bit 4 of the flags of the group this renderable is.
	public int force_offscreen
	{
		get
		{
			fixed (alPGPRenderable* renderable = &this)
			{
				return (((alPGParticleGroup*)renderable)->Flags & 16) != 0 ? 1 : 0;
			}
		}
		set
		{
			fixed (alPGPRenderable* renderable = &this)
			{
				alPGParticleGroup* group = (alPGParticleGroup*)renderable;
				group->Flags = (byte)(value != 0 ? group->Flags | 16 : group->Flags & ~16);
			}
		}
	}
}

public unsafe partial struct alPGParticleGroup
{
	[FieldOffset(856)] public NativeList Modifiers;
}

internal partial class Module1
{
	// PERenderableWrapperClass.AddModifier: the modifier runs after the group's others.
	internal unsafe static void AddRenderableModifier(alPGPRenderable* renderable, alPGPRenderableModifier* modifier) => ((alPGParticleGroup*)renderable)->Modifiers.Add(modifier);

	// PERenderableWrapperClass.RemoveModifier: the modifier leaves the group and is freed.
	internal unsafe static void RemoveRenderableModifier(alPGPRenderable* renderable, alPGPRenderableModifier* modifier)
	{
		if (((alPGParticleGroup*)renderable)->Modifiers.Remove(modifier))
		{
			alPGPPlugin.Destroy((alPGPPlugin*)modifier);
		}
	}

	// Form1.Make_Public_Copy: a new public emitter (the caller holds its one reference) with one public
	// group named after the buffer, holding a copy of the buffer made through the emitter file's form of
	// it; null when that can't be written or read.
	internal unsafe static alPGParticleEmitter* MakePublicBufferEmitter(alPGParticleBuffer* buffer)
	{
		alPGParticleEmitter* emitter = alPGParticleEmitter.Create();
		emitter->Flags = 128;
		alPGParticleGroup* group = alPGParticleGroup.Create(NativeHeap.Get_String(buffer->Name));
		group->Flags = 8;
		group->Buffers.Add(buffer);
		alPGParticleEmitter.Add_Particle(emitter, &group->Particle);
		string file = Path.GetTempFileName();
		bool saved = alPGParticleEmitter.Save(emitter, file);
		group->Buffers.Remove(buffer);
		RefCountClass.Release_Ref(&emitter->RefCountClass);
		alPGParticleEmitter* copy = saved ? alPGParticleEmitter.Load(file) : null;
		File.Delete(file);
		return copy;
	}

	// The action the file is open for in Perforce (the "action" field of p4 fstat); P4AT_INVALID when it
	// is open for none or p4 can't tell.
	internal static ShellUtil.P4ActionType GetFileActionType(string file_name)
	{
		string output = null;
		if (!RunProcessCommandWithOutput("p4", string.Format("fstat -T action \"{0}\" ", EscapeArgument(file_name)), null, false, ref output))
		{
			return ShellUtil.P4ActionType.P4AT_INVALID;
		}
		foreach (string line in output.Split('\n'))
		{
			string[] tokens = line.Trim().Split(' ');
			if (tokens.Length == 3 && tokens[1] == "action")
			{
				switch (tokens[2])
				{
				case "add": return ShellUtil.P4ActionType.P4AT_ADD;
				case "edit": return ShellUtil.P4ActionType.P4AT_EDIT;
				case "delete": return ShellUtil.P4ActionType.P4AT_DELETE;
				case "branch": return ShellUtil.P4ActionType.P4AT_BRANCH;
				case "move/add": return ShellUtil.P4ActionType.P4AT_MOVEADD;
				case "move/delete": return ShellUtil.P4ActionType.P4AT_MOVEDELETE;
				case "integrate": return ShellUtil.P4ActionType.P4AT_INTEGRATE;
				case "import": return ShellUtil.P4ActionType.P4AT_IMPORT;
				case "purge": return ShellUtil.P4ActionType.P4AT_PURGE;
				}
			}
		}
		return ShellUtil.P4ActionType.P4AT_INVALID;
	}
}
