/*
 * Models the 'changeState <name>;' command. csScriptStates offers the enclosing script's state
 * names as a selectable list. csChangeStateRuleClass parses the command, checks the name and emits
 * an opcode followed by the state's index. The chosen name is stored only in the csScriptStates
 * value. Error checking and byte code both look that name up in the script rule through
 * Get_State_Index, where -1 means the state is not declared.
 */
using System.Collections.Generic;
using System.Text;

using System.Xml;
using System.IO;

using ClickScript.Lex;
using ClickScript.Edit;
using ClickScript.Sym;
using ClickScript.Error;

namespace ClickScript.Rules
{
    class csScriptStates : csDynamicEnumeration<string>
    {
        /// <summary>
        /// Script rule whose declared states supply the choices; the constructor sets it.
        /// </summary>
        public csScriptRuleClass Target;
        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Cache refilled by each Get_Items call. FromString searches only this cache, so it
        /// matches nothing until Get_Items has run.
        /// </summary>
        List<string> ItemNames = new List<string>();

        public override string[] Get_Items()
        {
            // Clearing first keeps states that were renamed or removed since the last call from
            // staying in the list.
            ItemNames.Clear();
            Target.Get_State_Names(ItemNames);

            return ItemNames.ToArray();
        }

        public csScriptStates(csScriptRuleClass target_rule)
            : base()
        {
            Target = target_rule;
            // Placeholder shown until a state is chosen. Unless the script declares a state with
            // this name, CheckForErrors flags it.
            Value = "<state>";
        }

        public override bool Set_From_String(string str)
        {
            // Any text is accepted here without checking; whether the state exists is decided
            // later by CheckForErrors.
            Value = str;
            return true;
        }

        public override string FromString(string str)
        {
            // Linear match against the cached names. It returns the input itself on a hit and null
            // otherwise.
            for (int i = 0; i < ItemNames.Count; i++)
            {
                if (ItemNames[i] == str)
                {
                    return str;
                }
            }
            return null;
        }

    }

    public class csChangeStateRuleClass : csPredefinedCommandRuleClass
    {
        private csSourceLabel ChangeStateLabel;
        private csScriptStates ScriptState;
        private csSelectableValue<string> SelectStateControl;
        private csSourceLabel SemicolonLabel;

        public csChangeStateRuleClass(csRuleClass parent_rule)
            : base(parent_rule)
        {
            ChangeStateLabel = new csSourceLabel(this, "changeState", csLanguageItem.PlacementEnum.kBelow);
            SemicolonLabel = new csSourceLabel(this, ";");
            // The script rule is captured when the command is built and handed to the state list.
            ScriptState = new csScriptStates(Get_Script_Rule());
            SelectStateControl = new csSelectableValue<string>(this, ScriptState);
            // Lets the 'changeState' label start a drag of this command under its display name.
            Setup_Drag_Drop(ChangeStateLabel, DisplayName);
        }

        public string StateName
        {
            get { return ScriptState.ToString(); }
            set { ScriptState.Set(value); }
        }

        // type information
        public static int IdentifyingToken
        {
            get { return (int)csTokenizer.csTokensEnum.kChangeState; }
        }

        public static string DisplayName
        {
            get { return "changeState"; }
        }

        public override bool RuleHaltsExecution
        {
            get { return true; }
        }

        // semantic analysis methods
        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csChangeStateRuleClass change_state = new csChangeStateRuleClass(parent_rule);

            // Records the keyword's line, read before the tokenizer moves past it.
            change_state.Line = csTokenizer.the.Get().Line;
            // expect state name literal 
            csToken next = csTokenizer.the.Next();
            // Only an identifier is accepted; for example, 'changeState 5;' reports a parse error
            // and returns null.
            if (next.Code != (int)csTokenizer.csTokensEnum.kIdentifier)
            {
                csError.the.ReportParseError("Expected a state name after \'changeState' command.", next);
                return null;
            }
            // The name is stored without checking that the state is declared, so an undeclared
            // name still parses and is caught later by CheckForErrors.
            change_state.StateName = next.GetString();

            next = csTokenizer.the.Next();
            // Moves past the name and requires the terminating semicolon; a missing ';' returns
            // null.
            if (!Skip_Token((int)csTokenizer.csTokensEnum.kSemicolon, "Expected ';' at the end of the command"))
            {
                return null;
            }
            
            return change_state;
        }

        // byte code generation/manipulation methods
        override public void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
            // The XML node is created from the buffer before the opcode is written, so its offset
            // is taken at this instruction's first byte.
            node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMChangeState", buffer));
            buffer.Write(csXMLEnumerations.OpCodes.Get("VMChangeState"));
            // The operand is the state's index within the script, not its name.
            buffer.Write(Get_Script_Rule().Get_State_Index(StateName));
        }

        public override bool CheckForErrors()
        {
            // The flag is assigned on every call, so correcting the name clears an earlier error.
            // A result of -1 means the name is not declared.
            SelectStateControl.Error = (Get_Script_Rule().Get_State_Index(ScriptState.Value) == -1);
            if (SelectStateControl.Error)
            {
                SelectStateControl.ErrorText = "State doesn't exist (not declared).";
            }
            return SelectStateControl.Error;
        }

        // display/editing methods
        override public void SetupDisplay(csEditContextClass edit_context)
        {
            // Item order sets the on-screen order: keyword, state chooser, semicolon. The base
            // call comes after them so it sees all three.
            Items.Add(ChangeStateLabel);
            Items.Add(SelectStateControl);
            Items.Add(SemicolonLabel);
            base.SetupDisplay(edit_context);
        }
    }
}
