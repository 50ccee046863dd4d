// Stand-in for the native code behind PriroNor's decompiled Module1 (stubs/NativePriroNor): the native
// functions and statics that Module1*.cs names and declares nowhere, declared extern as Module1 declares
// its own, since nothing here runs them. Generated from the build's error list.
using System.Runtime.CompilerServices;

internal partial class Module1
{
	internal static int are;
	internal static int aye;
	internal unsafe static NameTable_V2.NameTableManager* bfm;
	[MethodImpl(MethodImplOptions.Unmanaged)] internal static extern void bjk();
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern int _atexit_m(delegate*<void> p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bim(void* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bji(NameTable_V2.NameTableRef* p0, NameTable_V2.NameTableRef* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bmd(alTerrainTrackPreset.TerrainTexture* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bnd(LineSegmentClass* p0, Vector3SIMD* p1, Vector3SIMD* p2);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void boy(mn* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bpb(std.mo* p0, uint p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bpq(std.gb* p0, std.gb* p1, uint p2, uint p3);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.gs* bpw(std.gs* p0, std.gs* p1, uint p2, uint p3);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bqi(std.pq* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void brc(std.kd* p0, std.kd* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bsj(std.mg* p0, std.mg* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bvx(std.fr* p0, std.fr* p1, int p2, uint p3);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void bxr(std.ru* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.gs* cex(uint p0, void* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cey(alTerrainTrackPreset.TerrainTexture* p0, alTerrainTrackPreset.TerrainTexture* p1, std.oy* p2, std._Nonscalar_ptr_iterator_tag p3);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern tv* cfc(uint p0, void* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern alTerrainTrackPreset.TerrainTexture* cfe(uint p0, void* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cje(std.ru* p0, std.ds p1, std.ds p2, std.ds p3, std.forward_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cjr(std.dt* p0, uint p1, std.dt* p2, std.uj* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void ckn(PGProfileData* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void ckr(hw* p0, hw* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void clp(hu* p0, float* p1, int p2);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern float clq(hu* p0, float p1, float p2, float p3, float p4, float p5);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern float clr(hu* p0, float p1, float p2, float p3, float p4, float p5);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.gs* clx(std.dc p0, std.dc p1, std.gs* p2, std.nv* p3, std._Nonscalar_ptr_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern tv* clz(std.dh p0, std.dh p1, tv* p2, std.ow* p3, std._Nonscalar_ptr_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern alTerrainTrackPreset.TerrainTexture* cma(alTerrainTrackPreset.TerrainTexture* p0, alTerrainTrackPreset.TerrainTexture* p1, alTerrainTrackPreset.TerrainTexture* p2, std.oy* p3, std._Nonscalar_ptr_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.dt* cml(std.dt* p0, std.dt* p1, std.dt* p2, std.uj* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern alLODSettings.Model.StaticSetting.Setting* cmv(uint p0, int p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern tv* cnw(tv* p0, tv* p1, tv* p2, std.ow* p3, int p4, std._Nonscalar_ptr_iterator_tag p5);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void col(PGProfileData* p0, PGProfileData* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cpb(tv* p0, tv* p1, int p2, int p3);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cpc(tv* p0, tv* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cpd(tv* p0, tv* p1, int p2);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.uc* cpl(uint p0, int p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cpm(alTerrainTrackPreset.TerrainTexture* p0, alTerrainTrackPreset.TerrainTexture* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern void cpo(tv* p0, tv* p1, tv* p2);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern alLODSettings.Model.StaticSetting.Setting* cpy(std.ev p0, std.ev p1, alLODSettings.Model.StaticSetting.Setting* p2, std.abt* p3, std._Nonscalar_ptr_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern std.uc* cqh(std.ew p0, std.ew p1, std.uc* p2, std.pa* p3, std._Nonscalar_ptr_iterator_tag p4);
	[MethodImpl(MethodImplOptions.Unmanaged)] internal unsafe static extern bool cre(string p0, string p1, string p2, bool p3, ref string p4);
}
