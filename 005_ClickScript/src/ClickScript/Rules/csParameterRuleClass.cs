/*
 * Represents one 'parameter in <type> <name>' declaration as an editable rule: a keyword label
 * plus a selectable passing mode, a selectable value type and an editable identifier.
 * Parse_Source_Code builds one from tokens. The virtual Name, ParameterType and
 * ParameterPassingMethod properties expose the three values, and the locked subclass overrides
 * them to keep the values in labels. Pressing the keyword label either drags this rule or opens
 * the parent's context menu. Write_Byte_Code emits nothing for a parameter.
 */
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ClickScript.Lex;
using ClickScript.Sym;
using ClickScript.Error;
using ClickScript.Edit;

namespace ClickScript.Rules
{
    public class csParameterRuleClass : csRuleClass
    {
        /// <summary>
        /// Fixed keyword label that also serves as the handle for dragging and for the context
        /// menu.
        /// </summary>
        protected csSourceLabel ParameterLabel;
        /// <summary>
        /// The three editable parts, read and written through the virtual properties below.
        /// </summary>
        protected csSelectableValue<int> InOrOut;
        protected csSelectableValue<int> ParamType;
        protected csEditableValue<string> ParamName;

        public csParameterRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            ParameterLabel = new csSourceLabel(this, "parameter", csLanguageItem.PlacementEnum.kBelow);
            // Defaults are an 'in' parameter of integer type named param_name.
            InOrOut = new csSelectableValue<int>(this, new csInOutEnumClass(csInOutEnumClass.InOrOutEnum.kIn));
            ParamType = new csSelectableValue<int>(this, new csValueType(csValueType.PrimitiveTypesEnum.kInteger));
            ParamName = new csEditableValue<string>(this);
            ParamName.FieldType = csEditableValue<string>.FieldTypeEnum.kIdentifier;
            ParamName.Value = "param_name";

            // Pressing the keyword label is routed to csParameter_MouseDown.
            ParameterLabel.Get_Label().MouseDown += new MouseEventHandler(csParameter_MouseDown);
        }

        public virtual string Name
        {
            get
            {
                return ParamName.Value;
            }
            set
            {
                ParamName.Value = value;
            }
        }

        public virtual csValueType ParameterType
        {
            get
            {
                // The selectable value holds the type as an int, converted to and from csValueType
                // here.
                return (csValueType)ParamType.Value;
            }
            set
            {
                ParamType.Value = (int)value;
            }
        }

        public virtual int ParameterPassingMethod
        {
            get
            {
                return InOrOut.Value;
            }
            set
            {
                InOrOut.Value = value;
            }
        }

        public static string DisplayName
        {
            get
            {
                return "method parameter";
            }
        }

        public bool IsReference
        {
            get
            {
                // Always false for this class.
                return false;
            }
        }

        // semantic analysis methods

        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            csParameterRuleClass parameter = new csParameterRuleClass(parent_rule);

            // see if we are looking at a parameter rule.
            if (!Skip_Token((int)csTokenizer.csTokensEnum.kParameter, "Expecting the word \"parameter\"."))
            {
                return null;
            }

            // After 'parameter' is skipped, the current token must be 'in'; any other token
            // reports an error and returns null.
            csToken next = csTokenizer.the.Get();
            switch (next.Code)
            {
                case (int)csTokenizer.csTokensEnum.kInKeyword:
                    parameter.ParameterPassingMethod = csInOutEnumClass.InOrOutEnum.kIn;
                    break;
                default:
                    csError.the.ReportParseError("Expecting \"in\" or \"out\" after the word \"parameter\".", next);
                    return null;
            }

            next = csTokenizer.the.Next();
            // The next token must name one of seven primitive types, each mapped to the matching
            // value type.
            switch (next.Code)
            {
                case (int)csTokenizer.csTokensEnum.kBoolean:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kBoolean;
                    break;
                case (int)csTokenizer.csTokensEnum.kInteger:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kInteger;
                    break;
                case (int)csTokenizer.csTokensEnum.kFloat:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kFloat;
                    break;
                case (int)csTokenizer.csTokensEnum.kString:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kString;
                    break;
                case (int)csTokenizer.csTokensEnum.kObject:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kObject;
                    break;
                case (int)csTokenizer.csTokensEnum.kPosition:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kPosition;
                    break;
                case (int)csTokenizer.csTokensEnum.kRect:
                    parameter.ParameterType = csValueType.PrimitiveTypesEnum.kRect;
                    break;
                default:
                    csError.the.ReportParseError("Expecting a value type (e.g integer, float) after \"in\" or \"out\" keyword.", next);
                    return null;
            }

            next = csTokenizer.the.Next();
            // The type must be followed by an identifier, which is stored as the parameter name.
            if (next.Code != (int)csTokenizer.csTokensEnum.kIdentifier)
            {
                csError.the.ReportParseError("Expecting a parameter name after the parameter value type.", next);
                return null;
            }
            parameter.Name = next.GetString();

            // Leaves the tokenizer on the token after the name for the caller.
            next = csTokenizer.the.Next();

            return parameter;
        }

        public void csParameter_MouseDown(object sender, MouseEventArgs e)
        {
            // Any edit in progress is ended before the drag or menu starts.
            csEditContextClass.ForceEndEditing();
            System.Drawing.Point location = e.Location;
            // e.Location is relative to the label, so adding the label's position gives a point in
            // the label's parent control.
            location.X += ParameterLabel.Get_Label().Location.X;
            location.Y += ParameterLabel.Get_Label().Location.Y;
            System.Drawing.Point display_location = location;
            // Subtracting AutoScrollPosition, which WinForms reports as zero or negative, adds the
            // scrolled distance. For example, Y 40 with the view scrolled 100 pixels down becomes
            // Y 140 for the parent's hit test.
            display_location.X -= EditContext.RuleControl.AutoScrollPosition.X;
            display_location.Y -= EditContext.RuleControl.AutoScrollPosition.Y;

            if (e.Button == MouseButtons.Left)
            {
                // With the left button, the rule is highlighted and dragged with a payload
                // carrying its display name, parent and the rule itself. The events list's drop
                // handler treats a payload that is not a string as an existing rule to move.
                Select(true);
                ParameterLabel.Get_Label().DoDragDrop(new csDragDropRuleObject(csParameterRuleClass.DisplayName, ParentRule, this), DragDropEffects.Copy);
            }
            else
            {
                // Other buttons show the parent's context menu for the converted point, placed at
                // the mouse position on the label.
                ContextMenuStrip menu = new ContextMenuStrip();
                ParentRule.PopulateContextMenu(display_location, menu);
                menu.Show(ParameterLabel.Get_Label(), e.Location);
            }
        }

        // byte code generation/manipulation methods

        override public void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
        {
        }

        // display/editing methods
        override public void SetupDisplay(csEditContextClass edit_context)
        {
            // Item order sets the display order; the base SetupDisplay runs after all four are
            // added.
            Items.Add(ParameterLabel);
            Items.Add(InOrOut);
            Items.Add(ParamType);
            Items.Add(ParamName);
            base.SetupDisplay(edit_context);
        }

        override public void BeginEditing()
        {
            // Editing starts on the name field.
            ParamName.BeginEditing();
        }

        public override bool CheckForErrors() 
	    {
            // The name field's own check runs first, and its Error flag is returned.
            ParamName.CheckForErrors();
            return ParamName.Error;
	    }
    }
}
