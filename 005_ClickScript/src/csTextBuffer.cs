/// <summary>
/// Reads a seekable byte stream one character at a time, taking each byte as one char. It tracks a
/// 1-based line and a column that rounds tabs up to multiples of 4. CurrentChar holds the byte last
/// read, or -1 at the end, so Eof and GetChar describe the current character, NextChar advances,
/// and the stream position sits one byte past that character. GoToLineColumn and GetLineColumn
/// rescan from the start of the stream; GetLineColumn restores the read state afterwards.
/// </summary>
public class csTextBuffer
{
    public csTextBuffer(System.IO.Stream input_stream, string name)
    {
        Buffer = input_stream;
        BufferName = name;
        // Reads the first byte so it is the current character before any NextChar.
        CurrentChar = Buffer.ReadByte();
        TextLine = 1;
        TextColumn = 0;
    }
    public string Name {
        get
        {
            return BufferName;
        }
    }

    public bool Eof()
    {
        return CurrentChar == -1 ? true : false;
    }

    public char GetChar()
    {
        return Eof() ? '\0' : (char)CurrentChar;
    }

    /// <summary>
    /// At the end it keeps returning '\0' without reading; otherwise line and column advance for
    /// the newly read character.
    /// </summary>
    public char NextChar()
    {
        if (Eof())
            return '\0';

        CurrentChar = Buffer.ReadByte();
        if (Eof())
            return '\0';

        if (CurrentChar == '\n')
        {
            TextLine += 1;
            TextColumn = 1;
        }
        else if (CurrentChar == '\t')
            TextColumn = ((TextColumn / kTabSize) + 1) * kTabSize;
        else
            TextColumn += 1;

        return (char)CurrentChar;
    }

    /// <summary>
    /// Reads one byte ahead and seeks back, leaving position, CurrentChar, line and column
    /// unchanged.
    /// </summary>
    public char PeekNextChar()
    {
        int next_char = Buffer.ReadByte();

        if (next_char == -1)
            return '\0';

        Buffer.Seek(-1, System.IO.SeekOrigin.Current);

        return (char)next_char;
    }

    /// <summary>
    /// The stream position, one byte past the current character; setting it only seeks and does not
    /// refresh CurrentChar, line or column.
    /// </summary>
    public int CurrentOffset
    {
        get
        {
            return (int)Buffer.Position;
        }
        set
        {
            Buffer.Seek(value, System.IO.SeekOrigin.Begin);
        }
    }

    public int Line
    {
        get
        {
            return TextLine;
        }
    }

    public int Column
    {
        get
        {
            return TextColumn;
        }
    }

    public void GoToLineColumn(int nLine, int nColumn)
    {
        CurrentOffset = 0;
        CurrentChar = Buffer.ReadByte();
        TextLine = 1;
        TextColumn = 1;

        while (TextLine < nLine && !Eof() )
        {
            NextChar();
        }

        // If the target line was reached on its newline byte, steps past it before counting
        // columns.
        if (GetChar() == '\n')
            NextChar();

        while (TextColumn < nColumn && !Eof() )
        {
            NextChar();
        }
    }

    /// <summary>
    /// Saves the read state, rescans from the start until the stream position reaches nOffset,
    /// reports line and column there, then restores everything so reading can continue undisturbed.
    /// </summary>
    public void GetLineColumn(int nOffset, out int nLine, out int nColumn)
    {
        int nCurrentOffset = (int)Buffer.Position;
        int nCurrentLine = TextLine;
        int nCurrentColumn = TextColumn;
        int nCurrentChar = CurrentChar;

        GoToLineColumn(1, 1);
        while (Buffer.Position < nOffset && !Eof())
        {
            NextChar();
        }
        nLine = TextLine;
        nColumn = TextColumn;

        Buffer.Position = nCurrentOffset;
        TextLine = nCurrentLine;
        TextColumn = nCurrentColumn;
        CurrentChar = nCurrentChar;
    }

    public System.IO.Stream GetBuffer()
    {
        return Buffer;
    }

    const int kTabSize        = 4;
    System.IO.Stream Buffer;
    string BufferName         = "";
    int CurrentChar           = 0;
    int TextLine              = 0;
    int TextColumn            = 0;
}
