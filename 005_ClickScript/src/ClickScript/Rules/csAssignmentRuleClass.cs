/*
 * Models an assignment command of the form "variable = expression;". Parse_Source_Code builds the
 * rule from the shared tokenizer, and SetupDisplay lays out its four editor items. CheckForErrors
 * verifies that the variable is declared and that its type matches the expression's ReturnType.
 * Write_Byte_Code emits the expression's code first, then the VMAssignVariable opcode followed by
 * the variable's symbol index and scope, taken from the compiler symbol table.
 */
using System;
using System.IO;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;
using ClickScript.Rules.Expressions;

namespace ClickScript.Rules
{
    class csAssignmentRuleClass : csPredefinedCommandRuleClass
    {
        /// <summary>
        /// VarEnum holds the chosen variable name, and VarName is the selectable display item bound
        /// to it, so both read and write the same name.
        /// </summary>
        private csVariablesInScope VarEnum;
        private csSelectableValue<string> VarName;
        private csSourceLabel EqualLabel;
        private csSourceLabel SemicolonLabel;
        private csRuleClass Rule;

        // handle ctor
        public csAssignmentRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            EqualLabel = new csSourceLabel(this, "=");
            SemicolonLabel = new csSourceLabel(this, ";");

            VarEnum = new csVariablesInScope(this);
            VarName = new csSelectableValue<string>(this, VarEnum);
            VarName.Placement = csLanguageItem.PlacementEnum.kBelow;
            // The expression starts as an editable stub so the editor has a text box;
            // Parse_Source_Code replaces it with the parsed expression rule.
            Expression = new csStubExpressionRuleClass(this); // use expression stub and update on changes.
            Setup_Drag_Drop(EqualLabel, DisplayName);
        }

        public string VariableName
        {
            // The getter is private, so code outside the class can set the name but cannot read it
            // back through this property.
            private get { return VarEnum.ToString(); }
            set { VarEnum.Set(value); }
        }

        public csRuleClass Expression
        {
            private get 
            { 
                return Rule; 
            }
            set { Rule = value; }
        }

        public static int IdentifyingToken
        {
            get { return csToken.Tokens.kAssignmentToken; }
        }

        public static string DisplayName
        {
            get { return "=  (variable = value)"; }
        }

        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csAssignmentRuleClass rule = new csAssignmentRuleClass(parent_rule);
            // The line is taken from the current token, the identifier, before any token is
            // consumed.
            rule.Line = csTokenizer.the.Get().Line;

            // The current token is taken as the variable name without checking its kind.
            csToken variable = csTokenizer.the.Get(); // variable name
            rule.VariableName = variable.GetString();

            // Next moves past the identifier, then '=' must follow; any failure returns null and
            // the partly built rule is dropped.
            csTokenizer.the.Next();
            if (!csRuleClass.Skip_Token(csToken.Tokens.kEquals, "Parsing an assignment command, looking for \"=\" after identifier."))
            { // skip over the identifier token
                return null;
            }

            // The expression is parsed with this rule as its parent.
            csRuleClass expr_rule = csExpressionRuleFactory.Parse_Source_Code(rule, allow_semantic_errors);
            if (expr_rule == null)
            {
                return null;
            }
            
            rule.Expression = expr_rule;

            if (!csRuleClass.Skip_Token(csToken.Tokens.kSemiColon, "Expecting a \";\" at the end of the assignment command."))
            {
                return null;
            }

            return rule;
        }

        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // The expression's code is written before the assign opcode, so its value is produced
            // before VMAssignVariable runs.
            Expression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

            // The XML node is created before the opcode is written, so any offset it takes from
            // the buffer is the opcode's position.
            XmlNode asgn_node = Create_Code_Offset_XML_Node(xml_doc, "VMAssignVariable", buffer);
            node.AppendChild(asgn_node);

            buffer.Write(csXMLEnumerations.OpCodes.Get("VMAssignVariable"));  // assign variable

            // get variable information (stack position)
            csSymbol symbol = symbol_table.Get_Symbol(VariableName);

            // for the stack operation, we just need the variable's index and scope
            buffer.Write(symbol.SymbolIndex);
            // The operands follow the opcode in this order: symbol index, then scope.
            buffer.Write(symbol.Scope);
        }


        // setup the items for the title display
        public override void SetupDisplay(csEditContextClass edit_context)
        {
            // The items are added in source order: name, '=', expression, ';'.
            Items.Add(VarName);
            Items.Add(EqualLabel);
            Items.Add(Expression);
            Items.Add(SemicolonLabel);

            base.SetupDisplay(edit_context);
        }

        public override void BeginEditing()
        {
            // Editing an assignment goes straight to the expression box; the variable is picked
            // from its selector instead.
            Expression.BeginEditing();  // work on expression box
        }

        public override bool CheckForErrors()
        {
            // kTypeAny makes this an existence check only; type matching happens below.
            VarName.Error = !Valid_Variable_Name(VarName.Value, csValueType.kTypeAny);
            if (VarName.Error)
            {
                VarName.ErrorText = "Variable doesn't exist (isn't declared).";
            }

            if (!VarName.Error)
            {
                // The variable's type is looked up only once the name is known to exist.
                csValueType type = Get_Variable_Type(VarName.Value, this);

                if (!csValueType.Compatible_Types(type, Expression.ReturnType))
                {
                    EqualLabel.ErrorText = String.Format("Variable and expression types are incompatible: {0} != {1}",
                                                          type.ToString(), Expression.ReturnType.ToString());
                }
                else
                {
                    EqualLabel.Error = false;
                }
            }

            // The || short-circuits, so the base class check runs only when neither the name nor
            // the '=' label reports an error.
            return (VarName.Error || EqualLabel.Error || base.CheckForErrors());
        }
    }
}
