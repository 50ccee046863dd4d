/*
 * Wraps an integer type code for script values: codes below kMaxActualType are concrete types, and
 * codes above it are wildcards (any, list, atomic) used when matching types. Codes convert to and
 * from int implicitly, and to and from display names by their position in TypeNames. A comparison
 * such as type == kInteger therefore builds a temporary instance and compares the two Values.
 * Get_Compatible_Type resolves a pair of codes to the type they can share, and Compatible_Types
 * turns that result into a yes or no answer.
 */
using System;
using System.Windows.Forms;
using PFUtils;
using FIGSYS_enums;

namespace ClickScript
{
    public partial class csValueType : csDynamicEnumeration<int>
    {
        public const int kNoType = 0;
        public const int kBoolean = 1;
        public const int kInteger = 2;
        public const int kIntegerList = 3;
        public const int kFloat = 4;
		public const int kVector2i = 5;
		public const int kVector2iList = 6;
		public const int kString = 7;
		public const int kStringConstant = 8;
		public const int kMemoryAddress = 9;
        public const int kAutomaticVariable = 10;
        public const int kMaxActualType = 11;
        public const int kAnyType = 12;
        public const int kListType = 13;
        public const int kAtomicType = 14;
        public const int kMaxType = 15;

        /// <summary>
        /// Each name sits at the index of its code, so FromString and ToString depend on this order
        /// matching the constants: 16 entries for codes 0 through 15.
        /// </summary>
        private static String[] TypeNames = new string[] { "notype", "boolean", 
            "integer", "integerList", "float", "vector2i", "vector2iList", "string", 
            "string constant", "memory address", "automatic variable", "max_actual_type", "any_type", 
            "any_list_type", "any_atomic_type", "maxtype" };

        /// <summary>
        /// These six names are the only ones Get_Items offers; string, address, automatic and
        /// wildcard codes are not included.
        /// </summary>
        private static String[] ValidItems = new string[] { "boolean", "integer", 
            "integerList", "float", "vector2i", "vector2iList" };

        /// <summary>
        /// Accepts codes from 0 through kMaxType; any value outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public csValueType(int value)
        {
            if (value < 0)
            {
                this.Value = kNoType;
                throw new ArgumentOutOfRangeException("csValueType", "Tried to create a csValueType with an invalid value.");
            }
            else if (value > kMaxType)
            {
                value = kMaxType;
                throw new ArgumentOutOfRangeException("csValueType", "Tried to create a csValueType with an invalid value.");
            }
            this.Value = value;
        }

        public bool ListType { get { return Value == kIntegerList; } }
        public override string[] Get_Items()
        {
            return ValidItems;
        }
        /// <summary>
        /// Linear search for an exact, case-sensitive match; for example, "string constant" gives 8
        /// and unknown text gives -1.
        /// </summary>
        public override int FromString(string str)
        {
            for (int i=0; i<TypeNames.Length; i++)
            {
                if (TypeNames[i] == str)
                    return i;
            }
            return -1;
        }
        public override bool Set_From_String(string str)
        {
            Value = FromString(str);
            return (Value != -1);
        }

        public static implicit operator csValueType(int enum_val)
        {
            return new csValueType(enum_val);
        }
        public static implicit operator int(csValueType var)
        {
            // The cast to csValueType selects the overloaded ==, whose reference checks handle
            // null without reading Value.
            if (var == (csValueType)null)
            {
                throw new ArgumentNullException("csVarType", "Tried to implicitly convert a null csVarType to an int.");
            }
            return var.Value;
        }
        public static bool operator ==(csValueType val1, csValueType val2)
        {
            // Casting to Object compares references and avoids calling this operator again; the
            // same instance, or both null, counts as equal.
            if ((Object)val1 == (Object)val2)
                return true;

            if ((Object)val1 == null || (Object)val2 == null)
                return false;

            return (val1.Value == val2.Value);
        }

        public static bool operator !=(csValueType val1, csValueType val2)
        {
            return !(val1 == val2);
        }

        /// <summary>
        /// A boxed int is not a csValueType, so Equals(2) is false even when Value is 2, unlike ==,
        /// which converts the int.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return (obj is csValueType && ((csValueType)obj).Value == this.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override String ToString()
        {
            return TypeNames[Value];
        }

        public static bool NumericType(csValueType type)
        {
            return (type == kInteger || type == kFloat || type == kBoolean);
        }
        public static bool StringType(csValueType type)
        {
            return (type == kStringConstant || type == kString);
        }

        /// <summary>
        /// The branches are checked in order. A kNoType operand always gives kNoType, and a
        /// wildcard on one side takes the other side's type where a rule allows it. Equal types
        /// match themselves. Any other pair falls through to kNoType.
        /// </summary>
        public static csValueType Get_Compatible_Type(csValueType type1, csValueType type2)
        {
            if (type1 == kNoType || type2 == kNoType)
            {
                return kNoType;
            }

            // Both operands convert to int here, so a pair of wildcard codes, such as kAnyType
            // with kListType, gives no shared type.
            if (type1 >= kMaxActualType && type2 >= kMaxActualType)
            {
                return kNoType;
            }

            if (type1 == kAnyType && type2 != kNoType)
            {
                return type2;
            }

            else if (type2 == kAnyType && type1 != kNoType)
            {
                return type1;
            }

            else if (type1 == kListType && type2 == kIntegerList)
            {
                return kIntegerList;
            }

            else if (type2 == kListType && type1 == kIntegerList)
            {
                return kIntegerList;
            }

            else if (type1 == kListType && type2 == kVector2iList)
            {
                return kVector2iList;
            }

            else if (type2 == kListType && type1 == kVector2iList)
            {
                return kVector2iList;
            }

            else if (type1 == kAtomicType)
            {
                // If type2 is not one of these codes, this else-if branch has already been taken,
                // so the later branches are skipped and the method returns kNoType.
                if (type2 == kBoolean || type2 == kInteger || type2 == kFloat || type2 == kString || type2 == kStringConstant)
                {
                    return type2;
                }
            }

            else if (type2 == kAtomicType)
            {
                if (type1 == kBoolean || type1 == kInteger || type1 == kFloat || type1 == kString || type1 == kStringConstant)
                {
                    return type1;
                }
            }

            else if (type1 == type2)
            {
                return type1;
            }

            else if (StringType(type1) && StringType(type2))
            {
                // Mixing kString with kStringConstant yields kString.
                return kString;
            }
            else if (NumericType(type1) && NumericType(type2))
            {
                // Numeric codes are ordered boolean 1, integer 2, float 4, so the larger code is
                // the wider type: integer with float gives float (4), and boolean with integer
                // gives integer (2).
                if (type1 > type2)
                    return type1;
                return type2;
            }

            return kNoType;
        }

        public static bool Compatible_Types(csValueType type1, csValueType type2)
        {
            return (Get_Compatible_Type(type1, type2) != kNoType); 
        }
    }
}
