/// <summary>
/// Reads a word of letters and digits from the current character, recording its source position and
/// length, and stops at the first other character or at the end of the buffer. "true" and "false"
/// become boolean constants, registered reserved words get their own code, and any other word
/// becomes an identifier. At 64 characters it reports an error and returns without setting the
/// token code or length. RegisterReservedWord only forwards to csTokenCodeEnum.Register_Token.
/// </summary>
public class csWordToken : csToken
{
    private const int kMaxWordTokenLength = 64;

    public int RegisterReservedWord(string word)
    {
        int code = csTokenCodeEnum.Register_Token(word);
        return code;
    }

    public override void Get(csTextBuffer text_buffer)
    {
        base.SourceBufferOffset = text_buffer.CurrentOffset;
        base.SourceLine = text_buffer.Line;
        base.SourceColumn = text_buffer.Column;
        char ch = text_buffer.GetChar();
        int num = 0;
        base.TokenString = "";
        do
        {
            num++;
            base.TokenString = base.TokenString + ch;
            ch = text_buffer.NextChar();
            if (num >= kMaxWordTokenLength)
            {
                csTokenizer.the.ReportError("The word token I was reading was too long!");
                return;
            }
            if ((csToken.CharacterCodeMap[ch] != csToken.csCC.Letter) && (csToken.CharacterCodeMap[ch] != csToken.csCC.Digit))
            {
                break;
            }
        }
        while (!text_buffer.Eof());
        base.TokenLength = num;
        if (base.TokenString == "true" || base.TokenString == "false")
        {
            base.TokenCode = csTokenCodeEnum.tcBooleanConstant;
            return;
        }
        base.TokenCode = csTokenCodeEnum.Get_Token_Code(base.TokenString);
        if (base.TokenCode == -1)
        {
            base.TokenCode = csTokenCodeEnum.tcIdentifier;
        }
    }
}
