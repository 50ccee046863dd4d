/*
 * Turns script text into tokens. The single csTokenizer reads a stream through a csTextBuffer and
 * skips blanks and comments. The class of the first character then picks a token object, which
 * reads the rest of the token. Next moves on and Get returns what Next last read. LookAhead reads
 * the following token on a second buffer over the same stream, then puts the stream position back.
 * Setup must run before Next, LookAhead or GetTextToEndOfLine, since the buffer is null until
 * then.
 */
using System.IO;
using ClickScript;

/// <summary>
/// Reads a symbol: + - * / ( ) = == != , . : ; > >= < <= [ ]
/// </summary>
public class csSymbolToken : csToken
{
    /// <summary>
    /// Records the position first, then takes the current character and advances; only =, !, &gt;
    /// and &lt; join a following '=', so "&lt;=" is one token while "+=" gives "+" and leaves '='
    /// for the next read.
    /// </summary>
    public override void Get(csTextBuffer text_buffer)
    {
        SourceBufferOffset = text_buffer.CurrentOffset;
        SourceLine = text_buffer.Line;
        SourceColumn = text_buffer.Column;
        TokenString = text_buffer.GetChar().ToString();
        char next = text_buffer.NextChar();
        if (next == '=' && (TokenString == "=" || TokenString == "!" || TokenString == ">" || TokenString == "<"))
        {
            TokenString += next;
            text_buffer.NextChar();
        }
        TokenLength = TokenString.Length;
        TokenCode = csTokenCodeEnum.Get_Token_Code(TokenString);
        // Get_Token_Code gives -1 for a string it does not know; the token then carries tcError
        // and is still returned.
        if (TokenCode == -1)
        {
            TokenCode = csTokenCodeEnum.tcError;
            csError.the.ReportParseError(string.Format("Unknown symbol \"{0}\"", TokenString), this);
        }
    }
}

/// <summary>
/// Splits the script text into tokens; every rule parses through this one instance. One token object
/// per kind is reused, so a token stays valid only until the next token of its kind is read.
/// </summary>
public class csTokenizer
{
    /// <summary>
    /// kObject, kPosition and kRect have no keyword and take -2, -3 and -4 instead of a tc code.
    /// </summary>
    public enum csTokensEnum
    {
        kIdentifier = csTokenCodeEnum.tcIdentifier, kSemicolon = csTokenCodeEnum.tcSemicolon, kBoolean = csTokenCodeEnum.tcBoolean,
        kChangeState = csTokenCodeEnum.tcChangeState, kCommentToken = csTokenCodeEnum.tcComment, kEnd = csTokenCodeEnum.tcEnd,
        kFloat = csTokenCodeEnum.tcFloat, kGlobal = csTokenCodeEnum.tcGlobal, kInKeyword = csTokenCodeEnum.tcIn,
        kInteger = csTokenCodeEnum.tcInteger, kParameter = csTokenCodeEnum.tcParameter, kString = csTokenCodeEnum.tcString,
        kBlankLineToken = csTokenCodeEnum.tcBlankLine,
        // types without a keyword
        kObject = -2, kPosition = -3, kRect = -4
    }

    static readonly csTokenizer instance = new csTokenizer();
    public static csTokenizer the { get { return instance; } }

    csTextBuffer Buffer;
    csToken Current;
    /// <summary>
    /// Read picks tokens by index, with 4 the end-of-file token and 5 the error token, and
    /// LookAhead builds its own array in the same order.
    /// </summary>
    readonly csToken[] Tokens = { new csWordToken(), new csNumberToken(), new csStringToken(), new csSymbolToken(), new csEOFToken(), new csErrorToken() };

    public bool Setup(string file)
    {
        Stream stream = csGlue.ReadFileIntoBuffer(file);
        if (stream == null)
            return false;
        Setup(file, stream);
        return true;
    }

    public void Setup(string name, Stream stream)
    {
        Buffer = new csTextBuffer(stream, name);
        // Until the first Next, Get returns the end-of-file token.
        Current = Tokens[4];
    }

    public string GetFileName()
    {
        return (Buffer == null) ? "" : Buffer.Name;
    }

    public csToken Get()
    {
        return Current;
    }

    public csToken Next()
    {
        Current = Read(Buffer, Tokens);
        return Current;
    }

    /// <summary>
    /// The token after the current one, read into tokens of its own; the current one stays.
    /// </summary>
    public csToken LookAhead()
    {
        Stream stream = Buffer.GetBuffer();
        long position = stream.Position;
        if (Buffer.Eof())
            return Tokens[4];
        // The second buffer starts one byte before the saved position, and the position is
        // restored afterwards, so the tokenizer's own buffer carries on where it was and Current
        // is unchanged.
        stream.Position = position - 1;
        csToken token = Read(new csTextBuffer(stream, Buffer.Name), new csToken[] { new csWordToken(), new csNumberToken(), new csStringToken(), new csSymbolToken(), new csEOFToken(), new csErrorToken() });
        stream.Position = position;
        return token;
    }

    /// <summary>
    /// The rest of the current line, consumed.
    /// </summary>
    public string GetTextToEndOfLine()
    {
        string text = "";
        // Starts at the current character and stops at '\n', which stays current, or at the end;
        // each '\r' is dropped, so a line ending in "\r\n" gives the same text as one ending in
        // "\n".
        for (char c = Buffer.GetChar(); !Buffer.Eof() && c != '\n'; c = Buffer.NextChar())
        {
            if (c != '\r')
                text += c;
        }
        return text;
    }

    public void ReportError(string error)
    {
        // Current is null only before Setup; the error token then gives the report its position.
        csError.the.ReportParseError(error, Current ?? Tokens[5]);
    }

    static csToken Read(csTextBuffer buffer, csToken[] tokens)
    {
        char c = buffer.GetChar();
        // A comment character skips up to the '\n'; the loop then classifies that '\n' through the
        // character map like any other character.
        while (!buffer.Eof() && (csToken.CharacterCodeMap[c] == csToken.csCC.WhiteSpace || csToken.CharacterCodeMap[c] == csToken.csCC.Comment))
        {
            if (csToken.CharacterCodeMap[c] == csToken.csCC.Comment)
            {
                while (!buffer.Eof() && c != '\n')
                    c = buffer.NextChar();
            }
            else
            {
                c = buffer.NextChar();
            }
        }

        csToken token;
        if (buffer.Eof())
            token = tokens[4];
        else
        {
            switch (csToken.CharacterCodeMap[c])
            {
                case csToken.csCC.Letter: token = tokens[0]; break;
                case csToken.csCC.Digit: token = tokens[1]; break;
                case csToken.csCC.Quote: token = tokens[2]; break;
                case csToken.csCC.Symbol: token = tokens[3]; break;
                default: token = tokens[5]; break;
            }
        }
        token.Get(buffer);
        if (token == tokens[5])
        {
            // After the error token's Get, the buffer moves one more character on, and the message
            // names the character c that began the token.
            buffer.NextChar();
            csError.the.ReportParseError(string.Format("Unexpected character \"{0}\"", c), token);
        }
        return token;
    }
}
