/*
 * Reads a numeric literal of digits and at most one dot from the text buffer and records where it
 * started. It sets the token code to an integer constant, a float constant or an error. The
 * getters convert between the integer and float forms on request.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

public class csNumberToken : csToken
{
    private const int kMaxNumberTokenLength = 16;
    private bool mbFloat;
    private float mfValue;
    private int mnValue;

    public bool IsFloat()
    {
        return this.mbFloat;
    }

    /// <summary>
    /// A float value is truncated toward zero, so 2.9 gives 2.
    /// </summary>
    public override int GetInteger()
    {
        if (this.mbFloat)
        {
            return (int)this.mfValue;
        }
        return this.mnValue;
    }

    public override float GetFloat()
    {
        if (this.mbFloat)
        {
            return this.mfValue;
        }
        return (float)this.mnValue;
    }

    public override void Get(csTextBuffer text_buffer)
    {
        base.SourceBufferOffset = text_buffer.CurrentOffset;
        base.SourceLine = text_buffer.Line;
        base.SourceColumn = text_buffer.Column;
        this.mbFloat = false;
        char ch = text_buffer.GetChar();
        int num = 0;
        base.TokenString = "";
        // Each pass appends the current character and moves on, so a dot seen here is appended on
        // the next pass. The length check runs before the loop condition, so the token becomes an
        // error once it reaches 16 characters even if nothing follows: 15 characters is the
        // longest literal accepted.
        do
        {
            num++;
            base.TokenString = base.TokenString + ch;
            ch = text_buffer.NextChar();
            if (ch == '.')
            {
                // A second dot, as in "1.2.3", turns the token into an error.
                if (this.mbFloat)
                {
                    csTokenizer.the.ReportError("The number token I was reading had more than one '.'!");
                    base.TokenCode = csTokenCodeEnum.tcError;
                    return;
                }
                this.mbFloat = true;
            }
            if (num >= kMaxNumberTokenLength)
            {
                csTokenizer.the.ReportError("The number token I was reading was too long!");
                base.TokenCode = csTokenCodeEnum.tcError;
                return;
            }
        }
        while ((csToken.CharacterCodeMap[ch] == csToken.csCC.Digit) || (ch == '.'));
        if (!this.mbFloat)
        {
            base.TokenCode = csTokenCodeEnum.tcIntegerConstant;
            // Digit strings beyond the int range, such as "99999999999", are reported as errors.
            if (!int.TryParse(base.TokenString, NumberStyles.Integer, CultureInfo.InvariantCulture, out this.mnValue))
            {
                csTokenizer.the.ReportError("The number token I was reading was out of range!");
                base.TokenCode = csTokenCodeEnum.tcError;
                return;
            }
        }
        else
        {
            base.TokenCode = csTokenCodeEnum.tcFloatConstant;
            // The text is parsed with the invariant culture, so the dot is the decimal separator
            // whatever the system locale is; it is converted to double first and then narrowed to
            // float.
            this.mfValue = (float)Convert.ToDouble(base.TokenString, CultureInfo.InvariantCulture);
        }
    }
}
