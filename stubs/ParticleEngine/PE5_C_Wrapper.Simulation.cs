// Stand-in for the renderer shell's simulation behind the particle editor's preview (007), as the
// simulation window and its loop drive it; the renderer itself is not part of this project. What the
// editor reads back is kept: the emitter the shell simulates (the simulation window reads its flags)
// and the time simulated since that simulation began. Nothing is drawn; the dynamic settings and the
// wind are accepted and dropped, like the other settings in PE5_C_Wrapper.cs.
using System.Drawing;

public static unsafe partial class PE5_C_Wrapper
{
    internal static alPGParticleEmitter* ShellEmitter;
    private static int ShellRuntime;

    // A new simulation of the emitter (null: an empty scene), from time 0.
    public static void SetShellEmitter(AlamoShellClass* shell, alPGParticleEmitter* emitter)
    {
        ShellEmitter = emitter;
        ShellRuntime = 0;
    }

    // Simulates the next milliseconds; returns the milliseconds simulated since the simulation began.
    public static int UpdateShell(AlamoShellClass* shell, int milliseconds)
    {
        return ShellRuntime += milliseconds;
    }

    public static void SetShellDynamicSettings(AlamoShellClass* shell, float energy, float size, float model_scale, float parameter1, float lod) { }
    public static void SetShellColors(AlamoShellClass* shell, Color brightness, Color team_color) { }
    public static void SetShellTargets(AlamoShellClass* shell, float attractor_x, float attractor_y, float attractor_z, float projectile_x, float projectile_y, float projectile_z, float radius) { }
    public static void SetShellWind(AlamoShellClass* shell, float x, float y, float z, float speed) { }
}
