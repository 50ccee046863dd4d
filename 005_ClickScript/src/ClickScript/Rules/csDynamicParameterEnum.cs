using System;
using System.Collections.Generic;

using ClickScript.Edit;

namespace ClickScript.Rules
{
    /// <summary>
    /// Sets the csdynamicenum interface to a specific set of range values. Used for editing
    /// parameters with an enumeration association.
    /// </summary>
	public class csDynamicParameterEnum : csDynamicEnumeration<int>
	{
		List<KeyValuePair<string, int>> Labels;

		public csDynamicParameterEnum(List<KeyValuePair<string, int>> labels)
		{
			Labels = labels;
			// Requires at least one label, because an empty list throws here.
			Value = labels[0].Value;
		}

		public override string ToString()
		{
			// Find returns a default pair when no value matches, and its null key gives an empty
			// string.
			KeyValuePair<string, int> pair = Labels.Find(x => { return x.Value.Equals(this.Value);} );

			if (!string.IsNullOrEmpty(pair.Key))
				return pair.Key;

			return string.Empty;
		}

		public override string[] Get_Items()
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<string, int> p in Labels)
			{
				items.Add(p.Key);
			}
			return items.ToArray();
		}

		/// <summary>
		/// The label match is exact and case-sensitive. On no match the current value is left
		/// unchanged.
		/// </summary>
		public override bool Set_From_String(string str)
		{
            foreach (KeyValuePair<string, int> p in Labels)
			{
				if (p.Key == str)
				{
					Value = p.Value;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the value that corresponds to the passed in text label.
		/// </summary>
		public override int FromString(string str)
		{
            if (Set_From_String(str))
                return Value;

            // An unknown label gives -1, which cannot be told apart from a label whose value
            // really is -1.
            return -1;
		}
	}
}
