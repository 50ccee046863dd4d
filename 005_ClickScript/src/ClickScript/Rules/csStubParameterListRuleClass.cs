using System;
using System.IO;
using System.Xml;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    // This is a stand in for the parameter list to the method call command,
    // it expects a list of expressions and allows the user to enter the rules
    // in text format and verifies that the type and number of parameters
    // match up to the method definition.
    public class csStubParameterListRuleClass : csRuleClass
    {
        /// <summary>
        /// A single space rather than an empty string, so the field stays visible and clickable
        /// when the method takes no parameters.
        /// </summary>
        public const string NoExpressionValue = " ";

        protected csEditableValue<string> Stub;

        private csExpressionListClass Rule;

        public string MethodName;

        public csStubParameterListRuleClass(csRuleClass parent_rule, string method_name) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;
            Stub.Value = NoExpressionValue;
            MethodName = method_name;
        }

        // Setup stub rule with text from an existing parameter_list_rule class, useful for
        // internal commands.
        public csStubParameterListRuleClass(csRuleClass parent_rule, string method_name, csExpressionListClass expression_list_rule) : base(parent_rule)
        {
            Stub = new csEditableValue<string>(this);
            StringWriter writer = new StringWriter();
            int line = -1;
            expression_list_rule.Write_Source_Code(writer, 0, ref line);
            string code_text = writer.ToString();
            Stub.Value = code_text;
            Stub.OnValueChanged = OnCodeChanged;
            Stub.FieldType = csEditableValue<string>.FieldTypeEnum.kExpression;
            Rule = expression_list_rule;
            MethodName = method_name;
        }

        public string Value
        {
            set
            {
                Stub.Value = value;
            }
        }

        public int Count
        {
            get
            {
                if (Rule == null)
                {
                    return 0;
                }
                return Rule.Count;
            }
        }

        public csRuleClass this[int i]
        {
            get
            {
                return Rule[i];
            }
        }

        // Text has been changed - parse it as a value
        // We need to verify the number of parameters but we don't need to put in the stub defaults
        // for values since that information is already known with regards to number and type of 
        // parameters.
        public void OnCodeChanged(string code_text)
        {
            Stub.Error = false;

            // The method is looked up by name on every change, so a rename or delete elsewhere
            // shows up here.
            csMethodClass method = Get_Script_Rule().Get_Method(MethodName);

            // if there is a program error look up the error (i.e., calling a command that doesn't exist)
            // we need to give a somewhat useful error here.
            if (method == null)
            {
                Stub.ErrorText = "Method doesn't exist, couldn't verify parameters.";
                return;
            }

            // Empty text is fine only for a method with no parameters; otherwise the field shows
            // the required count.
            if (code_text.Length == 0)
            {
                Stub.Value = NoExpressionValue;
                if (method.ParameterList.Count == 0)
                {
                    Rule = null;
                }
                else
                {
                    Stub.ErrorText = String.Format("This method requires {0} parameters.", method.ParameterList.Count);
                    Rule = null;
                }
                return;
            }

            Setup_Tokenizer_On_String(code_text);
            string error = null;
            Rule = Parse_Parameter_List(ParentRule, false, MethodName, ref error);
            if (error != null)
            {
                Stub.ErrorText = error;
            }

        }

        // Use this to parse an exsting commands parameter list without requiring a stub class around it.
        // This isn't really useful as a stub, since its merely a validating parser, it doesn't instantiate a
        // text display to allow you to type in values.
        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors, string method_name)
        {
            // The throwaway stub exists only so there is an object to return; its text is rebuilt
            // from the parsed list below.
            csStubParameterListRuleClass rule = new csStubParameterListRuleClass(parent_rule, method_name);
            string error_text = null;
            csExpressionListClass param_list_rule = Parse_Parameter_List(parent_rule, allow_semantic_errors, method_name, ref error_text);
            // Any error makes the whole parameter list fail, which makes the caller's parse fail
            // too.
            if (error_text != null)
            {
                return null;
            }

            // An empty list comes back as a stub that shows the blank placeholder rather than
            // null.
            if (param_list_rule == null)
            {
                rule.Value = NoExpressionValue;
                return rule;
            }

            rule.Rule = param_list_rule;

            StringWriter writer = new StringWriter();
            int line = -1;
            param_list_rule.Write_Source_Code(writer, 0, ref line);
            string code_text = writer.ToString();
            rule.Stub.Value = code_text;
            return rule;
        }

        // This is our workhorse for this class, it has a reasonably complicated logic, because it can
        // be called when we are bound by method information or unbound.
        //1.  if method_name is non-null then we are bound by method information.
        //     a.  if there are no additional tokens right away, we can quickly verify if there are
        //         more parameters to the method call and return
        //     b.  otherwise we continue the parsing our parameters ensuring that 
        //         we don't overflow the parameter list during parsing and that each of the expressions
        //         are type compatible with the method.
        // 2.  if method_name is null the we are unbound (a call to a function pointer maybe) and we simply
        //     parse the expressions discovering the number and type of parameters.
        public static csExpressionListClass Parse_Parameter_List(csRuleClass parent_rule, bool allow_semantic_errors, string method_name, ref string error_text)
        {
            error_text = null;
            // first try to find the method, since we may have errors associated with that method later
            csMethodClass method = parent_rule.Get_Script_Rule().Get_Method(method_name);

            // if there is already a null given back from the tokenizer we know we don't have a
            // valid expression list..  This could occurr if we are half way through entering an
            // expression and we shouldn't claim there is a compile error yet.
            if (csTokenizer.the.Get().Code == csToken.Tokens.kEOF)
            {
                if ((method != null) && (method.ParameterList.Count > 0))
                {
                    error_text = String.Format("This method expects {0} parameters", method.ParameterList.Count);
                    csError.the.ReportParseError(error_text, csTokenizer.the.Get());
                }
                return null;
            }

            csExpressionListClass expr_list_rule = null;

            // if not bound by any method just try to parse an arbitrary expression list
            if (method == null)
            {
                expr_list_rule = (csExpressionListClass)csExpressionRuleFactory.Parse_Expression_List(parent_rule, allow_semantic_errors);
                if (expr_list_rule == null)
                {
                    return null;
                }
            }
            else // bound by argument types.
            {
                expr_list_rule = new csExpressionListClass(parent_rule);

                int parameter_index = 0;
                // Stops at ')' without using it up, because csCallMethodRuleClass skips the
                // closing paren itself.
                while (csTokenizer.the.Get().Code != csToken.Tokens.kRightParen && csTokenizer.the.Get().Code != csToken.Tokens.kEOF)
                {
                    csRuleClass expr_rule = null;
                    // Checked before each expression is parsed, so one argument too many fails at
                    // its first token.
                    if (parameter_index >= method.ParameterList.Count)  // too many parameters
                    {
                        error_text = String.Format("Too many parameters to method, expecting {0}.", method.ParameterList.Count, expr_list_rule.Count);
                        csError.the.ReportParseError(error_text, csTokenizer.the.Get());
                        return null;
                    }

                    if (method.ParameterList[parameter_index].IsReference)
                    {
                        // A by-reference parameter needs a variable of the declared type, not a
                        // general expression, so no separate type check is done.
                        expr_rule = csVariableReferenceClass.Parse_Source_Code(parent_rule, false, method.ParameterList[parameter_index].ParameterType);
                    }
                    else
                    {
                        expr_rule = csExpressionRuleFactory.Parse_Expression(parent_rule, false);

                        if (expr_rule != null)
                        {
                            // make sure that the values are type compatible
                            if (!csValueType.Compatible_Types(method.ParameterList[parameter_index].ParameterType, expr_rule.ReturnType))
                            {
                                error_text = String.Format("Incompatible type for parameter {0}, looking for a {1}, but got {2} instead.",
                                                            parameter_index + 1, method.ParameterList[parameter_index].ParameterType.ToString(), expr_rule.ReturnType.ToString());

                                csError.the.ReportParseError(error_text, csTokenizer.the.Get());
                                expr_rule = null;
                            }
                        }
                    }
                    
                    if (expr_rule == null)
                    {
                        return null;
                    }
                    expr_list_rule.Add_Expression(expr_rule);
                    // if we still have more parameters to the method, a comma must separate the parameters
                    if (parameter_index < (method.ParameterList.Count - 1) && 	!Skip_Token(csToken.Tokens.kComma, "Expecting a comma. Not enough parameters to function?"))
                    {
                        error_text = String.Format("Expecting a comma. Not enough parameters to function? Expecting {0}", method.ParameterList.Count);
                        return null;
                    }

                    parameter_index += 1;
                }
                if (parameter_index < method.ParameterList.Count)
                {
                    error_text = String.Format("This method expects {0} parameters", method.ParameterList.Count);
                    csError.the.ReportParseError(error_text, csTokenizer.the.Get());
                    return null;
                }
            }
            
            return expr_list_rule;
        }


        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            if (Rule != null)
            {
                XmlNode expression_node = Create_Code_Offset_XML_Node(xml_doc, "ExpressionStubRule", buffer);
                node.AppendChild(expression_node);
                // Only the argument values are emitted, in order, ahead of the call opcode that
                // csCallMethodRuleClass writes next.
                Rule.Write_Byte_Code_Expressions(buffer, symbol_table, xml_doc, node);
            }
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            Line = line;

            if (Rule == null)
            {
                // Writes the one-space placeholder so the source reads "name( );" when there are
                // no parameters.
                buffer.Write(NoExpressionValue);
            }
            else
            {
                Rule.Write_Source_Code(buffer, indent, ref line);
            }
        }

        public override void SetupDisplay(csEditContextClass edit_context)
        {
            Items.Add(Stub);
            base.SetupDisplay(edit_context);
        }

        public override void BeginEditing()
        {
            Stub.BeginEditing();
        }

        public override bool CheckForErrors()
        {
            OnCodeChanged(Stub.Value);
            return Stub.Error;
        }
    }
}
