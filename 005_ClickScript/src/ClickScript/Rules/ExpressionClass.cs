using System;
using System.Collections.Generic;
using System.Text;

using ClickScript.Sym;
using ClickScript.Edit;
using System.Xml;
using System.IO;

namespace ClickScript.Rules {
  /// <summary>
  /// The static factory parses expressions by precedence from lowest to highest: or, and, equality,
  /// relational, add, multiply, unary, and single value. Each level returns null after an error has
  /// been reported.
  /// </summary>
  public sealed class csExpressionRuleFactory {
    /// <summary>
    /// The private constructor stops instances from being created; the class is only used through
    /// its static methods.
    /// </summary>
    private csExpressionRuleFactory() { }

    /// <summary>
    /// We can return a null rule if there are errors so we should check for that before adding
    /// to the script.
    /// </summary>
    public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors) {
      // The expression is wrapped in a stub rule so callers get a single node whose Line is the
      // line of the token after the expression.
      csRuleClass expression_rule = Parse_Expression(parent_rule, allow_semantic_errors);
      if (expression_rule != null) {
        csStubExpressionRuleClass expression_list_rule = new csStubExpressionRuleClass(parent_rule, expression_rule);
        expression_list_rule.Line = csTokenizer.the.Get().Line;
        return expression_list_rule;
      }
      return null;
    }

      /// <summary>
    /// We start at the lowest precedence level, an expression.
    /// It reads a list of expressions seperated by commas.
    /// </summary>
    public static csRuleClass Parse_Expression_List(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Every expression's parent is the list, not parent_rule, so scope lookups pass through the
      // list.
      csExpressionListClass expression_list = new csExpressionListClass(parent_rule);
      expression_list.Line = csTokenizer.the.Get().Line;
      for (;;) {
        csRuleClass expression = Parse_Expression(expression_list, allow_semantic_errors);
        // A failure in any element discards the whole list, including elements already parsed.
        if (expression == null)
          return null;

        expression_list.Add_Expression(expression);

        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kComma)
          break;

        // Skip the comma and read the next expression.
        csTokenizer.the.Next();
      }

      // The comma loop always adds at least one expression, so a list that is returned is never
      // empty.
      return expression_list;
    }

    /// <summary>
    /// Check for an or expression.
    /// </summary>
    public static csRuleClass Parse_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_And_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      // Repeatedly folding into lhs makes the operator left-associative, so "a or b or c" becomes
      // ((a or b) or c).
      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kKeywordOr)
          break;  // Don't recognize this token, so leave.

        // This token is an operator, it's something we can use
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_And_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // Both sides must convert to boolean. When allow_semantic_errors is true, the tree is
        // built without type checks.
        if (!allow_semantic_errors) {
          if (!csValueType.Compatible_Types(csValueType.kBoolean, lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of OR operator: " +
              "{0} can't be converted to a true/false (boolean) value.",
              lhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }

          if (!csValueType.Compatible_Types(csValueType.kBoolean, rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of OR operator: " +
              "{0} can't be converted to a true/false (boolean) value.",
              rhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        // Line is taken from the token after the right operand, not from the operator token.
        be.Line = csTokenizer.the.Get().Line;
        be.Operator = csOperatorType.kOr;
        // Each child is reparented to the new node, because it was parsed with parent_rule as its
        // parent.
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for and expression.
    /// </summary>
    static csRuleClass Parse_And_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_Equality_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kKeywordAnd)
          break;  // Don't recognize this token, so leave.

        // This token is an operator, it's something we can use
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_Equality_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // Both operands must convert to boolean, the same rule that applies to OR.
        if (!allow_semantic_errors) {
          if (!csValueType.Compatible_Types(csValueType.kBoolean, lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of AND operator: " +
              "{0} can't be converted to a true/false (boolean) value.",
              lhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }

          if (!csValueType.Compatible_Types(csValueType.kBoolean, rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of AND operator: " +
              "{0} can't be converted to a true/false (boolean) value.",
              rhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        be.Line = csTokenizer.the.Get().Line;
        be.Operator = csOperatorType.kAnd;
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for an Equality relational expression (== and !=).
    /// </summary>
    static csRuleClass Parse_Equality_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_Relational_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kEqualEqual && token.Code != csTokenCode.kNotEqual)
          break;  // Don't recognize this token, so leave.

        // The node is created before Next so the operator can be read from the current token. Line
        // comes from the operator token itself.
        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        be.Line = csTokenizer.the.Get().Line;
        // This token is an operator, it's something we can use
        be.Operator = (token.Code == csTokenCode.kEqualEqual
          ? csOperatorType.kEqualEqual
          : csOperatorType.kNotEqual);
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_Relational_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // Equality only accepts numeric operands, so strings and booleans can't be compared here.
        if (!allow_semantic_errors) {
          if (!csValueType.NumericType(lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of '==' operator: " +
              "only numeric types currently supported."),
              csTokenizer.the.Get());
            return null;
          }
          if (!csValueType.NumericType(rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of '==' operator: " +
              "only numeric types currently supported."),
              csTokenizer.the.Get());
            return null;
          }

          // The types must also be mutually compatible, in addition to both being numeric.
          if (!csValueType.Compatible_Types(lhs.ReturnType, rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible types for '==' operator: can't compare " +
              "{0} to {1}.",
              lhs.ReturnType.ToString(), rhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for an Relational expression (>, >=, <, <=).
    /// </summary>
    static csRuleClass Parse_Relational_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_Add_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kGreater
          && token.Code != csTokenCode.kGreaterOrEqual
          && token.Code != csTokenCode.kLess
          && token.Code != csTokenCode.kLessOrEqual) {
          break;  // Don't recognize this token, so leave.
        }

        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        be.Line = csTokenizer.the.Get().Line;
        // Only these four codes reach the switch, because the test above has already filtered out
        // every other code.
        switch (token.Code) {
          case csTokenCode.kGreater:
            be.Operator = csOperatorType.kGreater;
            break;
          case csTokenCode.kGreaterOrEqual:
            be.Operator = csOperatorType.kGreaterOrEqual;
            break;
          case csTokenCode.kLess:
            be.Operator = csOperatorType.kLess;
            break;
          case csTokenCode.kLessOrEqual:
            be.Operator = csOperatorType.kLessOrEqual;
            break;
        }
        // This token is an operator, it's something we can use
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_Add_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // Relational checks match the equality checks, and the messages name the actual operator
        // through token.GetString().
        if (!allow_semantic_errors) {
          if (!csValueType.NumericType(lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of '{0}' operator: " +
              "only numeric types currently supported.", token.GetString()),
              csTokenizer.the.Get());
            return null;
          }
          if (!csValueType.NumericType(rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of '{0}' operator: " +
              "only numeric types currently supported.", token.GetString()),
              csTokenizer.the.Get());
            return null;
          }

          if (!csValueType.Compatible_Types(lhs.ReturnType, rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible types for '{0}' operator: can't compare " +
              "{1} to {2}.", token.GetString(), lhs.ReturnType.ToString(), rhs.ReturnType.ToString()),
              csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for an binary expression using + or - tokens.
    /// </summary>
    static csRuleClass Parse_Add_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_Multiply_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kPlus && token.Code != csTokenCode.kMinus)
          break;  // Don't recognize this token, so leave.

        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        be.Line = csTokenizer.the.Get().Line;
        // This token is an operator, it's something we can use
        be.Operator = (token.Code == csTokenCode.kPlus
          ? csOperatorType.kPlus
          : csOperatorType.kMinus);
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_Multiply_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // These messages always say '+', even when the operator is '-'.
        if (!allow_semantic_errors) {
          if (!csValueType.NumericType(lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of '+' operator: " +
              "only numeric types currently supported."),
              csTokenizer.the.Get());
            return null;
          }
          if (!csValueType.NumericType(rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of '+' operator: " +
              "only numeric types currently supported."),
              csTokenizer.the.Get());
            return null;
          }

          if (!csValueType.Compatible_Types(lhs.ReturnType, rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible types for '+' operator: can't add " +
              "{0} to {1}.",
              lhs.ReturnType.ToString(), rhs.ReturnType.ToString()), csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for an binary expression using * or / tokens.
    /// </summary>
    static csRuleClass Parse_Multiply_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      // Left hand side will reside in the binary expression class and will
      // become the right hand side for the next higher object in the expression list.
      csRuleClass lhs = Parse_Unary_Expression(parent_rule, allow_semantic_errors);
      if (lhs == null)
        return null;

      for (;;) {
        csToken token = csTokenizer.the.Get();
        if (token.Code != csTokenCode.kStar && token.Code != csTokenCode.kSlash)
          break;  // Don't recognize this token, so leave.

        csBinaryExpressionClass be = new csBinaryExpressionClass(parent_rule);
        be.Line = csTokenizer.the.Get().Line;
        // This token is an operator, it's something we can use
        be.Operator = (token.Code == csTokenCode.kStar
          ? csOperatorType.kStar
          : csOperatorType.kSlash);
        csTokenizer.the.Next();

        // The right hand side is evaluated at a higher precedence
        csRuleClass rhs = Parse_Unary_Expression(parent_rule, allow_semantic_errors);
        if (rhs == null)
          return null;

        // Multiplication and division only check that both sides are numeric; no compatibility
        // check is made between them.
        if (!allow_semantic_errors) {
          if (!csValueType.NumericType(lhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for left side of '*' operator."), csTokenizer.the.Get());
            return null;
          }
          if (!csValueType.NumericType(rhs.ReturnType)) {
            csError.the.ReportParseError(String.Format("Incompatible type for right side of '*' operator."), csTokenizer.the.Get());
            return null;
          }
        }

        // Determine what the expression will be now.
        // (this becomes the lhs for the next higher precedence)
        lhs.Parent = be;
        rhs.Parent = be;
        be.LeftExpression = lhs;
        be.RightExpression = rhs;

        lhs = be;
      }

      // Return the last expression we built:
      return lhs;
    }

    /// <summary>
    /// Check for unary expressions, i.e., things like !(5 + 5) or -X.
    /// </summary>
    static csRuleClass Parse_Unary_Expression(csRuleClass parent_rule, bool allow_semantic_errors) {
      csToken token = csTokenizer.the.Get();
      switch (token.Code) {
        case csTokenCode.kMinus: {
            csTokenizer.the.Next();

            // Line is taken after Next, so it is the line of the operand token.
            csUnaryExpressionClass ue = new csUnaryExpressionClass(parent_rule);
            ue.Line = csTokenizer.the.Get().Line;
            ue.Operator = csOperatorType.kMinus;
            // Only a single value follows a unary operator. So "-a * b" parses as (-a) * b, and a
            // compound operand needs parentheses.
            ue.Expression = Parse_Single_Value(ue, allow_semantic_errors);
            if (ue.Expression == null)
              return null;

            if (!allow_semantic_errors) {
              if (csValueType.NumericType(ue.Expression.ReturnType) == false) {
                csError.the.ReportParseError(String.Format("Incompatible type for right side of unary minus operator."),
                  csTokenizer.the.Get());
                return null;
              }
            }

            return ue;
          }

        case csTokenCode.kKeywordNot: {
            csTokenizer.the.Next();

            csUnaryExpressionClass ue = new csUnaryExpressionClass(parent_rule);
            ue.Line = csTokenizer.the.Get().Line;
            ue.Operator = csOperatorType.kNot;
            ue.Expression = Parse_Single_Value(ue, allow_semantic_errors);
            if (ue.Expression == null)
              return null;

            if (!allow_semantic_errors) {
              // 'not' requires a numeric operand; a boolean counts as numeric.
              if (csValueType.NumericType(ue.Expression.ReturnType) == false) {
                csError.the.ReportParseError(String.Format("Incompatible type for right side of not operator."),
                  csTokenizer.the.Get());
                return null;
              }
            }

            return ue;
          }
      }

      // It is not a unary operater, so pass along the call
      // to the next level of the expression tree.
      return Parse_Single_Value(parent_rule, allow_semantic_errors);
    }

    /// <summary>
    /// Check for a single value, like an integer constant, variable, float or string.
    /// </summary>
    static csRuleClass Parse_Single_Value(csRuleClass parent_rule, bool allow_semantic_errors) {
      csToken token = csTokenizer.the.Get();
      switch (token.Code) {
        case csTokenCode.kInteger:
          // Return Integer Constant
          csRuleClass ic = new csIntegerConstantRuleClass(parent_rule);
          ic.Line = csTokenizer.the.Get().Line;
          ((csIntegerConstantRuleClass)ic).Value = token.GetInteger();
          csTokenizer.the.Next();
          return ic;

        case csTokenCode.kFloat:
          // Return Float Constant
          csRuleClass fc = new csFloatConstantRuleClass(parent_rule);
          fc.Line = csTokenizer.the.Get().Line;
          ((csFloatConstantRuleClass)fc).Value = token.GetFloat();
          csTokenizer.the.Next();
          return fc;

        case csTokenCode.kKeywordBoolean:
          // Return Boolean Constant
          csRuleClass bc = new csBooleanConstantRuleClass(parent_rule);
          bc.Line = csTokenizer.the.Get().Line;
          ((csBooleanConstantRuleClass)bc).Value = (token.GetString()[0] == 't' ? true : false);
          csTokenizer.the.Next();
          return bc;

        case csTokenCode.kString:
          // Return String Constant
          csRuleClass sc = new csStringConstantRuleClass(parent_rule);
          sc.Line = csTokenizer.the.Get().Line;
          ((csStringConstantRuleClass)sc).Value = token.GetString();
          csTokenizer.the.Next();
          return sc;

        case csTokenCode.kIdentifier:
          // Return a variable or a function
          {
            string token_string = token.GetString();
            // One token of lookahead after the identifier decides between a function call, an
            // indexed list, and a plain variable.
            token = csTokenizer.the.Next();
            if (token.Code == csTokenCode.kOpenParentheses) {
              // Should return a function
              return csFunctionRuleFactory.the.Parse_Source_Code(parent_rule, token_string,
                allow_semantic_errors);
            } else if (token.Code == csTokenCode.kOpenBracket) {
              // Should return a list variable
              if (!allow_semantic_errors
                && !parent_rule.Valid_Variable_Name(token_string, csValueType.kList)) {
                csError.the.ReportParseError(String.Format("Variable name \"{0}\" has not been declared, or is not a list variable.",
                  token_string), token);
                return null;
              }

              // We still have the index to parse ( List [ expression ] )
              token = csTokenizer.the.Next();
              csIndexedVariableExpressionClass ive = new csIndexedVariableExpressionClass(parent_rule);
              // The index is parsed with the indexed-variable node as its parent, and its type is
              // not checked here.
              csRuleClass index_expression = Parse_Expression(ive, allow_semantic_errors);
              if (index_expression == null)
                return null;

              if (!csRuleClass.Skip_Token(csTokenCode.kCloseBracket, "Looking for a right bracket ] at the end of the variable index."))
                return null;
              ive.IndexExpression = index_expression;
              // Line is taken after the closing bracket has been skipped.
              ive.Line = csTokenizer.the.Get().Line;

              ive.Name = token_string;
              return ive;
            } else {
              // Without '(' or '[' the identifier must be a declared scalar. At this point the
              // tokenizer has already moved past the name.
              if (!allow_semantic_errors
                && !parent_rule.Valid_Variable_Name(token_string, csValueType.kScalar)) {
                csError.the.ReportParseError(String.Format("Variable name \"{0}\" has not been declared.",
                  token_string), token);
                return null;
              }

              csVariableExpressionClass vr = new csVariableExpressionClass(parent_rule);
              vr.Line = csTokenizer.the.Get().Line;
              vr.Name = token_string;
              return vr;
            }
          }

        case csTokenCode.kOpenParentheses:
          // Expression, find next expression in list
          csTokenizer.the.Next();
          {
            // A parenthesized expression returns its inner tree directly, with no grouping node;
            // the binary and unary writers put parentheses around compound operands.
            csRuleClass expression = Parse_Expression(parent_rule, allow_semantic_errors);
            if (expression == null)
              return null;
            token = csTokenizer.the.Get();
            if (token.Code != csTokenCode.kCloseParentheses) {
              csError.the.ReportParseError("Expression was missing a right paren \")\"", token);
              return null;
            }
            csTokenizer.the.Next();
            return expression;
          }

        // Reaching end of input here reports a generic error with no token position.
        case csTokenCode.kEOF:
          csError.the.ReportGenericError("Expression ended unexpectedly.");
          return null;

        default:
          csError.the.ReportParseError(String.Format("Illegal token \"{0}\" in expression.", token.GetString()),
            token);
          return null;
      }
    }
  }


  public class csExpressionListClass : csRuleClass {
    /// <summary>
    /// A variable length list of expressions that can make up an expression.
    /// </summary>
    private List<csRuleClass> ExpressionList = new List<csRuleClass>();

    public csExpressionListClass(csRuleClass parent_rule)
      : base(parent_rule) {
    }

    /// <summary>
    /// Add a parsed rule reference.
    /// </summary>
    public void Add_Expression(csRuleClass expr) {
      ExpressionList.Add(expr);
    }

    /// <summary>
    /// Count and the indexer give read-only access; Add_Expression is the only way elements are
    /// added.
    /// </summary>
    public int Count {
      get { return ExpressionList.Count; }
    }

    public csRuleClass this[int i] {
      get { return ExpressionList[i]; }
    }

    /// <summary>
    /// The list is wrapped in a stub list rule, and null is returned if any element failed to
    /// parse.
    /// </summary>
    public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors) {
      csRuleClass expression_list_rule = csExpressionRuleFactory.Parse_Expression_List(parent_rule, allow_semantic_errors);
      if (expression_list_rule != null) {
        csStubExpressionListRuleClass stub_rule = new csStubExpressionListRuleClass(parent_rule, expression_list_rule);
        stub_rule.Line = csTokenizer.the.Get().Line;
        return stub_rule;
      }
      return null;
    }

    /// <summary>
    /// Write out byte code for each expression in the list.
    /// </summary>
    public void Write_Byte_Code_Expressions(BinaryWriter buffer, csCompilerSymbolTable symbol_table,
      XmlDocument xml_doc, XmlNode node) {
      foreach (csRuleClass rule in ExpressionList)
        rule.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
    }

    /// <summary>
    /// Creates the byte code for a list of Expressions.
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table,
      XmlDocument xml_doc, XmlNode node) {
      // Operands are written before the count, so the count sits last on the stack and the items
      // lie below it in list order. A list of three expressions writes their code, then
      // VMIntegerConstant followed by 3.
      Write_Byte_Code_Expressions(buffer, symbol_table, xml_doc, node);

      // Record the number of expressions in the list to Stack
      buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));
      buffer.Write(ExpressionList.Count);
    }

    /// <summary>
    /// Output literal source code for a list of expressions.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      // A separator is written only between elements, so a single element is written with no
      // comma.
      for (int i = 0; i < ExpressionList.Count; i++) {
        ExpressionList[i].Write_Source_Code(buffer, indent, ref line);
        if (i < ExpressionList.Count - 1)
          buffer.Write(", ");
      }
    }
  }

  /// <summary>
  /// Name's getter is private, so the variable name can be set from outside but only read within
  /// the class.
  /// </summary>
  public class csVariableExpressionClass : csRuleClass {
    private csVariablesInScope VarEnum;
    private csSelectableValue<string> VariableName;

    public csVariableExpressionClass(csRuleClass parent_rule)
      : base(parent_rule) {
      VarEnum = new csVariablesInScope(this);
      VariableName = new csSelectableValue<string>(this, VarEnum);
    }

    public string Name {
      private get { return VariableName.Value; }
      set { VariableName.Value = value; }
    }

    /// <summary>
    /// The type is looked up by name each time it is read, so renaming or redeclaring the variable
    /// changes it.
    /// </summary>
    public override csValueType ReturnType {
      get { return Get_Variable_Type(Name, this); }
    }

    /// <summary>
    /// Creates the byte code for a Variable.
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node) {
      // The opcode is followed by the symbol index and then the scope, and this order is part of
      // the bytecode layout. Get_Symbol must find the name, because a null symbol throws here.
      csSymbol symbol = symbol_table.Get_Symbol(Name);
      buffer.Write(csXMLEnumerations.OpCodes.Get("VMRetrieveVariable"));
      buffer.Write(symbol.SymbolIndex);
      buffer.Write(symbol.Scope);
    }

    /// <summary>
    /// Output literal source code for the variable's name.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      buffer.Write(Name);
    }
  }

  public class csIndexedVariableExpressionClass : csRuleClass {
    private csVariablesInScope VarEnum;
    public csRuleClass IndexExpression;
    private csSelectableValue<string> VariableName;

    public csIndexedVariableExpressionClass(csRuleClass parent_rule)
      : base(parent_rule) {
      VarEnum = new csVariablesInScope(this);
      VariableName = new csSelectableValue<string>(this, VarEnum);
      // The default index is a stub until the parser assigns the parsed index.
      IndexExpression = new csStubExpressionRuleClass(this);
    }

    public string Name {
      private get { return VariableName.Value; }
      set { VariableName.Value = value; }
    }

    /// <summary>
    /// Any indexed variable that isn't a float list reads as an integer, so only kFloatList
    /// produces kFloat.
    /// </summary>
    public override csValueType ReturnType {
      get {
        csValueType var_type = Get_Variable_Type(Name, this);
        // Only kFloatList maps to kFloat; every other type falls through to kInteger.
        if (var_type == csValueType.kFloatList)
          return csValueType.kFloat;

        return csValueType.kInteger;
      }
    }

    /// <summary>
    /// Creates the byte code for a Variable.
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node) {
      // The index is emitted first so that VMRetrieveVariableAtIndex finds its index value already
      // on the stack.
      IndexExpression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

      csSymbol symbol = symbol_table.Get_Symbol(Name);
      buffer.Write(csXMLEnumerations.OpCodes.Get("VMRetrieveVariableAtIndex"));
      buffer.Write(symbol.SymbolIndex);
      buffer.Write(symbol.Scope);
    }

    /// <summary>
    /// Output literal source code for the variable name with an index.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      buffer.Write(Name);
      buffer.Write("[");
      IndexExpression.Write_Source_Code(buffer, indent, ref line);
      buffer.Write("]");
    }
  }

  public class csUnaryExpressionClass : csRuleClass {
    private csSourceLabel OperatorControl;

    private csOperatorType UnaryOperator = csOperatorType.kMinus;

    private csRuleClass SingleValueExpression;

    public csUnaryExpressionClass(csRuleClass parent_rule)
      : base(parent_rule) {
      // The label defaults to '-', matching the default operator of kMinus.
      OperatorControl = new csSourceLabel(this, "-");
      SingleValueExpression = new csStubExpressionRuleClass(this);
    }

    public csOperatorType Operator {
      private get { return UnaryOperator; }
      set { UnaryOperator = value; }
    }

    public csRuleClass Expression {
      get { return SingleValueExpression; }
      set { SingleValueExpression = value; }
    }

    public override csValueType ReturnType {
      get { return Expression.ReturnType; }
    }

    /// <summary>
    /// Output literal source code for a unary expression.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      if (Operator == csOperatorType.kMinus) {
        // Negation is wrapped in parentheses, and a compound operand in its own, so -(a + b) is
        // written back as " (-(a + b))".
        buffer.Write(" (-");
        csBinaryExpressionClass.Write_Operand(SingleValueExpression, buffer, indent, ref line);
        buffer.Write(")");
      } else {
        // A compound operand, which the parser only accepts in parentheses, is written in them.
        buffer.Write(" not ");
        csBinaryExpressionClass.Write_Operand(SingleValueExpression, buffer, indent, ref line);
      }
    }

    /// <summary>
    /// Writes the byte code commands for a unary expression
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node) {
      // The operand is emitted before the operator so that VMUnaryOperator finds its value on the
      // stack.
      SingleValueExpression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

      buffer.Write(csXMLEnumerations.OpCodes.Get("VMUnaryOperator"));
      buffer.Write((int)UnaryOperator);
    }
  }

  public class csBinaryExpressionClass : csRuleClass {
    private csRuleClass LeftHandSide;

    private csRuleClass RightHandSide;

    private csSourceLabel OperatorControl;

    private csOperatorType BinaryOperator = csOperatorType.kPlus;

    public csBinaryExpressionClass(csRuleClass parent_rule)
      : base(parent_rule) {
      // Both sides start as stubs and are replaced when the parser sets LeftExpression and
      // RightExpression.
      LeftExpression = new csStubExpressionRuleClass(this);
      RightExpression = new csStubExpressionRuleClass(this);

      OperatorControl = new csSourceLabel(this, "+");
    }

    public csOperatorType Operator {
      private get { return BinaryOperator; }
      set { BinaryOperator = value; }
    }

    public csRuleClass LeftExpression {
      private get { return LeftHandSide; }
      set { LeftHandSide = value; }
    }

    public csRuleClass RightExpression {
      private get { return RightHandSide; }
      set { RightHandSide = value; }
    }

    /// <summary>
    /// The type is derived from both children on every read, so it reflects the current subtrees
    /// rather than a value cached at parse time.
    /// </summary>
    public override csValueType ReturnType {
      get { return csValueType.Get_Compatible_Type(LeftExpression.ReturnType, RightExpression.ReturnType); }
    }

    /// <summary>
    /// Creates the byte code for a binary expression.
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node) {
      // Left is emitted before right, so the machine sees the right operand on top of the stack.
      // Swapping these lines reverses '-', '/' and the relational operators.
      LeftExpression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
      RightExpression.Write_Byte_Code(buffer, symbol_table, xml_doc, node);

      buffer.Write(csXMLEnumerations.OpCodes.Get("VMBinaryOperator"));
      // The operator is written as its enum integer, so reordering or renumbering csOperatorType
      // changes the compiled code.
      buffer.Write((int)Operator);
    }

    /// <summary>
    /// Output Source code for binary expression objects.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      Write_Operand(LeftExpression, buffer, indent, ref line);
      switch (Operator) {
        case csOperatorType.kPlus:
          buffer.Write(" + ");
          break;
        case csOperatorType.kMinus:
          buffer.Write(" - ");
          break;
        case csOperatorType.kStar:
          buffer.Write(" * ");
          break;
        case csOperatorType.kSlash:
          buffer.Write(" / ");
          break;
        case csOperatorType.kEqualEqual:
          buffer.Write(" == ");
          break;
        case csOperatorType.kNotEqual:
          buffer.Write(" != ");
          break;
        case csOperatorType.kGreater:
          buffer.Write(" > ");
          break;
        case csOperatorType.kGreaterOrEqual:
          buffer.Write(" >= ");
          break;
        case csOperatorType.kLess:
          buffer.Write(" < ");
          break;
        case csOperatorType.kLessOrEqual:
          buffer.Write(" <= ");
          break;
        case csOperatorType.kAnd:
          buffer.Write(" and ");
          break;
        case csOperatorType.kOr:
          buffer.Write(" or ");
          break;
      }
      Write_Operand(RightExpression, buffer, indent, ref line);
    }

    /// <summary>
    /// A binary operand is written in parentheses, so the text reads back grouped as the tree is.
    /// </summary>
    internal static void Write_Operand(csRuleClass operand, TextWriter buffer, int indent, ref int line) {
      bool group = operand is csBinaryExpressionClass;
      if (group) buffer.Write("(");
      operand.Write_Source_Code(buffer, indent, ref line);
      if (group) buffer.Write(")");
    }
  }

  public class csVariableReferenceClass : csRuleClass {
    private csVariablesInScope VarEnum;
    private csSelectableValue<string> VariableName;

    /// <summary>
    /// var_type limits the scope enumeration to variables of that type.
    /// </summary>
    public csVariableReferenceClass(csRuleClass parent_rule, csValueType var_type)
      : base(parent_rule) {
      VarEnum = new csVariablesInScope(this);
      VarEnum.VaribleType = var_type;
      VariableName = new csSelectableValue<string>(this, VarEnum);
    }

    public string Name {
      private get { return VariableName.Value; }
      set { VariableName.Value = value; }
    }

    public override csValueType ReturnType {
      get { return Get_Variable_Type(Name, this); }
    }

    /// <summary>
    /// There's no separate tokenizer/parser underneath this one, so we won't delegate the Parse_Source_Code
    /// to another class.
    /// </summary>
    public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors, csValueType var_type) {
      csToken token = csTokenizer.the.Get();
      // Error
      if (token.Code != csTokenCode.kIdentifier) {
        csError.the.ReportParseError("Expecting a variable name (variable reference).", token);
        return null;
      }

      csVariableReferenceClass var_rule = new csVariableReferenceClass(parent_rule, var_type);
      var_rule.Line = csTokenizer.the.Get().Line;
      string name = token.GetString();
      var_rule.Name = name;
      csTokenizer.the.Next();

      // The check runs after Next, so on failure the name token has already been consumed.
      if (!allow_semantic_errors && !parent_rule.Valid_Variable_Name(name, var_type)) {
        csError.the.ReportParseError(String.Format("Variable name \"{0}\" has not been declared.", name), token);
        return null;
      }

      return var_rule;
    }

    public override void SetupDisplay(csEditContextClass edit_context) {
      // The name selector is added before the base setup runs.
      Items.Add(VariableName);
      base.SetupDisplay(edit_context);
    }

    /// <summary>
    /// Creates the byte code for a Variable reference.
    /// </summary>
    public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node) {
      // This pushes the symbol index and then the scope as two plain integer constants, not the
      // variable's value, so the consumer receives a reference rather than a read.
      csSymbol symbol = symbol_table.Get_Symbol(Name);
      buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));
      buffer.Write(symbol.SymbolIndex);
      buffer.Write(csXMLEnumerations.OpCodes.Get("VMIntegerConstant"));
      buffer.Write(symbol.Scope);
    }

    /// <summary>
    /// Output literal source code for a variable.
    /// </summary>
    public override void Write_Source_Code(TextWriter buffer, int indent, ref int line) {
      buffer.Write(Name);
    }

    /// <summary>
    /// Returns true when the name is not valid in scope, and sets the error text shown on the name
    /// control.
    /// </summary>
    public override bool CheckForErrors() {
      VariableName.Error = !VarEnum.Is_Valid();
      if (VariableName.Error)
        VariableName.ErrorText = "Variable doesn't exist (not declared).";
      return VariableName.Error;
    }
  }
}
