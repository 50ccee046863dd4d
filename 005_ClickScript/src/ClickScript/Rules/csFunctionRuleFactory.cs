using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClickScript.Rules
{
    /// <summary>
    /// Describes a parameter of a function that can be called from within a rule.
    /// </summary>
    public class csParameterDescription
    {
        public string Name;
        public csValueType VarType;

        /// <summary>
        /// If this flag is set, the parameter will be an enumerated value
        /// hard-coded with a specific set of possible values.
        /// </summary>
        public bool IsEnum;

        /// <summary>
        /// The list of enumeration lables.
        /// </summary>
        public List<KeyValuePair<string, int>> EnumeLabels;

        /// <summary>
        /// Marks a parameter that is parsed as a variable reference of VarType rather than as an
        /// expression.
        /// </summary>
        public bool IsReference;

        /// <summary>
        /// Marks a parameter that is parsed as an expression list; no single type check is made
        /// against VarType.
        /// </summary>
        public bool IsExpresssionList;

        public csEditableValue<string>.FieldTypeEnum FieldType;

	    public csParameterDescription(string name, csValueType var_type)
	    {
		    Name = name;
		    VarType = var_type;
	    }
    }

    /// <summary>
    /// Describes a callable function: its name, bytecode ID, return type, category in the function
    /// tree and ordered parameters.
    /// </summary>
    public class csFunctionRuleDescription
    {
        public string Category;

        /// <summary>
        /// The text name of the function (ie: "GotoState").
        /// </summary>
        public string Name;

        /// <summary>
        /// The ID of the function for bytecode purposes.
        /// </summary>
        public int ID;

        /// <summary>
        /// The return type of the function.
        /// </summary>
        public csValueType ReturnType;

        /// <summary>
        /// A list of the parameters that this function takes.
        /// </summary>
        public List<csParameterDescription> ParameterList = new List<csParameterDescription>();

        /// <summary>
        /// Full used constructor.
        /// </summary>
        /// <param name="func_name"></param>
        /// <param name="func_id"></param>
        /// <param name="return_type"></param>
        public csFunctionRuleDescription(string func_name, int func_id, csValueType return_type, string category)
        {
            Name = func_name;
            ID = func_id;
            ReturnType = return_type;
            Category = category;
        }

        /// <summary>
        /// One parameter initialization. Other parameters are
        /// added to ParameterList.
        /// </summary>
        /// <param name="func_name"></param>
        /// <param name="func_id"></param>
        /// <param name="return_type"></param>
        /// <param name="param1_type"></param>
        public csFunctionRuleDescription(string func_name, int func_id, csValueType return_type, string category, string param1_name, csValueType param1_type)
        {
            Name = func_name;
            ID = func_id;
            ReturnType = return_type;
            Category = category;
            ParameterList.Add(new csParameterDescription(param1_name, param1_type));
        }
	}

    /// <summary>
    /// Singleton class for parsing functions. The edit context will
    /// initialize the singleton with the function descriptions used
    /// by the game we are customizing.
    /// </summary>
    public sealed class csFunctionRuleFactory
    {
        /// <summary>
        /// Built once when the type is first used; every caller shares this one function table.
        /// </summary>
        static readonly csFunctionRuleFactory instance = new csFunctionRuleFactory();

        Dictionary<string, csFunctionRuleDescription> Functions = new Dictionary<string,csFunctionRuleDescription>();

        csFunctionRuleFactory() {}

        public static csFunctionRuleFactory the
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate name, so each function name can be registered only
        /// once.
        /// </summary>
        public void Register_Rule(csFunctionRuleDescription func)
        {
            Functions.Add(func.Name, func);
        }

        /// <summary>
        /// Call this when you want to parse a function. The rule factory looks up the named
        /// function and parses its parameters according to the mapped parameter types.
        /// </summary>
        /// <param name="parent_rule"></param>
        /// <returns></returns>
        public csRuleClass Parse_Source_Code(csRuleClass parent_rule, string function_name, bool allow_semantic_errors)
        {
            // Parses "name( p1, p2, ... )" with the tokenizer positioned just after the function
            // name. On any failure an error is reported and null is returned, so the partial rule
            // is dropped.
            csFunctionRuleDescription description;

            /// Find the description of the next function.
            if (!Functions.TryGetValue(function_name, out description))
            {
                string error = String.Format("I don't have a function named \"{0}\"",
                    function_name);
                csError.the.ReportParseError(error, csTokenizer.the.Get());
                return null;
            }

            csFunctionRuleClass new_rule = new csFunctionRuleClass(parent_rule);
            new_rule.Name = description.Name;
            new_rule.FunctionID = description.ID;
            new_rule.FunctionReturnType = description.ReturnType;

            // Make sure we're looking at a left paren
            if (!csRuleClass.Skip_Token(TokenCodeEnum.kOpenParen, "Expecting '(' after the function name."))
            {
                return null;
            }

            // Loop through and parse the parameters dictated by the function name
            for (int i = 0; i < description.ParameterList.Count; i++)
            {
                csRuleClass child_rule = null;

                if (description.ParameterList[i].IsReference)
                {
                    // Reference parameters are parsed against parent_rule, not new_rule, unlike
                    // the other two kinds.
                    child_rule = csVariableReferenceClass.Parse_Source_Code(parent_rule, allow_semantic_errors, description.ParameterList[i].VarType);
                }
                else if (description.ParameterList[i].IsExpresssionList)
                {
                    child_rule = csExpressionRuleFactory.Parse_Expression_List(new_rule, allow_semantic_errors);
                }
                else
                {
                    child_rule = csExpressionRuleFactory.Parse_Expression(new_rule, allow_semantic_errors);

                    // The parameter types should match.
                    if (child_rule != null && !allow_semantic_errors && !csValueType.Compatible_Types(description.ParameterList[i].VarType, child_rule.ReturnType))
                    {
                        csError.the.ReportParseError(string.Format("Incompatible type for parameter {0}, looking for a {1}, but got {2} instead.",
                            i + 1, description.ParameterList[i].VarType.ToString(), child_rule.ReturnType.ToString()),
                            csTokenizer.the.Get());
                        return null;
                    }

                }

                if (child_rule == null)
                {
                    return null;
                }

                new_rule.Add_Parameter(child_rule);

                // For all but the last parameter, make sure there is a common following the expression.
                if (i < description.ParameterList.Count - 1)
                {
                    if (!csRuleClass.Skip_Token(TokenCodeEnum.kComma, "Expecting a comma. Not enough parameters to function?"))
                    {
                        return null;
                    }
                }
            }

            // Make sure we're looking at a right paren
            if (!csRuleClass.Skip_Token(TokenCodeEnum.kCloseParen, "Expecting ')' at the end of the parameter list."))
            {
                return null;
            }

            return new_rule;
        }

        /// <summary>
        /// Fills the drag and drop tree: one collapsed node for each category, holding its
        /// functions in sorted order, followed by the uncategorized functions, also sorted, at the
        /// top level.
        /// </summary>
        public void Add_Drag_Drop_Rules(TreeNode category_node)
        {
            List<string> uncategorized = new List<string>();
            List<csCategory> categorized = new List<csCategory>();

            /// Add the possible categories.
            foreach (KeyValuePair<string, csFunctionRuleDescription> desc in Functions)
            {
                csFunctionRuleDescription func = desc.Value;

                /// Build the display name for the description.
                string display_name = String.Format("{0}( ", func.Name);
                for (int i = 0; i < func.ParameterList.Count; i++)
                {
                    csParameterDescription param = func.ParameterList[i];
                    display_name += param.Name;
                    if (i != func.ParameterList.Count - 1)
                    {
                        display_name += ", ";
                    }
                }
                display_name += " )";

                if (func.Category != null)
                {
                    int categorized_index = -1;
                    // Categories are matched by a linear search on name, so each distinct category
                    // string yields exactly one node.
                    for (int i = 0; i < categorized.Count; i++)
                    {
                        if (categorized[i].CategoryName == func.Category)
                        {
                            categorized_index = i;
                            break;
                        }
                    }

                    if (categorized_index == -1)
                    {
                        csCategory cat = new csCategory(func.Category);
                        cat.Names.Add(display_name);
                        categorized.Add(cat);
                    }
                    else
                    {
                        categorized[categorized_index].Names.Add(display_name);
                    }
                }
                else
                {
                    uncategorized.Add(display_name);
                }
            }

            /// Separate the command rules by category.
            categorized.Sort();

            foreach (csCategory cat in categorized)
            {
                TreeNode category = new TreeNode(cat.CategoryName);
                category.Collapse();
                category_node.Nodes.Add(category);

                cat.Names.Sort();
                foreach (string name in cat.Names)
                {
                    TreeNode command_node = new TreeNode(name);
                    category.Nodes.Add(command_node);
                }
            }

            uncategorized.Sort();

            /// Add the rules that don't have a category now.
            foreach (string name in uncategorized)
            {
                TreeNode command_node = new TreeNode(name);
                category_node.Nodes.Add(command_node);
            }
        }

        /// <summary>
        /// Matches when the name contains any registered function name as a substring, not only
        /// when it equals one.
        /// </summary>
        public bool Has_Rule(string name)
        {
            foreach (KeyValuePair<string, csFunctionRuleDescription> rule in Functions)
            {
                if (name.Contains(rule.Key))
                    return true;
            }

            return false;
        }
    }
}
