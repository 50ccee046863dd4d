// Stand-in for the few engine and renderer functions that the particle editor runs at its start
// (stubs/NativeParticleEditor), done here for real: a file's short name (the recent-files menu), the
// plug-in category names (the parameter window's tabs), the renderer shell's handle and radius (the
// simulation window). The other functions Module1 names are declared extern in Module1.Natives.cs.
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
