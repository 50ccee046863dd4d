/*
 * Defines the token base used by the tokenizer and a reader for string constants. Each token reads
 * itself from a csTextBuffer in Get: it records its start offset, line and column, then sets
 * TokenCode, TokenString and TokenLength. On a lexical problem it reports through
 * csTokenizer.the.ReportError and sets TokenCode to tcError instead. CharacterCodeMap sorts
 * character codes 0 to 255 into csCC classes, and csEditableValue.CheckForErrors also uses it to
 * validate names.
 */
using System;
using System.Windows.Forms;

public abstract partial class csToken
{
    /// <summary>
    /// Limit on characters read into one token; csStringToken stops with an error once 64 decoded
    /// characters are counted.
    /// </summary>
    protected const int kMaxTokenLength  = 64;

    /// <summary>
    /// Set by each Get; tcError marks a failed read.
    /// </summary>
    protected int    TokenCode;
    protected int    TokenLength;
    protected string TokenString;
    protected int    SourceBufferOffset;
    protected int    SourceLine;
    protected int    SourceColumn;

    /// <summary>
    /// Character classes looked up per character code in CharacterCodeMap.
    /// </summary>
    public enum csCC : byte
    {
        Letter = 0,
        Digit,
        Quote,
        Comment,
        Symbol,
        WhiteSpace,
        Error
    }
    
    public int Code
    {
        get
        {
            return TokenCode;
        }
    }
    
    public int Length
    {
        get
        {
            return TokenLength;
        }
    }

    public int BufferOffset
    {
        get
        {
            return SourceBufferOffset;
        }
    }

    public int Line
    {
        get
        {
            return SourceLine;
        }
    }

    public int Column
    {
        get
        {
            return SourceColumn;
        }
    }

    public abstract void Get (csTextBuffer text_buffer);

    public string GetString()
    {
        return TokenString;
    }

    public virtual int GetInteger()
    {
        // Base result for tokens that carry no number.
        return 0;
    }

    public virtual float GetFloat()
    {
        return 0;
    }

    protected csToken()
    {
    }

    
    /// <summary>
    /// Indexed directly by character code, so callers holding a char above 255 must range-check
    /// first, as CheckForErrors does; chars from csTextBuffer come from single bytes and fit.
    /// </summary>
    public static csCC[] CharacterCodeMap = new csCC[256]
    {
        csCC.WhiteSpace, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.WhiteSpace, csCC.WhiteSpace, csCC.Error, csCC.Error, csCC.WhiteSpace, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,

        csCC.WhiteSpace, csCC.Symbol, csCC.Quote, csCC.Comment, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol,
        csCC.Digit, csCC.Digit, csCC.Digit, csCC.Digit, csCC.Digit, csCC.Digit, csCC.Digit, csCC.Digit,
        csCC.Digit, csCC.Digit, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Symbol, csCC.Error,

        csCC.Error, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Symbol, csCC.Error, csCC.Symbol, csCC.Error, csCC.Letter,

        csCC.Error, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter, csCC.Letter,
        csCC.Letter, csCC.Letter, csCC.Letter, csCC.Symbol, csCC.Error, csCC.Symbol, csCC.Error, csCC.Error,

        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,

        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,

        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,

        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error,
        csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error, csCC.Error
    };
};

public class csStringToken : csToken
{
    /// <summary>
    /// Expects the buffer's current character to be the opening quote. The first NextChar moves
    /// past it, and reading continues until a character classed as Quote.
    /// </summary>
    public override void Get(csTextBuffer text_buffer)
    {
        // Captured before the first read, so line and column are those of the opening quote; the
        // offset is the stream position just past it, since the buffer has already read its
        // current byte.
        SourceBufferOffset = text_buffer.CurrentOffset;
        SourceLine = text_buffer.Line;
        SourceColumn = text_buffer.Column;
        char c = text_buffer.NextChar();
        int   i = 0;

        TokenString = "";

        while (CharacterCodeMap[c] != csCC.Quote)
        {
            // A backslash and the next character form one escape; only \\, \n, \r, \t, \" and \0
            // are accepted, and any other reports an error.
            if (c == '\\')
            {
                c = text_buffer.NextChar();
                // NextChar returns '\0' at end of input, so Eof is checked before the escape is
                // decoded.
                if (text_buffer.Eof())
                {
                    csTokenizer.the.ReportError("String constant went past the end of the file, ended in right after an escape sequence character");
                    TokenCode = csTokenCodeEnum.tcError;
                    return;
                }

                switch (c)
                {
                    case '\\':
                        TokenString += '\\';
                        break;
                    case 'n':
                        TokenString += '\n';
                        break;
                    case 'r':
                        TokenString += '\r';
                        break;
                    case 't':
                        TokenString += '\t';
                        break;
                    case '"':
                        TokenString += '\"';
                        break;
                    case '0':
                        TokenString += '\0';
                        break;
                    default:
                        csTokenizer.the.ReportError("Unknown escape character in string constant");
                        TokenCode = csTokenCodeEnum.tcError;
                        return;
                }
            }
            else
            {
                TokenString += c;
            }
            // i counts decoded characters, so an escape pair counts once; e.g. the body a\tb gives
            // i of 3.
            ++i;
            c = text_buffer.NextChar();
            if (text_buffer.Eof())
            {
                csTokenizer.the.ReportError("String constant went past the end of the file, missing a closing quote mark");
                TokenCode = csTokenCodeEnum.tcError;
                return;
            }
            // Checked after the next character is read, so a body of 63 characters still closes,
            // but a 64th reports the string as too long even if the quote follows.
            if (i >= kMaxTokenLength)
            {
                string error_string = string.Format("The string token I was reading was too long ({0} characters). Missing a closing quote mark?", kMaxTokenLength);
                csTokenizer.the.ReportError(error_string);
                TokenCode = csTokenCodeEnum.tcError;
                return;
            }
            // A raw newline ends the string with an error, so string constants must close on their
            // own line.
            if (c == '\n')
            {
                csTokenizer.the.ReportError("String constant went past end of the line, missing a closing quote mark");
                TokenCode = csTokenCodeEnum.tcError;
                return;
            }
        }
        // Leaves the buffer on the character after the closing quote.
        c = text_buffer.NextChar();  // consume terminating quote
        // e.g. "ab" gives i of 2 and TokenLength 4; TokenString holds only the decoded body,
        // without quotes.
        TokenLength = i + 2; // + 2 for begin and ending quote char.
        TokenCode = csTokenCodeEnum.tcStringConstant;
    }
};
