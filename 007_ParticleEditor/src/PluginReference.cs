/*
 * Holds a native plugin pointer inside a managed object.
 */
using Microsoft.VisualC;

using System.Windows.Forms;

public class PluginReference
{
	public unsafe alPGPPlugin* Plugin;

	public unsafe PluginReference( alPGPPlugin* plugin)
	{
		Plugin = plugin;

	}
}
