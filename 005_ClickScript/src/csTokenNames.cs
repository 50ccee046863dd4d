/*
 * Gives the token codes of csTokenCodeEnum and the value types of csValueType more names, as const
 * int fields equal to the tc* and k* codes, so code written with any of these names compiles to
 * the same numbers. The empty namespace declarations only make those namespace names exist.
 */
using ClickScript;

/// <summary>
/// The token codes are csTokenCodeEnum's; callers name them also as csToken.Tokens.k*, csToken.ID_*,
/// csTokenCodeEnum.T_*, csTokenCode.k* and TokenCodeEnum.k*: each of those names points at that code.
/// </summary>
public partial class csTokenCodeEnum
{
    /// <summary>
    /// These are compile-time constants, so two names of one code cannot both be case labels in a
    /// single switch: the compiler reports a duplicate case.
    /// </summary>
    public const int T_EOF = tcEOF, T_BOOL_CONST = tcBooleanConstant, T_INT_CONST = tcIntegerConstant, T_FLOAT_CONST = tcFloatConstant;
    public const int T_STRING_CONST = tcStringConstant, T_IDENTIFIER = tcIdentifier, T_LPAREN = tcLeftParen, T_RPAREN = tcRightParen;
    public const int T_SEMICOLON = tcSemicolon, T_LOG = tcLog;
}

public class csTokenCode : csTokenCodeEnum
{
    /// <summary>
    /// kKeywordBoolean is the boolean constant code, the same number as T_BOOL_CONST, and kInteger
    /// is the same number as T_INT_CONST.
    /// </summary>
    public const int kEOF = tcEOF, kKeywordBoolean = tcBooleanConstant, kInteger = tcIntegerConstant, kFloat = tcFloatConstant;
    public const int kString = tcStringConstant, kIdentifier = tcIdentifier, kPlus = tcPlus, kMinus = tcMinus, kStar = tcStar, kSlash = tcSlash;
    public const int kOpenParentheses = tcLeftParen, kCloseParentheses = tcRightParen, kEqualEqual = tcEqualEqual, kNotEqual = tcNotEqual;
    public const int kComma = tcComma, kGreater = tcGreater, kGreaterOrEqual = tcGreaterOrEqual, kLess = tcLess, kLessOrEqual = tcLessOrEqual;
    public const int kOpenBracket = tcLeftBracket, kCloseBracket = tcRightBracket, kKeywordAnd = tcAnd, kKeywordNot = tcNot, kKeywordOr = tcOr;
}

public class TokenCodeEnum : csTokenCodeEnum
{
    public const int kInteger = tcIntegerConstant, kQuotedString = tcStringConstant, kIdentifier = tcIdentifier;
    public const int kOpenParen = tcLeftParen, kCloseParen = tcRightParen, kComma = tcComma;
}

public abstract partial class csToken
{
    public const int ID_IDENTIFIER = csTokenCodeEnum.tcIdentifier, COMMENT = csTokenCodeEnum.tcComment, WHITESPACE = csTokenCodeEnum.tcBlankLine;
    public const int KEYWORD_STATE = csTokenCodeEnum.tcState, KEYWORD_END = csTokenCodeEnum.tcEnd;

    public static class Tokens
    {
        /// <summary>
        /// kAssignmentToken is the identifier code, so a test for it matches every identifier
        /// token.
        /// </summary>
        public const int kError = csTokenCodeEnum.tcError, kEOF = csTokenCodeEnum.tcEOF, kAssignmentToken = csTokenCodeEnum.tcIdentifier;
        public const int kEquals = csTokenCodeEnum.tcEquals, kSemiColon = csTokenCodeEnum.tcSemicolon, kColon = csTokenCodeEnum.tcColon;
        /// <summary>
        /// kCommentColon is the comment code, not the colon code kColon.
        /// </summary>
        public const int kCommentColon = csTokenCodeEnum.tcComment, kComma = csTokenCodeEnum.tcComma;
        public const int kLeftParen = csTokenCodeEnum.tcLeftParen, kRightParen = csTokenCodeEnum.tcRightParen;
    }
}

namespace ClickScript
{
    /// <summary>
    /// Other names for the value types: VT_*, kBool, kTypeAny ... and PrimitiveTypesEnum.
    /// </summary>
    public partial class csValueType
    {
        /// <summary>
        /// All four names equal kNoType, so a value that equals one of them equals the others too.
        /// </summary>
        public const int VT_NONE = kNoType, kNoValue = kNoType, kTypeUnknown = kNoType, kUnknown = kNoType;
        public const int VT_STRING = kString, kBool = kBoolean, kTypeAny = kAnyType, kVariant = kAnyType;
        public const int kList = kListType, kScalar = kAtomicType, kFloatList = kMaxType;

        public static class PrimitiveTypesEnum
        {
            public const int kBoolean = csValueType.kBoolean, kInteger = csValueType.kInteger, kFloat = csValueType.kFloat, kString = csValueType.kString;
            /// <summary>
            /// Object, position and rect have no type of their own here and equal kNoType, unlike
            /// the tokenizer's kObject, kPosition and kRect, which are -2, -3 and -4.
            /// </summary>
            public const int kObject = kNoType, kPosition = kNoType, kRect = kNoType, kEndPrimitiveTypes = kMaxActualType;
        }
    }

    namespace Rules
    {
        public partial class csInOutEnumClass
        {
            public static class InOrOutEnum
            {
                public const int kIn = csInOutEnumClass.kIn;
            }
        }

        namespace Expressions { }
        namespace csValue { }
    }

    namespace Lex { }
    namespace Error { }
}

namespace PFUtils { }
namespace FIGSYS_enums { }
namespace PGWindows.Forms.Controls { }
