// Stand-in for the native engine behind ZenvoTia (stubs/ZenvoTiaEngine): overloads for the calls that
// the decompiled Module1 code makes in another form than the functions are declared (a 32-bit int
// where the declaration takes a pointer); each hands the value on to the declared function.
internal partial class Module1
{
	internal unsafe static void _PG_free(int p0) => _PG_free((void*)p0);

	internal unsafe static void delete(int p0) => delete((void*)p0);

	internal unsafe static void FreeMemory(uint p0) => FreeMemory((void*)p0);

	internal unsafe static int HeapFree(void* p0, uint p1, uint p2) => HeapFree(p0, p1, (void*)p2);

	internal unsafe static int HeapReAlloc(void* p0, uint p1, uint p2, uint p3) => (int)HeapReAlloc(p0, p1, (void*)p2, p3);

	internal unsafe static std.NodeList._Node* AllocateNodeBlock(uint p0, int p1) => AllocateNodeBlock(p0, (void*)p1);
}
