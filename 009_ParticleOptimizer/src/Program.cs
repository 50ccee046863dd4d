internal static class Program
{
    [System.STAThread]
    private static unsafe int Main()
    {
        return Module1.WinMain(null, null, null, 1);
    }
}
