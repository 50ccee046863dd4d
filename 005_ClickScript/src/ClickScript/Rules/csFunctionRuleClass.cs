/*
 * Represents a call to a registered function within a parsed script. The factory fills in the
 * name, ID and return type from a description and adds one parsed child rule per parameter.
 * Writing bytecode emits each parameter's code in order, then the VMFunction opcode and the ID, so
 * parameter values precede the call. Writing source prints the name followed by the parameters in
 * parentheses.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using ClickScript;
using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    /// <summary>
    /// This rule represents a game specific function that can be called from within a behavior.
    /// </summary>
    public class csFunctionRuleClass : csRuleClass
    {
        string FunctionName;
        public int FunctionID;
        List<csRuleClass> Parameters = new List<csRuleClass>();

        /// <summary>
        /// Stays kUnknown until it is set, as the factory does from the function description.
        /// </summary>
        public csValueType FunctionReturnType = csValueType.kUnknown;

        public csFunctionRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
        }

        public string Name
        {
            get
            {
                return FunctionName;
            }
            set
            {
                FunctionName = value;
            }
        }

        public override csValueType ReturnType
        {
            get
            {
                return FunctionReturnType;
            }
        }


        public void Add_Parameter(csRuleClass param)
        {
            Parameters.Add(param);
        }

        /// <summary>
        /// Generates opcodes for the function's parameters followed by its ID.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="symbol_table"></param>
        public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            foreach (csRuleClass param in Parameters)
            {
                param.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
            }

            csXMLEnumerations.OpCodes.Get("VMFunction");
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMFunction"));
            buffer.Write(this.FunctionID);
        }

        public override void Write_Source_Code(TextWriter buffer, int indent, ref int line)
        {
            buffer.Write(FunctionName);
            buffer.Write("( ");
            for (int i = 0; i < Parameters.Count; i++)
            {
                Parameters[i].Write_Source_Code(buffer, indent, ref line);
                // A comma goes only between parameters; with parameters a and b, the output is
                // "Name( a, b ) ".
                if (i < Parameters.Count - 1)
                    buffer.Write(", ");
            }
            buffer.Write(" ) ");
        }
    }
}
