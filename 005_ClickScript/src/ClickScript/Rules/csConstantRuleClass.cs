/*
 * Leaf rules for the four literal kinds in script source: boolean, integer, floating-point and
 * string constants. Each class follows the same path. Its static Parse_Source_Code checks that the
 * current token has the class's constant code, builds the rule under the given parent, copies the
 * token's value and advances the tokenizer. Write_Byte_Code emits an opcode looked up by name
 * followed by the raw value, and Write_Source_Code turns the value back into literal text. The
 * integer, float and string rules keep their value in a csEditableValue created in the
 * constructor, while the boolean uses a plain field.
 */
using System;
using System.Xml;
using System.IO;

using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// Boolean literal rule; Value is a plain public field, unlike the other constants, whose
	/// values go through csEditableValue.
	/// </summary>
	public class csBooleanConstantRuleClass : csRuleClass
	{
		//*********************************************************
		// Class Attributes
		//*********************************************************
		public bool	Value;

		//*********************************************************
		//	Constructor
		//*********************************************************
		public csBooleanConstantRuleClass(csRuleClass parent_rule) : base(parent_rule)
		{
		}

        //*********************************************************
        // ReturnType accessor
        //*********************************************************
        public override csValueType ReturnType
        {
            get
            {
                // Fixed by the class, whatever Value holds.
                return csValueType.kBool;
            }
        }

        //*********************************************************
        // Accessor
        //*********************************************************
        public static int IdentifyingToken
        {
            get
            {
                // The same property name that csCommandRuleDescription reads by reflection to find
                // the token that starts a rule.
                return csTokenCodeEnum.T_BOOL_CONST;
            }
        }

        //*********************************************************
        // Parse_Source_Code
        //*********************************************************
        static private csBooleanConstantRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
			csToken	token;
			csBooleanConstantRuleClass	rule;

            token = csTokenizer.the.Get();
            // Any token other than a boolean constant reports a parse error and returns null
            // without advancing the tokenizer.
            if (token.Code != csTokenCodeEnum.T_BOOL_CONST)
            {
                csError.the.ReportParseError("Expecting boolean constant.", token);
                return null;
            }

            rule = new csBooleanConstantRuleClass(parent_rule);

            // Next has not run yet, so Get still returns the constant and the rule takes the
            // constant's own line.
            rule.Line = csTokenizer.the.Get().Line;

			// Only the first character is checked: token text "true" gives true, and any other
			// text, such as "false", gives false.
			if (token.GetString()[0] == 't')
			{
				rule.Value = true;
			}
			else
			{
				rule.Value = false;
			}

            // Consumes the constant so the caller resumes at the following token.
            csTokenizer.the.Next();

            return rule;
        }

        //*********************************************************
        //	Write_Byte_Code(BinaryWriter buffer, object)
        //			This function serializes the rule so it can be
        //		executed.
        //*********************************************************
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // The opcode number is looked up by name in csXMLEnumerations.OpCodes, so the name
            // must match an entry there.
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMBooleanConstant"));

            // Convert.ToInt32 turns true into 1 and false into 0, and BinaryWriter.Write(int)
            // stores that as four little-endian bytes after the opcode.
            buffer.Write(Convert.ToInt32(Value));
        }

        //*********************************************************
        //	Write_Source_Code(StreamWriter stream, int indent)
        //			This function writes the source code for this rule.
        //*********************************************************
        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            // indent and line are not used; the keyword is written wherever the writer already
            // stands.
            if (Value)
            {
                buffer.Write("true");
            }
            else
            {
                buffer.Write("false");
            }
        }
	}

    /// <summary>
    /// Integer literal rule whose value is kept in a csEditableValue tied to this rule.
    /// </summary>
    public class csIntegerConstantRuleClass : csRuleClass
    {
        private csEditableValue<int>	EditableValue;

        public int Value
        {
            set { EditableValue.Value = value; }
            get { return EditableValue.Value; }
        }

        /**************************************************************
        	Constructor
        **************************************************************/
        public csIntegerConstantRuleClass(csRuleClass	parent_rule) : base(parent_rule)
        {
            // The wrapper is created here, so Value can be read or set as soon as the rule exists.
            EditableValue = new csEditableValue<int>(this);
        }

        //*********************************************************
        //	Data fields/types/sizes accessors
        //*********************************************************
        public override csValueType ReturnType
        {
            get
            {
                return csValueType.kInteger;
            }
        }

        public static int IdentifyingToken
        {
            get
            {
                return csTokenCodeEnum.T_INT_CONST;
            }
        }

        /**************************************************************
        	Parse_Source_Code(StreamTokenizer source)
        **************************************************************/
        static public csIntegerConstantRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csToken token;
            csIntegerConstantRuleClass rule;

            token = csTokenizer.the.Get();
            // Same check as the other constants: a wrong token reports an error and returns null,
            // leaving the tokenizer where it was.
            if (token.Code != csTokenCodeEnum.T_INT_CONST)
            {
                csError.the.ReportParseError("Expecting integer constant.", token);
                return null;
            }

            rule = new csIntegerConstantRuleClass(parent_rule);

            rule.Line = csTokenizer.the.Get().Line;

            // GetInteger supplies the numeric value, which the Value setter stores through the
            // wrapper.
            rule.Value = token.GetInteger();

            csTokenizer.the.Next();

            return rule;
        }

        //*********************************************************
        //	Write_Byte_Code(BinaryWriter buffer, object)
        //			This function serializes the rule so it can be
        //		executed.
        //*********************************************************
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));

            // The int follows the opcode as four little-endian bytes.
            buffer.Write(Value);
        }

        //*********************************************************
        //	Write_Source_Code(StreamWriter stream, int indent)
        //			This function writes the source code for this rule.
        //*********************************************************
        public override void Write_Source_Code(TextWriter	stream, int indent, ref int line)
        {
            // Written as plain decimal digits, so 42 comes out as 42.
            stream.Write(Value.ToString());
        }
    }

    /// <summary>
    /// Floating-point literal rule; the getter is protected, so outside code can set Value but only
    /// this class and its subclasses read it.
    /// </summary>
    public class csFloatConstantRuleClass : csRuleClass
    {
        private csEditableValue<float> EditableValue;

        public float Value
        {
            set { EditableValue.Value = value; }
            protected get { return EditableValue.Value; }
        }

        /**************************************************************
        	Constructor
        **************************************************************/
        public csFloatConstantRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            // As with the integer rule, the wrapper must exist before the Value property is used.
            EditableValue = new csEditableValue<float>(this);
        }

        //*********************************************************
        //	Data fields/types/sizes accessors
        //*********************************************************
        public override csValueType ReturnType
        {
            get
            {
                return csValueType.kFloat;
            }
        }

        public static int IdentifyingToken
        {
            get
            {
                return csTokenCodeEnum.T_FLOAT_CONST;
            }
        }

        /**************************************************************
        	Parse_Source_Code(StreamTokenizer source)
        **************************************************************/
        static public csFloatConstantRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csToken					token;
            csFloatConstantRuleClass	rule;

            token = csTokenizer.the.Get();
            if (token.Code != csTokenCodeEnum.T_FLOAT_CONST)
            {
                csError.the.ReportParseError("Expecting floating point constant.", token);
                return null;
            }

            rule = new csFloatConstantRuleClass(parent_rule);

            rule.Line = csTokenizer.the.Get().Line;

            // The token's float value is stored through the wrapper before the tokenizer moves on.
            rule.Value = token.GetFloat();

            csTokenizer.the.Next();

            return rule;
        }

        //*********************************************************
        //	Write_Byte_Code(BinaryWriter buffer, object)
        //			This function serializes the rule so it can be
        //		executed.
        //*********************************************************
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMFloatConstant"));

            // BinaryWriter.Write(float) stores the value as four bytes in IEEE single-precision
            // form.
            buffer.Write(Value);
        }

        //*********************************************************
        //	Write_Source_Code(StreamWriter stream, int indent)
        //			This function writes the source code for this rule.
        //*********************************************************
        public override void Write_Source_Code(TextWriter stream, int indent, ref int line)
        {
            // Always with a decimal point, so the text reads back as a float ("1.0", not "1").
            stream.Write(Value.ToString("0.0########", System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// String literal rule; the getter is private, so only this class reads Value, while anyone may
    /// set it.
    /// </summary>
    public class csStringConstantRuleClass : csRuleClass
    {
        private csEditableValue<string> EditableValue;

        public string Value
        {
            private get { return EditableValue.Value; }
            set { EditableValue.Value = value; }
        }

        //*********************************************************
        //	Constructor
        //*********************************************************
        public csStringConstantRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            EditableValue = new csEditableValue<string>(this);
            // Starts the constant as an empty string, so a newly created rule has text to escape
            // and write before any value is set.
            Value = "";
        }

        //*********************************************************
        //	Data fields/types/sizes accessors
        //*********************************************************
        public override csValueType ReturnType
        {
            get
            {
                return csValueType.kString;
            }
        }

        public static int IdentifyingToken
        {
            get
            {
                return csTokenCodeEnum.T_STRING_CONST;
            }
        }

        //*********************************************************
        //	Parse_Source_Code(StreamTokenizer source)
        //*********************************************************
        static public csStringConstantRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csToken	token;
            csStringConstantRuleClass rule;

            token = csTokenizer.the.Get();
            if (token.Code != csTokenCodeEnum.T_STRING_CONST)
            {
                csError.the.ReportParseError("Expecting string constant.", token);
                return null;
            }

            rule = new csStringConstantRuleClass(parent_rule);

            // As in the other constants, the line is taken from the constant token, which is still
            // current.
            rule.Line = csTokenizer.the.Get().Line;

			// I need to copy it rather than modifying the token's string
			//  because the tokenizer reuses the token.
			rule.Value = token.GetString();

            csTokenizer.the.Next();

            return rule;
        }

        //*********************************************************
        //	Write_Byte_Code(BinaryWriter buffer, object)
        //			This function serializes the rule so it can be
        //		executed.
        //*********************************************************
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // The string bytes follow the opcode in the layout set by
            // csGlue.WriteStringIntoBuffer.
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMStringConstant"));

            // If I ever change how strings are stored make sure to edit the csVM function VMStackItemClass.Build_Stack 
            //	(because I manualy construct strings on the stack)
            csGlue.WriteStringIntoBuffer(buffer, Value, true);
        }

        //*********************************************************
        //	Write_Source_Code(StreamWriter stream, int indent)
        //			This function writes the source code for this rule.
        //*********************************************************
        public override void Write_Source_Code(TextWriter stream, int indent, ref int line)
        {
            // The escapes below build new strings; the stored Value is left unchanged.
            string Temp_Value = Value;

            // Backslashes are doubled first so that the backslashes added by the later
            // replacements are not doubled again; a tab followed by a quote becomes \t\" inside
            // the quotes.
            Temp_Value = Temp_Value.Replace("\\", "\\\\");
            Temp_Value = Temp_Value.Replace("\t", "\\t");
            Temp_Value = Temp_Value.Replace("\r", "\\r");
            Temp_Value = Temp_Value.Replace("\n", "\\n");
            Temp_Value = Temp_Value.Replace("\0", "\\0");
            Temp_Value = Temp_Value.Replace("\"", "\\\"");

            // The escaped text is wrapped in double quotes, so a value of C:\x followed by a
            // newline is written as "C:\\x\n".
            stream.Write("\"");
            stream.Write(Temp_Value);
            stream.Write("\"");
        }
    }
}
