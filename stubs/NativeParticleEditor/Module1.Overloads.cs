// Stand-in for the native code behind the particle editor's decompiled Module1 (stubs/NativeParticleEditor):
// overloads for the calls that Module1 makes in another form than the functions are declared (a 32-bit int
// where the declaration takes a pointer); each hands the value on to the declared function.
internal partial class Module1
{
	internal unsafe static void delete(int p0) => delete((void*)p0);
}
