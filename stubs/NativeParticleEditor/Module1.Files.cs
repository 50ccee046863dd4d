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

// Stand-in for the engine's plug-in category names: a category's name, also its label, as a native
// string made once per category.
internal partial class Module1
{
	private static readonly System.Collections.Generic.Dictionary<alPGPPlugin.Category, System.IntPtr> CategoryNames = new System.Collections.Generic.Dictionary<alPGPPlugin.Category, System.IntPtr>();

	internal unsafe static sbyte* GetCategoryName(alPGPPlugin.Category category)
	{
		if (!CategoryNames.TryGetValue(category, out System.IntPtr name))
		{
			name = (System.IntPtr)NativeHeap.New_String(category.ToString());
			CategoryNames[category] = name;
		}
		return (sbyte*)name;
	}

	internal unsafe static sbyte* GetCategoryLabel(alPGPPlugin.Category category) => GetCategoryName(category);
}

// Stand-in for the renderer's shell as Module1 reaches it: one shell, handle 1, whose preview holds
// nothing, so its bounding radius is 0.
internal partial class Module1
{
	internal static int CreateShell() => 1;

	internal static float GetShellRadius(int shell) => 0.0f;
}
