// Stand-in for the particle engine's keyed float parameter (timeValueClass): a float that changes
// over a particle's life, held as keys of time and value. Laid out as the decompiled engine reads
// it (007_ParticleEditor/src/Module1.ParticleFile.cs, GetJvKeyStride): the keys from a pointer at byte 28,
// each key its time and then its value; at byte 36 the floats in a key's value, so that a key takes
// that count times 8 bytes; at byte 40 the number of keys. Which parameters are keyed, and how the
// keys are written in the emitter file, is in PluginParameters.cs.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = ParameterClass.Size)]
public unsafe partial struct timeValueClass
{
	[FieldOffset(28)] public float* Keys;
	[FieldOffset(36)] public int ValueCount;
	[FieldOffset(40)] public int Count;

	// The keys as time, value, time, value, ...
	public static void Set_Keys(timeValueClass* parameter, float[] keys)
	{
		NativeHeap.Free(parameter->Keys);
		parameter->ValueCount = 1;
		parameter->Count = keys.Length / 2;
		parameter->Keys = (float*)NativeHeap.Alloc(sizeof(float) * keys.Length + 1);
		Marshal.Copy(keys, 0, (IntPtr)parameter->Keys, parameter->Count * 2);
	}
}
