/// <summary>
/// End-of-input token; Get records the buffer's current offset, line and column and gives it zero
/// length.
/// </summary>
internal class csEOFToken : csToken
{
    public csEOFToken()
    {
        TokenCode = csToken.Tokens.kEOF;
    }

    public override void Get(csTextBuffer text_buffer)
    {
        SourceBufferOffset = text_buffer.CurrentOffset;
        SourceLine = text_buffer.Line;
        SourceColumn = text_buffer.Column;
        TokenLength = 0;
    }
}
