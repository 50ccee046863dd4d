// Stand-in for the native code behind the particle editor (stubs/NativeParticleEditor): the fields and methods
// of native types that the decompiled Module1*.cs and the editor's wrappers touch (methods extern: nothing here
// runs them). Generated from the build's error list.
using System.Runtime.CompilerServices;

public unsafe partial struct alPGParticleBuffer
{
	[System.Runtime.InteropServices.FieldOffset(24)] public alPGPStomper* Stomper;
	[System.Runtime.InteropServices.FieldOffset(32)] public alPGPVisualizer* Visualizer;
}
public unsafe partial struct alPGPRenderable
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern bool IsPublic();
}
public unsafe partial struct EnumParameterData
{
	public int Value;
}
public unsafe partial struct alPGPVisualizer
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern ParameterListClass* GetDefinition();
}
public unsafe partial struct alPGPStomper
{
	[MethodImpl(MethodImplOptions.Unmanaged)] public unsafe extern ParameterListClass* GetDefinition();
}
