using System;
using System.Diagnostics;
using System.Text;

namespace ManagedUtility
{
    public partial class Cmd
    {
        /// <summary>
        /// Runs a command line (the program, then its arguments) and waits for it to end. What it
        /// prints is added to output when one is given. Returns true when it ran and exited with 0.
        /// </summary>
        public static bool Execute_Command(string command, StringBuilder output)
        {
            string[] parts = command.Split(new char[] { ' ' }, 2);
            ProcessStartInfo info = new ProcessStartInfo(parts[0], parts.Length > 1 ? parts[1] : "");
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            try
            {
                using (Process process = Process.Start(info))
                {
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    if (output != null)
                    {
                        output.Append(text);
                    }
                    return process.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                // The program could not be started, e.g. it is not on PATH.
                return false;
            }
        }
    }
}
