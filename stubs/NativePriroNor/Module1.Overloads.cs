// Stand-in for the native code behind PriroNor's decompiled Module1 (stubs/NativePriroNor): overloads for
// the calls that Module1 makes in another form than the functions are declared (a 32-bit int where the
// declaration takes a pointer); each hands the value on to the declared function.
internal partial class Module1
{
	internal unsafe static void _PG_free(int p0) => _PG_free((void*)p0);

	internal unsafe static void cve(int p0) => cve((void*)p0);

	internal unsafe static void cve(uint p0) => cve((void*)p0);

	internal unsafe static void cvt(int p0, int p1, uint p2) => cvt((void*)p0, (void*)p1, p2);

	internal unsafe static void cvt(uint p0, uint p1, uint p2) => cvt((void*)p0, (void*)p1, p2);

	internal unsafe static int HeapFree(void* p0, uint p1, uint p2) => HeapFree(p0, p1, (void*)p2);

	internal unsafe static void* HeapReAlloc(void* p0, uint p1, uint p2, uint p3) => HeapReAlloc(p0, p1, (void*)p2, p3);
}
