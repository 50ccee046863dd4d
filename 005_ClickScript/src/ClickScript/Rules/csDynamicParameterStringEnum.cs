using System;
using System.Collections.Generic;

using ClickScript.Edit;

namespace ClickScript.Rules
{
    /// <summary>
    /// Sets the csdynamicenum interface to a specific set of range values. Used for editing
    /// parameters with an enumeration association.
    /// </summary>
    public class csDynamicParameterStringEnum : csDynamicEnumeration<string>
    {
        List<string> Labels;

        public csDynamicParameterStringEnum(List<string> labels)
        {
            Labels = labels;
            // An empty label list is allowed and starts the value as an empty string.
            this.Value = Labels.Count > 0 ? Labels[0] : string.Empty;
        }

        public override string ToString()
        {
            return this.Value;
        }

        public override string[] Get_Items()
        {
            return Labels.ToArray();
        }

        /// <summary>
        /// Only a listed label is accepted; anything else leaves Value unchanged and returns false.
        /// </summary>
        public override bool Set_From_String(string str)
        {
            if (Labels.Contains(str))
            {
                this.Value = str;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the value that corresponds to the passed in text label.
        /// </summary>
        public override string FromString(string str)
        {
            if (Set_From_String(str))
                return str;

            return string.Empty;
        }
    }
}
