/*
 * Lists the variable names that the target rule reports for VaribleType, as a dynamic enumeration
 * of strings whose value is the chosen name.
 */
using System;
using System.Collections.Generic;

namespace ClickScript.Rules
{
	class csVariablesInScope : csDynamicEnumeration<string>
	{
		public csVariablesInScope(csRuleClass target_rule)
		{
			Target = target_rule;
			Value = "my_variable";
		}

		public override string ToString()
		{
			return Value;
		}

		public override bool Set_From_String(string str)
		{
			Value = str;
			return true;
		}
		public override string FromString(string str)
		{
			for(int i=0;i<ItemNames.Count;i++)
			{
				if(ItemNames[i] == str) return str;
			}
			return null;
		}
		public override string[] Get_Items()
		{
			ItemNames.Clear();
			Target.Get_Variable_Names(ItemNames, Target, VaribleType);
			return ItemNames.ToArray();
		}


		public bool Is_Valid()
		{
			// The names are refreshed first, so the result reflects the target's names at this
			// moment.
			Get_Items();
			if(ItemNames.IndexOf(Value) != -1) return true;
			return false;
		}
		private List<string> ItemNames = new List<string>();

		public csRuleClass Target;
		public csValueType VaribleType = csValueType.kVariant;
	}
}
