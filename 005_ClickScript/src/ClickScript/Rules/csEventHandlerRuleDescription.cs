#region Using Directives
using System.Collections.Generic;
#endregion

namespace ClickScript.Rules
{
	/// <summary>
	/// Simple class for describing an event handler rule: its name, the event
	/// it handles, its syntax elements and its input parameters.
	/// </summary>
	public class csEventHandlerRuleDescription
	{
		#region Public Member Variables
		//--------------------------------------------------------
		// Name of the rule, set at register time.
		public string DisplayName;
		
		//--------------------------------------------------------
		// Token registered for the rule's name
		public int RuleToken;

		//--------------------------------------------------------
		// DicesAndSlicesEventType that we are trying to support, 
		// stored here for quick reference as well
		public int EventType;

		//--------------------------------------------------------
		// True if this handler rule is only allowed in state sections,
		// false otherwise
		public bool OnlyAllowedInStates;

		//--------------------------------------------------------
		// The elements to the rule, set parameters are passed in via
		//  the RuleToken, then syntax can be intermixed with csParameter
		//  types.
		//  The order the members are added dictates the order they should
		//  show up in the rule.
		public List<object> Elements = new List<object>();

		//--------------------------------------------------------
		// Parameter list populated with csParameterDescriptions
		public List<csParameterDescription> Parameters = new List<csParameterDescription>();

		#endregion Public Member Variables

		#region Public Functions

	/// <summary>
	/// Initialize class and add the identifying token to the elements list
	/// </summary>
		public csEventHandlerRuleDescription(
			string display_name,		// name of the rule for drag-n-drop
			int evt_type,				// type of event that the DnS VM will throw for this rule
			bool only_in_states)		// true if this guy can only show up inside a 'state' block
		{
            DisplayName = display_name;

			// keep track of our event type
			EventType = evt_type;
			
      // setup our rule's identifying token
      RuleToken = csTokenCodeEnum.Register_Token(display_name);

			// stick 'em in to jar
			OnlyAllowedInStates = only_in_states;

      // add our identifying token to the elements
      Elements.Add(RuleToken);
		}

    // add syntax, some type of keyword that goes between your parameters, syntax
    // must fit within the symbol dictionary
    public void Add_Syntax_Element(string element)
    {
      // The keyword is registered as a token and stored by its code, just like a raw token
      // element.
      int code = csTokenCodeEnum.Register_Token(element);
      Add_Token_Element(code);
    }
    
		// add a token element
		public void Add_Token_Element(int token_code)
		{
			Elements.Add(token_code);
		}

		// add a parameter element
		public void Add_Parameter_Element(csParameterDescription parameter)
		{
			Elements.Add(parameter);
		}

		// add a parameter that is inputted because of our event type
		public void Add_Input_Parameter(csParameterDescription parameter)
		{
			// Input parameters go into Parameters, not Elements, so they do not show up as syntax
			// in the rule.
			Parameters.Add(parameter);
		}

		#endregion Public Functions
	}
}
