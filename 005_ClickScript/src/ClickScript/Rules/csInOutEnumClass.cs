/*
 * Maps between integer codes and names for an enumeration with the single name "in" at code kIn
 * (0). FromString searches the name table and returns -1 when nothing matches; Set_From_String
 * stores that result and reports it as false.
 */
using System.Windows.Forms;
using ClickScript.Edit;

namespace ClickScript.Rules
{
    public partial class csInOutEnumClass : csDynamicEnumeration<int>
    {
		private static string[]  TypeNames = new string[] { "in" };
        public const int kIn = 0;

        public csInOutEnumClass( int new_value )
        {
            Value = new_value;
        }

        public override string[] Get_Items()
        {
            return TypeNames;
        }

        public override bool Set_From_String(string str)
        {
            Value = FromString(str);
            return (Value != -1);
        }

        public override int FromString(string str)
        {
            for (int item = 0; item < TypeNames.Length; ++item)
            {
                if (TypeNames[item] == str)
                    return (int)item;
            }
            return -1;   //Error.
        }

        public override string ToString()
        {
            // Indexes the name table directly, so Value must be a valid code here.
            return TypeNames[Value];
        }
    }
};
