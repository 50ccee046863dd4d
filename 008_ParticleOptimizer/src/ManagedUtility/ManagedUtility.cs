namespace ManagedUtility
{
    public class Str
    {
    }
}

namespace ManagedUtility
{
    public partial class Cmd
    {
        /// <summary>
        /// Returns true only if the file is writable afterwards, so a failed or skipped checkout
        /// shows up as false. Throws if the file does not exist.
        /// </summary>
        public static bool Check_Out(string file_name)
        {
            // Chech out the file via perforce
            Execute_Command(string.Format("p4 edit \"{0}\"", file_name), null);

            // Make sure we can actually write it now
            return (System.IO.File.GetAttributes(file_name) & System.IO.FileAttributes.ReadOnly) == 0;
        }
    }
}
