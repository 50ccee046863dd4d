/*
 * Parses, checks, writes and lays out a typed variable declaration with an optional initial value;
 * the subclass reuses it for global declarations that take no initial value. Parse_Declaration
 * fills the type, name and initializer fields, which Write_Source_Code, Write_Byte_Code and
 * CheckForErrors read back. The initializer always holds a rule, a stub expression until a real
 * one is parsed or set, and Initializer_Text decides whether a value exists from whether that rule
 * writes any text. In byte code the symbol is added to the table first, so the assignment can
 * refer to its index and scope.
 */
using System.IO;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// variable &lt;type&gt; &lt;name&gt; [= &lt;expression&gt;] ;  declares a variable of the enclosing block.
	/// Byte code: the initial value, if any, assigned to the new symbol.
	/// </summary>
	public class csVariableDeclarationRuleClass : csPredefinedCommandRuleClass
	{
		protected csSourceLabel KeywordLabel;
		private csSelectableValue<int> VarType;
		private csEditableValue<string> VarName;
		private csSourceLabel EqualLabel;
		private csSourceLabel SemicolonLabel;
		/// <summary>
		/// This starts as a stub, so it is never null; empty written text stands for no initial
		/// value.
		/// </summary>
		private csRuleClass Initializer;
		/// <summary>
		/// False for globals: the parser doesn't look for =, and the = label and expression are not
		/// displayed.
		/// </summary>
		private readonly bool InitializerAllowed;

		public csVariableDeclarationRuleClass(csRuleClass parent_rule)
			: this(parent_rule, "variable", DisplayName, true)
		{
		}

		protected csVariableDeclarationRuleClass(csRuleClass parent_rule, string keyword, string display_name, bool initializer_allowed)
			: base(parent_rule)
		{
			InitializerAllowed = initializer_allowed;
			KeywordLabel = new csSourceLabel(this, keyword, PlacementEnum.kBelow);
			VarType = new csSelectableValue<int>(this, new csValueType(csValueType.kInteger));
			// A new declaration shows an integer type and a placeholder name.
			VarName = new csEditableValue<string>(this) { Value = "variable_name", FieldType = csEditableValue<string>.FieldTypeEnum.kIdentifier };
			EqualLabel = new csSourceLabel(this, "=");
			SemicolonLabel = new csSourceLabel(this, ";");
			Initializer = new csStubExpressionRuleClass(this);
			Setup_Drag_Drop(KeywordLabel, display_name);
		}

		public static int IdentifyingToken
		{
			get { return csTokenCodeEnum.tcVariable; }
		}

		public static string DisplayName
		{
			get { return "variable"; }
		}

		public string Name
		{
			get { return VarName.Value; }
		}

		public csValueType Type
		{
			get { return new csValueType(VarType.TheEnum.Value); }
		}

		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csVariableDeclarationRuleClass rule = new csVariableDeclarationRuleClass(parent_rule);
			return Parse_Declaration(rule, allow_semantic_errors) ? rule : null;
		}

		/// <summary>
		/// Reads what follows the keyword: the type, the name and, where allowed, an initial value.
		/// </summary>
		protected static bool Parse_Declaration(csVariableDeclarationRuleClass rule, bool allow_semantic_errors)
		{
			// The rule takes the keyword's line; Next then moves to the type token.
			rule.Line = csTokenizer.the.Get().Line;
			csToken token = csTokenizer.the.Next();
			csValueType type = new csValueType(0);
			// Two tests: the text must name a type, and the token's code must equal the code its
			// text maps to, so a token of another kind whose text spells a type name is rejected.
			if (!type.Set_From_String(token.GetString()) || csTokenCodeEnum.Get_Token_Code(token.GetString()) != token.Code)
			{
				csError.the.ReportParseError(string.Format("Expecting a type after \"{0}\".", rule.KeywordLabel.Text), token);
				return false;
			}
			rule.VarType.TheEnum.Value = type.Value;

			token = csTokenizer.the.Next();
			if (token.Code != csTokenCodeEnum.tcIdentifier)
			{
				csError.the.ReportParseError("Expecting a variable name after the type.", token);
				return false;
			}
			rule.VarName.Value = token.GetString();
			// Step past the name; Get now shows the token that may be =.
			csTokenizer.the.Next();

			// For globals the = is never looked at, so a global written with a value fails at the
			// semicolon check.
			if (rule.InitializerAllowed && csTokenizer.the.Get().Code == csTokenCodeEnum.tcEquals)
			{
				csTokenizer.the.Next();
				csRuleClass expression = csExpressionRuleFactory.Parse_Source_Code(rule, allow_semantic_errors);
				if (expression == null)
					return false;
				// When semantic errors are allowed, the type match is not checked here and is left
				// to CheckForErrors.
				if (!allow_semantic_errors && !csValueType.Compatible_Types(type, expression.ReturnType))
				{
					csError.the.ReportParseError(string.Format("Variable and expression types are incompatible: {0} != {1}", type.ToString(), expression.ReturnType.ToString()), csTokenizer.the.Get());
					return false;
				}
				rule.Initializer = expression;
			}

			return Skip_Token(csTokenCodeEnum.tcSemicolon, "Expecting a \";\" at the end of the declaration.");
		}

		public override bool Is_Declaration()
		{
			return true;
		}

		public override csValueType Get_Declaration(out string name)
		{
			name = Name;
			return Type;
		}

		/// <summary>
		/// The initial value's source text; empty when there is none.
		/// </summary>
		string Initializer_Text()
		{
			// The line counter is thrown away; the text is trimmed because a writer may begin with
			// a line break.
			StringWriter writer = new StringWriter();
			int line = -1;
			Initializer.Write_Source_Code(writer, 0, ref line);
			return writer.ToString().Trim();
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			// The symbol is added before any code is written, even with no initial value, so later
			// code can resolve the name; the initializer rule is handed to the table as well.
			csSymbol symbol = symbol_table.Add(Name, Type, Initializer);
			// With no initial value no code is written; the declaration only adds the symbol.
			if (Initializer_Text() == "")
				return;

			// The expression's code comes first, then VMAssignVariable with the symbol's index and
			// scope; the XML node records where the opcode sits in the buffer.
			Initializer.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
			node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMAssignVariable", buffer));
			buffer.Write(csXMLEnumerations.OpCodes.Get("VMAssignVariable"));
			buffer.Write(symbol.SymbolIndex);
			buffer.Write(symbol.Scope);
		}

		public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
		{
			buffer.Write("\r\n");
			line++;
			// Line is set after the leading break, so it is the line the declaration text sits on.
			Line = line;
			for (int i = 0; i < indent; i++) buffer.Write("\t");
			buffer.Write(string.Format("{0} {1} {2}", KeywordLabel.Text, Type.ToString(), Name));
			// The keyword, type and name come first, then " = " and the initializer only when its
			// text is non-empty, then " ;".
			string initializer = Initializer_Text();
			if (initializer != "")
				buffer.Write(" = " + initializer);
			buffer.Write(" ;");
		}

		public override void SetupDisplay(csEditContextClass edit_context)
		{
			// Items are laid out in this order, and base setup then runs over them; the = and
			// initializer are added only when an initial value is allowed.
			Items.Add(KeywordLabel);
			Items.Add(VarType);
			Items.Add(VarName);
			if (InitializerAllowed)
			{
				Items.Add(EqualLabel);
				Items.Add(Initializer);
			}
			Items.Add(SemicolonLabel);
			base.SetupDisplay(edit_context);
		}

		public override void BeginEditing()
		{
			VarName.BeginEditing();
		}

		/// <summary>
		/// The name must be an identifier, and an initial value must parse and fit the type.
		/// </summary>
		public override bool CheckForErrors()
		{
			// The name is always checked; the initializer is checked only when it has text, and
			// its type is compared only when it has no errors of its own.
			bool error = VarName.CheckForErrors();
			if (Initializer_Text() != "" && Initializer.CheckForErrors())
				error = true;
			else if (Initializer_Text() != "" && !csValueType.Compatible_Types(Type, Initializer.ReturnType))
			{
				EqualLabel.ErrorText = string.Format("Variable and expression types are incompatible: {0} != {1}", Type.ToString(), Initializer.ReturnType.ToString());
				error = true;
			}
			else
				EqualLabel.Error = false;
			return error;
		}
	}

	/// <summary>
	/// global &lt;type&gt; &lt;name&gt; ;  in the events list: a script-level variable. It writes no code of
	/// its own; the script's global list (Write_Global_Variables) carries it.
	/// </summary>
	public class csGlobalVariableDeclarationRuleClass : csVariableDeclarationRuleClass
	{
		public csGlobalVariableDeclarationRuleClass(csRuleClass parent_rule)
			: base(parent_rule, "global", DisplayName, false)
		{
		}

		public static new string DisplayName
		{
			get { return "global variable"; }
		}

		/// <summary>
		/// new hides the base's static method, so a global is built as this class and still parsed
		/// by Parse_Declaration.
		/// </summary>
		public static new csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csGlobalVariableDeclarationRuleClass rule = new csGlobalVariableDeclarationRuleClass(parent_rule);
			return Parse_Declaration(rule, allow_semantic_errors) ? rule : null;
		}

		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			// Only the symbol is added, with no initializer and no code.
			symbol_table.Add(Name, Type, null);
		}
	}
}
