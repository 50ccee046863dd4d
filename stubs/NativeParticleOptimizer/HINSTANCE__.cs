// Declaration of the native Windows type that the decompiled start-up (008 Module1.WinMain) names:
// an opaque module handle. Nothing here reads it; Program.Main passes null.
public struct HINSTANCE__
{
}
