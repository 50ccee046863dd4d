#region Using Directives
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
#endregion

namespace ClickScript.Rules
{
	/// <summary>
	/// Singleton class for holding onto all of our event handler rule descriptions. Exposes 
	/// a create function to handle all of the rule creation and parsing for each
	/// event handler rule, hence the factory class
	/// </summary>
	public sealed class csEventHandlerRuleFactory
	{
		#region Private Member Variables
		//---------------------------------------------------------
		// private dictionary list for keeping track of event handler rule descriptions
		private Dictionary<string, csEventHandlerRuleDescription> RuleDescriptions = new Dictionary<string, csEventHandlerRuleDescription>();
		
		//---------------------------------------------------------
		// private dictionary list for parsing
		private Dictionary<int, csEventHandlerRuleDescription> ParseDescriptions = new Dictionary<int, csEventHandlerRuleDescription>();
		#endregion Private Member Variables

		#region Public Static Properties
		// singleton
		public static csEventHandlerRuleFactory the { get { return instance; } }
		#endregion

		#region Public Functions
		private csEventHandlerRuleFactory() { }
		#endregion Public Functions

		#region Public Functions
		public void Register_Rule(csEventHandlerRuleDescription description)
		{
			// two dictionaries one for creating by name and one for parsing
			RuleDescriptions.Add(description.DisplayName, description);
			ParseDescriptions.Add(description.RuleToken, description);
		}

		public void Add_Drag_Drop_Rules(TreeNode category_node)
		{
			// iterate through each rule description we have and build
			// up some drag and drop items.  I've ordered them by Display Name
			IOrderedEnumerable<csEventHandlerRuleDescription> descrip_list = from x in RuleDescriptions.Values orderby x.DisplayName select x;

			// iterate across the sorted list and add each rule to the category node
			foreach (csEventHandlerRuleDescription descrip in descrip_list)
			{
				// create the node entry for our rule
				TreeNode node = new TreeNode(descrip.DisplayName);

				// add it to our tab
				category_node.Nodes.Add(node);
			}
		}

		// create an event handler from it's display name and put it in the 
		// location we want
		public csRuleClass Create_Event_Handler(string display_name, csRuleClass parent_rule)
		{
			// try for the grab
			csEventHandlerRuleDescription desc;
			// An unknown name yields null rather than an exception.
			if (RuleDescriptions.TryGetValue(display_name, out desc) == false)
				return null;

			// send it away
			csRuleClass rule = new csEventHandlerClass(parent_rule, desc);
			return rule;
		}

		public bool Has_Rule(string display_name)
		{
			csEventHandlerRuleDescription desc;
			if (RuleDescriptions.TryGetValue(display_name, out desc) == true)
				return true;
			return false;
		}

		/// <summary>
		/// Do the real work of parsing the event handler script code.
		/// </summary>
		/// <param name="parent_rule"></param>
		/// <returns></returns>
		public csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csToken tok = csTokenizer.the.Get();
			csEventHandlerRuleDescription desc;
			// try the parse out the proper event handler rule
			if (ParseDescriptions.TryGetValue(tok.Code, out desc) == false)
			{
				string error_str = string.Format("I don't have an event handler that starts with \"{0}\"", tok.GetString());
				csError.the.ReportParseError(error_str, tok);
				return null;
			}

			// send it away
			return csEventHandlerClass.Parse_Event_Handler_Rule(parent_rule, allow_semantic_errors, desc);
		}
		#endregion Public Functions

		#region Private Member Variables
    /// <summary>
    /// Static readonly initialisation creates the single instance before first use; the private
    /// constructor prevents others.
    /// </summary>
    private static readonly csEventHandlerRuleFactory instance = new csEventHandlerRuleFactory();
		#endregion Private Member Variables
	}
}
