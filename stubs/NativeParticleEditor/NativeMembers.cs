// Stand-in for the native code behind the particle editor (stubs/NativeParticleEditor): the fields and methods
// of native types that the decompiled Module1*.cs and the editor's wrappers touch (methods extern: nothing here
// runs them). Generated from the build's error list.
using System.Runtime.CompilerServices;

public unsafe partial struct alPGParticleBuffer
{
	[System.Runtime.InteropServices.FieldOffset(24)] public alPGPStomper* Stomper;
	[System.Runtime.InteropServices.FieldOffset(32)] public alPGPVisualizer* Visualizer;
}
public unsafe partial struct alPGPAttachedModelParameters
{
	public int attached;
	public BasicString animation_str;
	public alRenderable* model;
	public BasicString model_name;
	public int affected_by_fow;
}
public unsafe partial struct alPGPModel
{
	public alPGPAttachedModelParameters* attached_params;
}
public unsafe partial struct alPGPRenderable
{
	public byte velocity_aligned;
	public float start_delay;
	public float start_delay_variation;
	public int random_seed;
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
