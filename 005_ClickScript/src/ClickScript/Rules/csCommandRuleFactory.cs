/*
 * Maps command rules to their descriptions so that the parser can pick a rule class from the first
 * token of a statement and the editor can list commands by name. A csCommandRuleDescription is
 * built in one of two ways. It can describe the generic csCommandRuleClass from a display name
 * plus token and parameter elements, or it can read a rule type's static IdentifyingToken,
 * DisplayName and optional Category properties and its public Parse_Source_Code method by
 * reflection. Register_Rule stores each description in the singleton factory under both its
 * display name and its token. Later lookups use those two dictionaries: by name for
 * Create_Command, Has_Rule and the drag-drop tree, and by token for Parse_Source_Code.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;

using ClickScript.Sym;

namespace ClickScript.Rules
{
    /// <summary>
    /// Groups command display names under one category name for the drag-drop tree; CompareTo
    /// compares names only, so List.Sort orders categories alphabetically.
    /// </summary>
    public class csCommandCategory : IComparable<csCommandCategory>
    {
        public string Name;
        public List<string> CommandNames = new List<string>();

        public csCommandCategory(string category_name)
        {
            Name = category_name;
        }

        public int CompareTo(csCommandCategory other)
        {
            return Name.CompareTo(other.Name);
        }
    }



    /// <summary>
    /// Describes one command rule: the class that builds it, the name and token it is known by,
    /// and, for the generic command class, the tokens and parameters that make up its syntax.
    /// </summary>
    public class csCommandRuleDescription
    {
        public Type RuleType;

        public string DisplayName;
        public string Category;

        public int CommandToken;

        /// <summary>
        /// Holds boxed int token codes and csParameterDescription objects in syntax order.
        /// </summary>
        public List<Object> Elements = new List<Object>();

        /// <summary>
        /// Set only by the Type constructor; the factory invokes it statically with (parent_rule,
        /// allow_semantic_errors) for any rule type other than csCommandRuleClass.
        /// </summary>
        public MethodInfo ParseFunction;

        public string OpCodeName;
        public bool HaltsExecution;

        /// <summary>
        /// Deprecated commands are left out of the drag-drop tree but stay in both dictionaries, so
        /// they can still be created by name and parsed.
        /// </summary>
        public bool Deprecated;

        /// <summary>
        /// Describes a command handled by the generic csCommandRuleClass, so RuleType is fixed to
        /// that class.
        /// </summary>
        public csCommandRuleDescription(string display_name, string op_code_name, string category, bool halts_execution, bool deprecated)
        {
            RuleType = typeof(csCommandRuleClass);

            DisplayName = display_name;
            OpCodeName = op_code_name;
            Category = category;
            HaltsExecution = halts_execution;

            // The display name is registered as a token, and that code becomes this description's
            // key in ParseDescriptions.
            CommandToken = csTokenCodeEnum.Register_Token(display_name);

			Deprecated = deprecated;

            // Elements starts as [command token, ';']; each Add_*_Element call inserts before the
            // last entry, so adding "to" and then a parameter gives [command, "to", parameter,
            // ';'].
            Elements.Add(CommandToken);
            Elements.Add(csTokenCodeEnum.T_SEMICOLON);
        }

	    /// <summary>
	    /// GetValue(null, null) reads a static property; IdentifyingToken and DisplayName must
	    /// exist, or pi is null and the read throws.
	    /// </summary>
	    public csCommandRuleDescription(Type rule_type)
		{
			RuleType = rule_type;

            PropertyInfo pi;

			pi = rule_type.GetProperty("IdentifyingToken");
			CommandToken = (int)pi.GetValue(null, null);

			pi = rule_type.GetProperty("DisplayName");
			DisplayName = (string)pi.GetValue(null, null);

            pi = rule_type.GetProperty("Category");
            // When the type has no Category property, Category stays null and Add_Drag_Drop_Rules
            // puts the command at the top level of the tree.
            if (pi != null)
            {
                Category = (string)pi.GetValue(null, null);
            }

			// GetMethod with only a name searches public methods, so a rule's parser must be a
			// public method with exactly this name.
			ParseFunction = rule_type.GetMethod("Parse_Source_Code");		
		}

		/**************************************************************
			Setup
		**************************************************************/
		public void Add_Syntax_Element(string element)
		{
			int token;
			// Only the registered code is kept in Elements, not the word itself.
			token = csTokenCodeEnum.Register_Token(element);

			Add_Token_Element(token);
		}

		/**************************************************************
			Setup
		**************************************************************/
		public void Add_Token_Element(int token_code)
		{
			// Add them before the semicolon because the semicolon was added for us.
			Elements.Insert(Elements.Count-1, token_code);
		}

		/**************************************************************
			Setup
		**************************************************************/
		public void Add_Parameter_Element(csParameterDescription parameter)
		{
			// Add them before the semicolon because the semicolon was added for us.
			Elements.Insert(Elements.Count-1, parameter);
		}
	}

	/**************************************************************
		csCommandRuleFactory
	**************************************************************/
	public sealed class csCommandRuleFactory
	{
		/// <summary>
		/// Keyed by display name; serves Create_Command, Has_Rule and the drag-drop tree.
		/// </summary>
		private Dictionary<string, csCommandRuleDescription>	RuleDescriptions = new Dictionary<string, csCommandRuleDescription>();
		/// <summary>
		/// Keyed by the command's first token code; serves Parse_Source_Code.
		/// </summary>
		private Dictionary<Int32, csCommandRuleDescription>	ParseDescriptions = new Dictionary<int, csCommandRuleDescription>();

		/// <summary>
		/// Created on first use of the class; the private constructor keeps this the only instance,
		/// which "the" returns.
		/// </summary>
		private static readonly csCommandRuleFactory instance = new csCommandRuleFactory();

        private csCommandRuleFactory()
		{
		}

		public static csCommandRuleFactory the
		{
			get
			{
				return instance;
			}
		}

		/**************************************************************
			Register_Rule(csCommandRuleDescription description)
		**************************************************************/
		public void Register_Rule(csCommandRuleDescription	description)
		{
			// Dictionary.Add throws on a duplicate key: a repeated display name throws before
			// anything is stored, while a repeated token throws after the name entry is already in
			// place.
			RuleDescriptions.Add(description.DisplayName, description);
			ParseDescriptions.Add(description.CommandToken, description);
		}

		/**************************************************************
			Create_Command(string display_name, csRuleClass parent_rule)
		**************************************************************/
		public csRuleClass Create_Command(string display_name, csRuleClass parent_rule)
		{
			csCommandRuleDescription description;

			if (!RuleDescriptions.TryGetValue(display_name, out description))
			{
				// An unknown display name yields null rather than an exception.
				return null;
			}

            csRuleClass rule = null;

            // Generic commands are given their description so the instance knows its syntax; any
            // other rule type is built through a constructor that takes only the parent rule.
            if (description.RuleType == typeof(csCommandRuleClass))
            {
                rule = new csCommandRuleClass(parent_rule, description);
            }
            else
            {
                rule = (csRuleClass)Activator.CreateInstance(description.RuleType, parent_rule);
            }

			return rule;
		}

		/**************************************************************
		Add all of our rules to a drag drop tree.
		**************************************************************/
		public void Add_Drag_Drop_Rules(TreeNode top_level_node)
		{
			List<string> no_category_commands = new List<string>();

			List<csCommandCategory> categories = new List<csCommandCategory>();

            foreach (var pair in RuleDescriptions)
            {
                if (pair.Value.Deprecated)
                {
                    continue;
                }

				// Block rules, like deprecated ones, are not offered for dragging.
				if (pair.Value.RuleType == typeof(csCommandBlockRuleClass))
				{
					continue;
				}

				if (pair.Value.Category != null)
				{
					// Stays -1 when the linear search below finds no category with this name yet.
					int index = -1;

					// see if we have a category
					for (int i = 0; i < categories.Count; ++i)
					{
						if (categories[i].Name == pair.Value.Category)
						{
							index = i;

							break;
						}
					}

					// add it if we don't have a category
					if (index == -1)
					{
						csCommandCategory	category = new csCommandCategory(pair.Value.Category);
						category.CommandNames.Add(pair.Value.DisplayName);

						categories.Add(category);
					}
					else
					{
						categories[index].CommandNames.Add(pair.Value.DisplayName);
					}
				}
				else
				{
					no_category_commands.Add(pair.Value.DisplayName);
				}
			}

			// sort categories for display sorting
			categories.Sort();

			// Make nodes for categories
			foreach (csCommandCategory category in categories)
			{
				// Each category becomes a collapsed node holding its command names in sorted
				// order, for example a "Logging" node with a "log" child.
				TreeNode node = new TreeNode(category.Name);
				node.Collapse();

				top_level_node.Nodes.Add(node);
				
				// Sort and stuff our command names in
				category.CommandNames.Sort();

				foreach (string command_name in category.CommandNames)
				{
					TreeNode child = new TreeNode(command_name);

					node.Nodes.Add(child);
				}
			}

			// sort our no category commands for display
			no_category_commands.Sort();

			// add the commands that don't have categories
			foreach (string command_name in no_category_commands)
			{
				// Uncategorized commands come after all category nodes, directly under the top
				// node, in sorted order.
				TreeNode node = new TreeNode(command_name);

				top_level_node.Nodes.Add(node);
			}
		}

		public bool Has_Rule(string display_name)
		{
			csCommandRuleDescription description;

			if (RuleDescriptions.TryGetValue(display_name, out description))
			{
				return true;
			}

			return false;
		}

		/**************************************************************
			Parse_Source_Code
		**************************************************************/
		public csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			// Check for a method call
			csToken token;

			// Get reads the current token without moving past it, so whichever parser is chosen
			// below still starts at the command's first token.
			token = csTokenizer.the.Get();
            if (token.Code == csTokenCodeEnum.T_IDENTIFIER)
            {
                // An identifier followed by '(' is parsed as a method call; an identifier without
                // '(' falls through and is looked up by the identifier token code like any other
                // token.
                if (csTokenizer.the.LookAhead().Code == csTokenCodeEnum.T_LPAREN)
                {
				    // We need to parse this as a method call
				    return csCallMethodRuleClass.Parse_Source_Code(parent_rule, allow_semantic_errors);
                }
            }

			csCommandRuleDescription description;

			// Get the description for the command rule.
			if (!ParseDescriptions.TryGetValue(token.Code, out description))
			{
				// An unknown first token reports an error quoting the token's text and returns
				// null, leaving the tokenizer on that token.
				string	error;

				error = String.Format("I don't have a command that starts with \"{0}\"", token.GetString());
				csError.the.ReportParseError(error, token);

                // This is fatal because I don't recover from it anywhere.
				return null;
            }

			// Dedicated rule types parse themselves through the reflected method; generic commands
			// are parsed against the description's Elements.
			if (description.RuleType != typeof(csCommandRuleClass))
			{
				return (csRuleClass)description.ParseFunction.Invoke(null, new Object[] {parent_rule, allow_semantic_errors});
			}

			// Parse a script function using the stream
			return csCommandRuleClass.Parse_Command_Rule(parent_rule, allow_semantic_errors, description);
		}
	}
}
