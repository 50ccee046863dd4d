/*
 * Starts the application and supplies static helpers for strings, files and text search. WinMain
 * builds an ApplicationCore and initializes it. If that succeeds, it runs MainForm with the core
 * as its UI manager. The remaining methods are independent and share no state, apart from
 * FindInFile calling IsWordCharacter. They cover native ANSI strings, p4 edit and revert of a
 * file, a read-only check, a recursive file search, a line-by-line text search and file-name
 * extraction.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ParticleOptimizer;

internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* NativeAlloc(uint p0);

    [STAThread]
    internal unsafe static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow)
    {
        try
        {
            ApplicationCore applicationCore = new ApplicationCore();
            if (!applicationCore.Initialize())
            {
                return -1;
            }
            // Pending window messages are processed once before the main form's message loop
            // begins.
            Application.DoEvents();
            Application.Run(new MainForm((IParticleOptimizerUIManager)applicationCore));
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format("Exception: {0}", ex.ToString()));
        }
        return 0;
    }

    /// <summary>
    /// Allocates Length + 1 bytes and copies each char narrowed to its low 8 bits, then adds a
    /// terminating zero. For example, "ab" gives three bytes: 'a', 'b', 0. The caller owns the
    /// returned block.
    /// </summary>
    internal unsafe static sbyte* StringToAnsi(string str)
    {
        sbyte* ptr = (sbyte*)NativeAlloc((uint)(str.Length + 1));
        int index = 0;
        if (0 < str.Length)
        {
            do
            {
                ptr[index] = (sbyte)str[index];
                index++;
            } while (index < str.Length);
        }
        ptr[str.Length] = 0;
        return ptr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckOutFile(string file_name)
    {
        // The name is wrapped in double quotes on the command line, so a name holding a quote
        // could end the argument early; such names return false without running anything.
        if (file_name != null && file_name.IndexOf('"') >= 0)
        {
            return false;
        }
        return ExecuteCommand(string.Format("p4 edit \"{0}\"", file_name), null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RevertFile(string file_name)
    {
        // Same quote check as CheckOutFile, for the same reason.
        if (file_name != null && file_name.IndexOf('"') >= 0)
        {
            return false;
        }
        return ExecuteCommand(string.Format("p4 revert \"{0}\"", file_name), null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFileReadOnly(string file_name)
    {
        // A missing file reports false rather than throwing.
        if (File.Exists(file_name))
        {
            return (File.GetAttributes(file_name) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }
        return false;
    }

    /// <summary>
    /// Walks depth-first, adding a directory's matching files before descending into its
    /// subdirectories; extension is passed straight through as the search pattern. Each call has
    /// its own try, so a failure in one directory skips only that subtree and its siblings are
    /// still searched.
    /// </summary>
    internal static void RecursiveFileSearch(string start_directory, string extension, StringCollection file_list)
    {
        try
        {
            string[] files = Directory.GetFiles(start_directory, extension);
            if (files.Length > 0)
            {
                foreach (string value in files)
                {
                    file_list.Add(value);
                }
            }
            string[] directories = Directory.GetDirectories(start_directory);
            if (directories.Length > 0)
            {
                foreach (string start_directory2 in directories)
                {
                    RecursiveFileSearch(start_directory2, extension, file_list);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format("Recursive File Search *.{0} failed: {1}", extension, ex.ToString()), "Error");
        }
    }

    /// <summary>
    /// Appends one FindInFileEntry per matching line, holding the original line text and a 1-based
    /// line number. A line matching several times is added once.
    /// </summary>
    internal static void FindInFile(string filename, string find_text, [MarshalAs(UnmanagedType.U1)] bool match_case, [MarshalAs(UnmanagedType.U1)] bool match_whole_word, [MarshalAs(UnmanagedType.U1)] bool match_word_start, [MarshalAs(UnmanagedType.U1)] bool match_regular_expression, ArrayList result_list)
    {
        FileStream fileStream = null;
        StreamReader streamReader = null;
        try
        {
            fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            streamReader = new StreamReader(filename);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString(), "Error...");
            return;
        }
        int line_number = 0;
        Regex regex = null;
        // Without match case, both pattern and each line are lowercased; a regular expression
        // keeps its pattern as written and ignores case instead.
        string pattern = (!match_case) ? find_text.ToLower() : find_text;
        if (match_regular_expression)
        {
            try
            {
                // The regex is built once before reading. An invalid pattern closes both streams,
                // shows the error and returns with nothing added.
                regex = new Regex(find_text, match_case ? RegexOptions.None : RegexOptions.IgnoreCase);
            }
            catch (ArgumentException ex)
            {
                streamReader.Close();
                fileStream.Close();
                MessageBox.Show(ex.ToString(), "Error...");
                return;
            }
        }
        for (string line = streamReader.ReadLine(); line != null; line = streamReader.ReadLine())
        {
            line_number++;
            string compare_line = (!match_case) ? line.ToLower() : line;
            if (match_regular_expression)
            {
                if (regex.IsMatch(compare_line))
                {
                    result_list.Add(new ShellUtil.FindInFileEntry(filename, line, line_number));
                }
                continue;
            }
            // Example with whole word on: pattern "cat", line "concat cat". The first hit at 3
            // follows 'n', a word character, so the search resumes from 4. It finds 7, which
            // follows a space and ends the line, so the line is recorded.
            int index = compare_line.IndexOf(pattern);
            // A match at index 0 has no preceding character, so the word-start test is skipped
            // there.
            // A match ending exactly at the line end counts as a whole word, since no following
            // character exists.
            while (index != -1 && ((index != 0 && (match_whole_word || match_word_start) && IsWordCharacter(compare_line[index - 1])) || (match_whole_word && index + pattern.Length < compare_line.Length && IsWordCharacter(compare_line[index + pattern.Length]))))
            {
                index = (index < compare_line.Length) ? compare_line.IndexOf(pattern, index + 1) : -1;
            }
            if (index == -1)
            {
                continue;
            }
            result_list.Add(new ShellUtil.FindInFileEntry(filename, line, line_number));
        }
        streamReader.Close();
        fileStream.Close();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsWordCharacter([MarshalAs(UnmanagedType.U2)] char c)
    {
        if (c == '_')
        {
            return true;
        }
        // The unsigned cast makes chars below 'A' wrap to large values, so one comparison tests
        // the range 'A'..'Z'. Only ASCII letters and digits count.
        if ((ushort)(c - 65) <= 25)
        {
            return true;
        }
        if ((ushort)(c - 97) <= 25)
        {
            return true;
        }
        return (ushort)(c - 48) <= 9;
    }

    internal static string GetFileName(string file_name, [MarshalAs(UnmanagedType.U1)] bool strip_extension)
    {
        // Scans backward for the last '/' or '\\' and keeps what follows. For example,
        // "C:\\dir\\a.txt" gives "a.txt". Position 0 is never tested, so a leading separator is
        // kept.
        int index = file_name.Length - 1;
        string name = file_name;
        while (index > 0)
        {
            if (file_name[index] == '/' || file_name[index] == '\\')
            {
                name = file_name.Remove(0, index + 1);
                break;
            }
            index--;
        }
        if (strip_extension)
        {
            // Removes from the last '.' onward, so "a.tar.gz" becomes "a.tar". A dot only at
            // position 0, as in ".cfg", is left in place.
            int dot_index = name.Length - 1;
            while (dot_index > 0)
            {
                if (name[dot_index] == '.')
                {
                    name = name.Remove(dot_index, name.Length - dot_index);
                    break;
                }
                dot_index--;
            }
        }
        return name;
    }
}
