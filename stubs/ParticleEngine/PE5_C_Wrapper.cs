// Stand-in for the renderer ("AlamoShell") behind the particle editor's preview (007), reached through
// PE5_C_Wrapper: the renderer itself is not part of this project. Every call the editor makes runs and
// does nothing: the preview paints nothing, display and shell settings are accepted and dropped, and the
// counters of what was rendered (groups, particles, emitters) are 0, since nothing is rendered. Only the
// string helpers do their work: a native copy of a string (freed with FreeObject) and a path made
// relative to the current folder.
using System;

public static unsafe partial class PE5_C_Wrapper
{
    public static void SetShellAnimated(AlamoShellClass* p0, bool p1) { }
    public static void SetShellTrail(AlamoShellClass* p0, bool p1) { }
    // The path relative to the current folder when the file lies under it; otherwise the path as given.
    public static string get_relative_path_from_full_path(string p0, bool p1)
    {
        string folder = System.IO.Directory.GetCurrentDirectory() + System.IO.Path.DirectorySeparatorChar;
        return p0.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? p0.Substring(folder.Length) : p0;
    }
    // A native copy of the text; the caller frees it with FreeObject.
    public static sbyte* ConvertStringToSbyte(string p0) { return NativeHeap.New_String(p0); }
    public static void SetShellKey(AlamoShellClass* p0, sbyte* p1) { }
    public static void FreeObject(sbyte* p0) { NativeHeap.Free(p0); }
    public static void SetShellDepthWrite(AlamoShellClass* p0, bool p1) { }
    public static void SetShellAlphaTest(AlamoShellClass* p0, bool p1) { }
    public static void SetShellHidden(AlamoShellClass* p0, bool p1) { }
    public static void SetShellFrozen(AlamoShellClass* p0, bool p1) { }
    public static void SetShellDirty(AlamoShellClass* p0, bool p1) { }
    public static void SetShellTransparent(AlamoShellClass* p0, bool p1) { }
    public static void SetShellWireframe(AlamoShellClass* p0, bool p1) { }
    public static void SetShellDoubleSided(AlamoShellClass* p0, bool p1) { }
    public static void SetShellLit(AlamoShellClass* p0, bool p1) { }
    public static void SetShellRenderer(AlamoShellClass* p0, alRendererTypeEnum p1) { }
    public static void SetShellMaterial(AlamoShellClass* p0, sbyte* p1) { }
    public static void SortShell(AlamoShellClass* p0) { }
    public static void ValidateShell(AlamoShellClass* p0) { }
    public static void ResetShellTransform(AlamoShellClass* p0) { }
    public static bool PE5_PG_Renderable_Is_Particle_Group(void* p0) { return false; }
    public static int AddEmitterRenderable(alPGParticleEmitter* p0, alRenderable* p1) { return 0; }
    public static int RemoveShellAt(AlamoShellClass* p0, int p1) { return 0; }
    public static int AddGroupBuffer(alPGParticleGroup* p0, alPGParticleBuffer* p1) { return 0; }
    public static int FindShellEntry(AlamoShellClass* p0, int p1, int p2) { return 0; }
    public static int PE5_Get_Public_Buffer_Particle_Count(alPGParticleBuffer* p0) { return 0; }
    public static int GetShellIndex(AlamoShellClass* p0) { return 0; }
    public static int GetShellCount(AlamoShellClass* p0) { return 0; }
    public static void ResetShellOrigin(AlamoShellClass* p0) { }
    public static void ResetShell(AlamoShellClass* p0) { }
    public static void SetShellVisible(AlamoShellClass* p0, bool p1) { }
    public static void SetShellLocked(AlamoShellClass* p0, bool p1) { }
    public static void SetShellLayer(AlamoShellClass* p0, int p1) { }
    public static void SetShellSelected(AlamoShellClass* p0, bool p1) { }
    public static void SetShellPriority(AlamoShellClass* p0, int p1) { }
    public static void SetShellCulling(AlamoShellClass* p0, bool p1) { }
    public static void SetShellStyle(AlamoShellClass* p0, int p1) { }
    public static void SetShellShadowed(AlamoShellClass* p0, bool p1) { }
    public static void SetShellGroup(AlamoShellClass* p0, int p1) { }
    public static void SetShellScale(AlamoShellClass* p0, float p1) { }
    public static void SetShellSpeed(AlamoShellClass* p0, float p1) { }
    public static void SetShellMode(AlamoShellClass* p0, int p1) { }
    public static void SetShellIndex(AlamoShellClass* p0, int p1) { }
    public static void SetShellBlend(AlamoShellClass* p0, float p1) { }
    public static void SetShellAutoScale(AlamoShellClass* p0, bool p1) { }
    public static void SetShellMargin(AlamoShellClass* p0, int p1, int p2) { }
    public static void SetShellPadding(AlamoShellClass* p0, int p1, int p2) { }
    public static void SetShellBounds(AlamoShellClass* p0, int p1, int p2, bool p3) { }
    public static void SetShellSize(AlamoShellClass* p0, int p1, int p2) { }
    public static void SetShellRange(AlamoShellClass* p0, int p1, int p2, bool p3) { }
    public static void SetShellLoopCount(AlamoShellClass* p0, int p1) { }
    public static void StopShell(AlamoShellClass* p0) { }
    public static void RefreshShell(AlamoShellClass* p0) { }
    public static void StartShell(AlamoShellClass* p0) { }
    public static void SetShellLifetime(AlamoShellClass* p0, float p1) { }
}
