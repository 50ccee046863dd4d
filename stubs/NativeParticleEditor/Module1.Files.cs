// Stand-in for the engine's file-name helper that the particle editor's Module1 names (stubs/NativeParticleEditor):
// the short name of a file, as the recent-files menu shows it.
using System.IO;

internal partial class Module1
{
	// The file's name without its folder; without its extension too when strip_extension is set.
	internal static string hub(string path, bool strip_extension)
	{
		return strip_extension ? Path.GetFileNameWithoutExtension(path) : Path.GetFileName(path);
	}
}
