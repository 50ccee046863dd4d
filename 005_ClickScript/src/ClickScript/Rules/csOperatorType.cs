namespace ClickScript.Rules
{
	/// <summary>
	/// Signature for creating a command by instancing a class and calling Parse_Source_Code.
	/// </summary>
	public delegate csRuleClass		ParseFunction(csRuleClass rule);

	/// <summary>
	/// The operators known to the language.
	/// </summary>
	public enum csOperatorType
	{
		kAnd,
		kPlus,
		kMinus,
		kStar,
		kSlash,
		kLeftParen,
		kRightParen,
		kEquals,
		kEqualEqual,
		kNot,
		kNotEqual,
		kOr,
		kComma,
		kPeriod,
		kColon,
		kSemicolon,
		kGreater,
		kGreaterOrEqual,
		kLess,
		kLessOrEqual
	}
}
