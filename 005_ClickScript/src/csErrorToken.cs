/// <summary>
/// Error token with code kError; Get records the buffer's current offset, line and column with a
/// length of one.
/// </summary>
internal class csErrorToken : csToken
{
    public csErrorToken()
    {
        TokenCode = csToken.Tokens.kError;
    }

    public override void Get(csTextBuffer text_buffer)
    {
        SourceBufferOffset = text_buffer.CurrentOffset;
        SourceLine = text_buffer.Line;
        SourceColumn = text_buffer.Column;
        TokenLength = 1;
    }
}
