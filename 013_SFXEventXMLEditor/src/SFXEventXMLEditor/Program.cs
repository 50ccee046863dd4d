using System;
using System.Windows.Forms;
namespace SFXEventXMLEditor

{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main editor window closes.
            Application.Run(new SFXEventXMLEditor());

        }
    }
}
