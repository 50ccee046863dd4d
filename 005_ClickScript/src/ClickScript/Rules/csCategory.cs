/*
 * Pairs a category name with a list of names, and orders categories by comparing their names with
 * string.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClickScript.Rules
{    
    public class csCategory : IComparable<csCategory>
    {
        public string CategoryName;
        public List<string> Names = new List<string>();

        public csCategory(string category_name)
        {
            this.CategoryName = category_name;
        }

        /// <summary>
        /// This is a culture-sensitive string comparison, and a null CategoryName on this instance
        /// throws.
        /// </summary>
        public int CompareTo(csCategory other)
        {
            return this.CategoryName.CompareTo(other.CategoryName);
        }

    }
}
