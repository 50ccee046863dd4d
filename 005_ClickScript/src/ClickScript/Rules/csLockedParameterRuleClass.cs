/*
 * A parameter whose passing mode, type and name are shown as fixed text labels instead of the
 * selectable and editable controls of csParameterRuleClass. The overridden properties read and
 * write the label text, so the labels are the only place these values live. Parsing follows the
 * base class's token sequence and fills the labels through those properties. The display shows
 * just four labels, and the error check reports nothing.
 */
using System.Text;

using ClickScript.Edit;
using ClickScript.Lex;
using ClickScript.Sym;
using ClickScript.Error;
using System.Drawing;

namespace ClickScript.Rules
{
    public class csLockedParameterRuleClass : csParameterRuleClass
    {
        /// <summary>
        /// Labels hold the passing mode, type and name as text. The properties below read and write
        /// them instead of the base class's controls.
        /// </summary>
        private csSourceLabel InOrOutLabel;
        private csSourceLabel ParamTypeLabel;
        private csSourceLabel ParamNameLabel;

        public csLockedParameterRuleClass(csRuleClass parent_rule) : base(parent_rule)
        {
            // Literals
            InOrOutLabel = new csSourceLabel(this, "in");
            ParamTypeLabel = new csSourceLabel(this, "integer");
            ParamNameLabel = new csSourceLabel(this, "param_name");
            ParamNameLabel.TextColor = System.Drawing.Color.CornflowerBlue;
        }

        public override string Name
        {
            get
            {
                return ParamNameLabel.Text;
            }
            set
            {
                ParamNameLabel.Text = value;
            }
        }

        public override csValueType ParameterType
        {
            get
            {
                // Starts from kEndPrimitiveTypes and replaces it with the type parsed from the
                // label text; for example, "integer" gives the integer type.
                csValueType pt = new csValueType(csValueType.PrimitiveTypesEnum.kEndPrimitiveTypes);
                pt.Set_From_String(ParamTypeLabel.Text);
                return pt;
            }
            set
            {
                // Stores the type's text form, which the getter parses back.
                ParamTypeLabel.Text = value.ToString();
            }
        }

        public override int ParameterPassingMethod
        {
            get
            {
                // Starts from kIn and is then overwritten by the mode parsed from the label text.
                csInOutEnumClass io = new csInOutEnumClass(csInOutEnumClass.InOrOutEnum.kIn);
                io.Set_From_String(InOrOutLabel.Text);
                return io.Value;
            }
            set
            {
                // The mode number is turned into its keyword text for display.
                csInOutEnumClass io = new csInOutEnumClass(value);
                InOrOutLabel.Text = io.ToString();
            }
        }

        public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
        {
            // The parse goes through this subclass, so the assignments below land in the labels
            // through the overridden properties.
            csLockedParameterRuleClass parameter = new csLockedParameterRuleClass(parent_rule);

            // see if we are looking at a parameter rule.
            if (!Skip_Token((int)csTokenizer.csTokensEnum.kParameter, "Expecting the word \"parameter\"."))
            {
                return null;
            }

            csToken next = csTokenizer.the.Get();
            switch (next.Code)
            {
                // Only 'in' is accepted; any other token after 'parameter' reports an error and
                // returns null.
                case (int)csTokenizer.csTokensEnum.kInKeyword:
                    parameter.ParameterPassingMethod = csInOutEnumClass.InOrOutEnum.kIn;
                    break;
                default:
                    csError.the.ReportParseError("Expecting \"in\" or \"out\" after the word \"parameter\".", next);
                    return null;
            }

            next = csTokenizer.the.Next();
            // The type keyword must be one of the seven primitive types listed; any other token
            // fails the parse.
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
            // The type must be followed by an identifier, which becomes the label text of the
            // name.
            if (next.Code != (int)csTokenizer.csTokensEnum.kIdentifier)
            {
                csError.the.ReportParseError("Expecting a parameter name after the parameter value type.", next);
                return null;
            }
            parameter.Name = next.GetString();

            // Moves past the name, so the caller sees the token after the parameter.
            next = csTokenizer.the.Next();

            return parameter;
        }

        // display/editing methods
        override public void SetupDisplay(csEditContextClass edit_context)
        {
            // Replaces the base SetupDisplay rather than calling it. EditContext is set here, and
            // only the four labels are added and set up, so the base class's selectable and
            // editable controls are not added.
            EditContext = edit_context;

            Items.Add(ParameterLabel);
            Items.Add(InOrOutLabel);
            Items.Add(ParamTypeLabel);
            Items.Add(ParamNameLabel);

            foreach (csLanguageItem item in Items)
            {
                item.SetupDisplay(EditContext);
            }
        }
        
        // The parameters are locked down, so there is nothing to check
        public override bool CheckForErrors()
        {
            return false;
        }
    }
}
