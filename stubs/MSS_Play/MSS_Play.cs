// Stand-in for MSS_Play.exe, the sound player (a sound-system host these machines lack) that the SFX
// editor's preview starts as `.\MSS_Play.exe "<file>"`. It checks the file and prints what it would
// play; with MSS_PLAY_LOG set, it also appends that line to the file it names. Exits 1 when the file is missing.
using System;
using System.IO;

static class MSS_Play
{
    static int Main(string[] args)
    {
        string file = args.Length > 0 ? args[0] : "";
        if (!File.Exists(file)) { Console.Error.WriteLine("MSS_Play: no such file: " + file); return 1; }
        string line = "MSS_Play: playing " + Path.GetFullPath(file) + " (" + new FileInfo(file).Length + " bytes)";
        Console.WriteLine(line);
        string log = Environment.GetEnvironmentVariable("MSS_PLAY_LOG");
        if (!string.IsNullOrEmpty(log)) File.AppendAllText(log, line + Environment.NewLine);
        return 0;
    }
}
