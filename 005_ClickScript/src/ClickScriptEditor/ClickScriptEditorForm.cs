using System.Windows.Forms;

using IPCChannelTypeClass = ZenvoTia.IPC.IPCChannelTypeClass;

namespace ClickScriptEditor
{
    /// <summary>
    /// The editor's main window: the members Main and the engine messages call. The window itself
    /// (script tabs, palette, menus) is the next issue's work.
    /// </summary>
    public class ClickScriptEditorForm : Form
    {
        IPCChannelTypeClass ToServerChannel;
        IPCChannelTypeClass FromServerChannel;
        StartupOptions Options;

        public ClickScriptEditorForm(IPCChannelTypeClass to_server, IPCChannelTypeClass from_server, StartupOptions options)
        {
            ToServerChannel = to_server;
            FromServerChannel = from_server;
            Options = options;
            Text = "ClickScript Editor";
        }

        /// <summary>
        /// SaveScriptData from the engine: saving the open scripts comes with the window ([clickscript-editor]).
        /// </summary>
        public void SaveFile(string filename)
        {
        }

        /// <summary>
        /// LoadScriptData from the engine: loading a script into a tab comes with the window ([clickscript-editor]).
        /// </summary>
        public void LoadFile(string filename)
        {
        }
    }
}
