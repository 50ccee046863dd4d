internal partial class Module1
{
    // Runs a command line (p4 edit / p4 revert); true when it ran and succeeded.
    internal static bool ExecuteCommand(string command, System.Text.StringBuilder output)
    {
        return ManagedUtility.Cmd.Execute_Command(command, output);
    }
}
