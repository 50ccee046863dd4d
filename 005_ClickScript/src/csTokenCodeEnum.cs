/*
 * Maps token codes to their spelling and back. Built-in codes 0 to 63 are fixed constants, and the
 * static constructor fills two dictionaries so each named built-in can be looked up by text or by
 * number. Register_Token adds further names at run time with codes counting up from
 * tcMaxTokenCode, and returns the existing code for a name already known. Get_Token_Code and
 * Get_Token_Name are plain lookups that return -1 or null when nothing matches.
 */
using System.Collections.Generic;

public partial class csTokenCodeEnum {
    // Miscellaneous
    public const int tcError = 0;
    public const int tcEOF = 1; // End of File

    // Constants
    public const int tcBooleanConstant = 2;
    public const int tcIntegerConstant = 3;
    public const int tcFloatConstant = 4;
    public const int tcStringConstant = 5;
    public const int tcIdentifier = 6;

    // Symbols
    public const int tcPlus = 7;
    public const int tcMinus = 8;
    public const int tcStar = 9;
    public const int tcSlash = 10;
    public const int tcLeftParen = 11;
    public const int tcRightParen = 12;

    public const int tcEquals = 13;
    public const int tcEqualEqual = 14;
    public const int tcNotEqual = 15;
    public const int tcComma = 16;
    public const int tcPeriod = 17;
    public const int tcColon = 18;
    public const int tcSemicolon = 19;
    
    public const int tcGreater = 20;
    public const int tcGreaterOrEqual = 21;
    public const int tcLess = 22;
    public const int tcLessOrEqual = 23;

    public const int tcLeftBracket = 24;
    public const int tcRightBracket = 25;

    // Keywords
    public const int tcClickScript = 26;
    public const int tcAnd = 27;
    public const int tcBegin = 28;
    public const int tcBoolean = 29;
    public const int tcChangeState = 30;
    public const int tcComment = 31;
    public const int tcDo = 32;
    public const int tcDoForever = 33;
    public const int tcDone = 34;
    public const int tcElse = 35;
    public const int tcEnd = 36;
    public const int tcEvents = 37;
    public const int tcFloat = 38;
    public const int tcForEach = 39;
    public const int tcGlobal = 40;
    public const int tcIf = 41;
    public const int tcIn = 42;
    public const int tcInteger = 43;
    public const int tcIntegerList = 44;
    public const int tcMethod = 45;
    public const int tcMethods = 46;
    public const int tcNot = 47;
    public const int tcOn = 48;
    public const int tcOr = 49;
    public const int tcOut = 50;
    public const int tcParameter = 51;
    public const int tcState = 52;
    public const int tcStates = 53;
    public const int tcThen = 54;
    public const int tcVariable = 55;
    public const int tcLogToFile = 56;
    public const int tcPrint = 57;
    public const int tcLog = 58;
    public const int tcBreak = 59;
    public const int tcVector2i = 60;
    public const int tcVector2iList = 61;
    public const int tcString = 62;
    public const int tcBlankLine = 63;

    /// <summary>
    /// Codes handed out at run time start here, above every built-in constant, so the two ranges do
    /// not overlap.
    /// </summary>
    public const int tcMaxTokenCode = 1000;

    /// <summary>
    /// Next code Register_Token hands out; the first new name gets 1000, the next 1001.
    /// </summary>
    static int CurrentTokenCode = tcMaxTokenCode;
    /// <summary>
    /// RegisteredTokens and RegisteredStrings are inverses of each other; every pair goes into both
    /// through Add_Name_Token_Pair.
    /// </summary>
    static Dictionary<int, string> RegisteredTokens = new Dictionary<int, string>();
    static Dictionary<string, int> RegisteredStrings = new Dictionary<string, int>();

    /// <summary>
    /// Only symbols and keywords get a spelling here; codes 0 to 6 get none.
    /// </summary>
    static csTokenCodeEnum() {
        // Symbols
        Add_Name_Token_Pair("+", tcPlus);
        Add_Name_Token_Pair("-", tcMinus);
        Add_Name_Token_Pair("*", tcStar);
        Add_Name_Token_Pair("/", tcSlash);
        Add_Name_Token_Pair("(", tcLeftParen);
        Add_Name_Token_Pair(")", tcRightParen);
        Add_Name_Token_Pair("=", tcEquals);
        Add_Name_Token_Pair("==", tcEqualEqual);
        Add_Name_Token_Pair("!=", tcNotEqual);
        Add_Name_Token_Pair(",", tcComma);
        Add_Name_Token_Pair(".", tcPeriod);
        Add_Name_Token_Pair(":", tcColon);
        Add_Name_Token_Pair(";", tcSemicolon);
        Add_Name_Token_Pair(">", tcGreater);
        Add_Name_Token_Pair(">=", tcGreaterOrEqual);
        Add_Name_Token_Pair("<", tcLess);
        Add_Name_Token_Pair("<=", tcLessOrEqual);
        Add_Name_Token_Pair("[", tcLeftBracket);
        Add_Name_Token_Pair("]", tcRightBracket);

        // Keywords
        Add_Name_Token_Pair("ClickScript", tcClickScript);
        Add_Name_Token_Pair("and", tcAnd);
        Add_Name_Token_Pair("begin", tcBegin);
        Add_Name_Token_Pair("boolean", tcBoolean);
        Add_Name_Token_Pair("break", tcBreak);
        Add_Name_Token_Pair("changeState", tcChangeState);
        Add_Name_Token_Pair("comment", tcComment);
        Add_Name_Token_Pair("do", tcDo);
        Add_Name_Token_Pair("doForever", tcDoForever);
        Add_Name_Token_Pair("else", tcElse);
        Add_Name_Token_Pair("end", tcEnd);
        Add_Name_Token_Pair("events", tcEvents);
        Add_Name_Token_Pair("float", tcFloat);
        Add_Name_Token_Pair("forEach", tcForEach);
        Add_Name_Token_Pair("global", tcGlobal);
        Add_Name_Token_Pair("if", tcIf);
        Add_Name_Token_Pair("in", tcIn);
        Add_Name_Token_Pair("integer", tcInteger);
        Add_Name_Token_Pair("integerList", tcIntegerList);
        Add_Name_Token_Pair("log", tcLog);
        Add_Name_Token_Pair("logToFile", tcLogToFile);
        Add_Name_Token_Pair("method", tcMethod);
        Add_Name_Token_Pair("methods", tcMethods);
        Add_Name_Token_Pair("not", tcNot);
        Add_Name_Token_Pair("on", tcOn);
        Add_Name_Token_Pair("or", tcOr);
        Add_Name_Token_Pair("out", tcOut);
        Add_Name_Token_Pair("parameter", tcParameter);
        Add_Name_Token_Pair("print", tcPrint);
        Add_Name_Token_Pair("state", tcState);
        Add_Name_Token_Pair("states", tcStates);
        Add_Name_Token_Pair("string", tcString);
        Add_Name_Token_Pair("then", tcThen);
        Add_Name_Token_Pair("variable", tcVariable);
        Add_Name_Token_Pair("vector2i", tcVector2i);
        Add_Name_Token_Pair("vector2iList", tcVector2iList);
        Add_Name_Token_Pair("blank_line", tcBlankLine);
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so a name or a code can be paired only once;
    /// Register_Token looks the name up first.
    /// </summary>
    static void Add_Name_Token_Pair(string token_name, int token_code) {
        RegisteredTokens.Add(token_code, token_name);
        RegisteredStrings.Add(token_name, token_code);
    }

    /// <summary>
    /// A known name, built-ins included, returns its existing code; "if" yields 41 rather than a
    /// new code.
    /// </summary>
    public static int Register_Token(string token_name) {
        int token_code;

        if (RegisteredStrings.TryGetValue(token_name, out token_code)) {
            return token_code;
        }

        Add_Name_Token_Pair(token_name, CurrentTokenCode);
        // Post-increment returns the code just stored, then advances the counter for the next
        // name.
        return CurrentTokenCode++;
    }

    /// <summary>
    /// -1 lies outside both the built-in and the run-time ranges, so it signals an unknown name.
    /// </summary>
    public static int Get_Token_Code(string token_name) {
        int token_code;

        if (RegisteredStrings.TryGetValue(token_name, out token_code)) {
            return token_code;
        }

        return -1;
    }

    /// <summary>
    /// Returns null for any code that has no spelling registered.
    /// </summary>
    public static string Get_Token_Name(int token_code) {
        string token_name;

        if (RegisteredTokens.TryGetValue(token_code, out token_name)) {
            return token_name;
        }

        return null;
    }
}
