/*
 * Names the three playback states of a cinematic shot; Play is zero, so it is the default value.
 */
namespace ZenvoTia.Graphics.Cinematic
{
    public enum CinematicShotState
    {
        Stop = 2,
        Pause = 1,
        Play = 0,
    }
}
