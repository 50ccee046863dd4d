/*
 * Holds one named symbol's value type, scope, initial-value expression and index; Scope starts at
 * kNoScope (-1), and the constants give global 0 and local 1.
 */
using System;
using System.Dynamic;
using System.Windows.Forms;
using ClickScript.Rules;

namespace ClickScript.Sym
{
    public class csSymbol
    {
        public String                               Name;
        public csValueType      Type            = csValueType.kNoValue;
        public int              Scope           = kNoScope;       // Global or local.
        public csRuleClass      InitialValueExpression;
        public int              SymbolIndex     = -999;
        //Constants..


        public const short      kNoScope        = -1;
        public const short      kGlobalScope    =  0;
        public const short      kLocalScope     =  1;
    }
}
