/*
 * Base for grammar rules in the script tree, adding parsing, byte-code and editing hooks on top of
 * csLanguageItem. A rule's errors are shown on its first child item, and variable lookups climb
 * ParentRule to whichever ancestor answers them. Skip_Token and Setup_Tokenizer_On_String work on
 * the single shared tokenizer. Write_Byte_Code is the only abstract member; the editing and
 * drag-drop virtuals default to doing nothing or refusing.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
    public abstract class csRuleClass : csLanguageItem
    {
        public Control RuleControl
        {
            get { return (EditContext.RuleControl); }
        }

        /// <summary>
        /// This is a plain cast, so Parent must be a rule or null.
        /// </summary>
        public csRuleClass ParentRule
        {
            get { return ((csRuleClass)Parent); }
        }

        public virtual csValueType ReturnType
        {
            get { return csValueType.VT_NONE; }
        }

        public virtual bool RuleHaltsExecution
        {
            get { return (false); }
        }

        public csRuleClass(csRuleClass parent_rule)
            : base(parent_rule)
        {
        }

        #region Virtuals

            /// <summary>
            /// Mirrors the flag onto the first child so the error is drawn there; clearing the flag
            /// also wipes that child's text.
            /// </summary>
            public override bool Error
            {
                get { return ErrorCondition; }
                set
                {
                    ErrorCondition = value;
                    if ((Items != null) && (Items.Count > 0))
                    {
                        Items[0].Error = value;
                        if (value == false) 
                        { 
                            Items[0].ErrorText = ""; 
                        }
                    }
                }
            }

            /// <summary>
            /// The text goes to the first child first. Then base stores it and calls Error, which
            /// this class overrides, so the flag reaches the child as well.
            /// </summary>
            public override string ErrorText
            {
                get
                {
                    return base.ErrorText;
                }
                set
                {
                    if ((Items != null) && (Items.Count > 0))
                    {
                        Items[0].ErrorText = value;
                    }
                    base.ErrorText = value;
                }
            }

            public virtual bool Is_Declaration()
            {
                return (false);
            }

            public virtual csValueType Get_Declaration(out string name)
            {
                name = "";
                return (csValueType.VT_NONE);
            }

            /// <summary>
            /// Each level forwards to its parent and passes itself as base_rule, so the ancestor
            /// knows which child asked.
            /// </summary>
            public virtual void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
            {
                if (Parent != null)
                {
                    ParentRule.Get_Variable_Names(varnames, this, variable_type);
                }
            }

            public virtual csValueType Get_Variable_Type(string name, csRuleClass base_rule)
            {
                if (Parent != null)
                {
                    return (ParentRule.Get_Variable_Type(name, base_rule));
                }
                return (csValueType.VT_NONE);
            }

            /// <summary>
            /// True when the name appears among the visible variables of the given type; the
            /// comparison is exact and case-sensitive.
            /// </summary>
            public bool Valid_Variable_Name(string name, csValueType variable_type)
            {
                List<string> varnames = new List<string>();
                Get_Variable_Names(varnames, this, variable_type);
                int index = varnames.IndexOf(name);
                return (index != -1);
            }

            #region Byte code

                public abstract void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node);

            #endregion Byte code

        #endregion Virtuals

        /// <summary>
        /// On a mismatch, the error is reported against the current token and that token is not
        /// consumed; on a match, the tokenizer advances.
        /// </summary>
        public static bool Skip_Token(int token_code, string err)
        {
            csToken token = csTokenizer.the.Get();
            if (token_code != token.Code)
            {
                csError.the.ReportParseError(err, token);
                return (false);
            }
            csTokenizer.the.Next();
            return (true);
        }

        /// <summary>
        /// Walks up ParentRule until a csScriptRuleClass is found, so the root of the tree must be
        /// one.
        /// </summary>
        public csScriptRuleClass Get_Script_Rule()
        {
            if (this is csScriptRuleClass)
            {
                return ((csScriptRuleClass)this);
            }

            return (ParentRule.Get_Script_Rule());
        }

        /// <summary>
        /// Points the shared tokenizer at an ASCII copy of the string and reads its first token,
        /// after clearing earlier errors. Characters outside ASCII become '?' at one byte each, so
        /// the byte count equals code_text.Length.
        /// </summary>
        public void Setup_Tokenizer_On_String(string code_text)
        {
            System.IO.MemoryStream mem_stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter buffer = new System.IO.BinaryWriter(mem_stream);
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

            byte[] bytes = encoding.GetBytes(code_text);
            buffer.Write(bytes, 0, code_text.Length);
            // Rewinding is required; otherwise the tokenizer would start reading at the end of the
            // stream.
            buffer.Seek(0, System.IO.SeekOrigin.Begin);

            csError.the.Clear();
            csTokenizer.the.Setup("Current Document", mem_stream);
            csTokenizer.the.Next();
        }

        public virtual void Insert_Rule(int index, csRuleClass rule_to_insert)
        {
        }

        public virtual void Remove_Rule_At(int index)
        {
        }

        public virtual int Index_Of_Rule(csRuleClass rule)
        {
            return 0;
        }

        public void RequestDisplayUpdate()
        {
            EditContext.RequestDisplayUpdate();
        }

        public virtual bool PopulateContextMenu(Point p, ContextMenuStrip menu)
        {
            return (false);
        }

        public virtual void BeginEditing()
        {
        }

        public virtual Rectangle Get_Drag_Drop_Bounds()
        {
            return (Bounds);
        }

        public virtual bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
        {
            insert_y = -1;
            return (false);
        }

        public virtual bool DragDrop(DragEventArgs e, Point client_point)
        {
            return (false);
        }

        public XmlAttribute Create_Attribute(XmlDocument xml_doc, string name, string value)
        {
            XmlAttribute temp = xml_doc.CreateAttribute(name);
            temp.Value = value;
            return (temp);
        }

        public XmlNode Create_Code_Offset_XML_Node(XmlDocument xml_doc, string opcode, BinaryWriter buffer)
        {
            // Seek with a zero offset from Current returns the position without moving it; after
            // 12 bytes have been written, the Offset attribute is "12".
            int code_offset = (int)buffer.Seek(0, SeekOrigin.Current);

            XmlNode temp_node = xml_doc.CreateNode(XmlNodeType.Element, "CodeOffset", null);
            temp_node.Attributes.Append(Create_Attribute(xml_doc, "Name", opcode));
            temp_node.Attributes.Append(Create_Attribute(xml_doc, "Offset", code_offset.ToString()));
            temp_node.Attributes.Append(Create_Attribute(xml_doc, "Line", Line.ToString()));
            return (temp_node);
        }

        /// <summary>
        /// Recurses only into children that are rules; other items are skipped.
        /// </summary>
        public virtual void CheckParentLinks()
        {
            foreach (var item in Items)
            {
                if (item is csRuleClass)
                {
                    var rule = item as csRuleClass;
                    rule.CheckParentLinks();
                }
            }
        }
    }
}
