/*
 * Small helpers that read a whole file into a memory stream, print to the console, and measure or
 * write null-terminated ASCII strings padded to whole 4-byte words.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

public class csGlue
{
    /// <summary>
    /// Returns null after showing a message box if the file cannot be opened; otherwise the
    /// contents are copied into memory and the file is closed.
    /// </summary>
    public static Stream ReadFileIntoBuffer(string filename)
    {
        FileStream file;
        try
        {
            file = new FileStream(filename, FileMode.Open, FileAccess.Read);
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format("Couldn't open file, possibly read only? Exception: {0}", ex.ToString()));
            return null;
        }
        byte[] data = new byte[file.Length];
        file.Read(data, 0, (int)file.Length);
        MemoryStream memory = new MemoryStream(data);
        file.Close();
        file.Dispose();
        return memory;
    }

    public static void PrintMessage(string message)
    {
        Console.WriteLine(message);
    }

    /// <summary>
    /// Counts the 4-byte words needed for the text plus a terminator: "abc" needs 4 bytes, which is
    /// 1 word; "abcd" needs 5 bytes, padded to 8, which is 2 words.
    /// </summary>
    public static int CalculatePaddedStringLength(string text)
    {
        int length = text.Length + 1;
        int padding = length % 4;
        if (padding > 0)
        {
            padding = 4 - padding;
        }
        int word_count = (length + padding) / 4;
        return word_count;
    }

    public static void WriteStringIntoBuffer(BinaryWriter stream, string text, bool write_instruction_length)
    {
        ASCIIEncoding encoding = new ASCIIEncoding();
        byte[] bytes = encoding.GetBytes(text);
        uint length = (uint)(text.Length + 1);
        uint padding = length % 4;
        if (padding > 0)
        {
            padding = 4 - padding;
        }
        uint word_count = (length + padding) / 4;
        if (write_instruction_length)
        {
            stream.Write(word_count);
        }
        stream.Write(bytes);
        byte zero = 0;
        // Writes padding+1 zero bytes, the terminator plus the padding, so "abcd" takes 4 text
        // bytes and 4 zeros, which matches word_count.
        for (uint i = 0; i < padding + 1; i++)
        {
            stream.Write(zero);
        }
    }
}
