#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ClickScript.Edit;
using ClickScript.Sym;
#endregion


namespace ClickScript.Rules
{
	/// <summary>
	/// Implements the method rule: a method name, a parameter list and a command block.
	/// </summary>
	public class csMethodClass : csRuleClass
	{
		#region Private Members
		private csSourceLabel MethodLabel;
		private csEditableValue<string> MethodName;
		private csCommandBlockRuleClass TheCommandBlock;
		private csSourceLabel BlankLineLabel;
		private TreeNode MethodTreeEntry;
		#endregion Private Members

		#region Public Functions
		public csMethodClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
            MethodLabel = new csSourceLabel(this, "method", csLanguageItem.PlacementEnum.kBelow);

			BlankLineLabel = new csSourceLabel(this, "", csLanguageItem.PlacementEnum.kBelow);

			// add our name eventually here
			MethodName = new csEditableValue<string>(this);

			CommandBlock = new csCommandBlockRuleClass(this);

			// stick some default display values in the name for now
			Name = "method_name";
			MethodName.FieldType = csEditableValue<string>.FieldTypeEnum.kIdentifier;

			ParameterList = new csParameterListRuleClass(this);

			// we will want to drag this rule around
			MethodLabel.Get_Label().MouseDown += new MouseEventHandler(csMethod_MouseDown);
		}

		/// <summary>
		/// Implement this second override that gives us access to our parameters, we 
		/// check this one last for the time being
		/// </summary>
		/// <param name="varnames"></param>
		/// <param name="base_rule"></param>
		/// <param name="variable_type"></param>
		public override void Get_Variable_Names(List<string> varnames, csRuleClass base_rule, csValueType variable_type)
		{
			base.Get_Variable_Names(varnames, this, variable_type);

			// Parameters are added after the base names, so they appear last in the list.
			for (int i = 0; i < ParameterList.Count; i++)
			{
				if (csValueType.Compatible_Types(ParameterList[i].ParameterType, variable_type) == true)
					varnames.Add(ParameterList[i].Name);
			}
		}

		/// <summary>
		/// Implement second lookup that hits our parameters
		/// </summary>
		/// <param name="name"></param>
		/// <param name="base_rule"></param>
		/// <returns></returns>
		public override csValueType Get_Variable_Type(string name, csRuleClass base_rule)
		{
			// Parameters are checked before the enclosing scopes, so a parameter hides an outer
			// variable of the same name.
			for (int i = 0; i < ParameterList.Count; i++)
			{
				if (name == ParameterList[i].Name)
					return ParameterList[i].ParameterType;
			}

			return base.Get_Variable_Type(name, this);
		}

		#endregion Public Functions

		#region Public Members
		public string Name
		{
			get { return MethodName.Value; }
			set { MethodName.Value = value; }
		}

		public bool MethodNameError
		{
			get { return MethodName.Error; }
			set { MethodName.Error = value; }
		}

		public static string DisplayName
		{
			get { return "method"; }
		}

		public csCommandBlockRuleClass CommandBlock
		{
			get { return TheCommandBlock; }
			set { TheCommandBlock = value; }
		}
		public csParameterListRuleClass ParameterList;
		#endregion Public Members

		#region Public Static Functions
		/// <summary>
		/// Factory function for parsing our own rule
		/// </summary>
		/// <param name="parent_rule"></param>
		/// <param name="allow_semantic_errors"></param>
		/// <returns></returns>
		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csMethodClass rule = new csMethodClass(parent_rule);
			// store the line number for this rule for output formatting
			rule.Line = csTokenizer.the.Get().Line;
			csTokenizer.the.Next();

			csToken tok = csTokenizer.the.Get();

			// identifier token
			if (tok.Code == csTokenCodeEnum.tcIdentifier)
			{
				rule.Name = tok.GetString();
				csTokenizer.the.Next();
			}
			else
			{
				csError.the.ReportParseError("Looking for a method name after the \"method\" keyword.", tok);
				return null;
			}

			rule.ParameterList = csParameterListRuleClass.Parse_Source_Code(rule, allow_semantic_errors, false);
			if (rule.ParameterList == null)
				return null;

			// grab our command_block and hook it up
			rule.CommandBlock = csCommandBlockRuleClass.Parse_Source_Code(rule, allow_semantic_errors);
			if (rule.CommandBlock == null)
				return null;

			// send it away
			return rule;
		}
		#endregion Public Static Functions

		#region Public Functions
		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			if (ParameterList.Will_Accept_Drag(e, client_point, out insert_y))
				return true;

			if (CommandBlock.Will_Accept_Drag(e, client_point, out insert_y))
				return true;

			return false;
		}

		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			if (ParameterList.DragDrop(e, client_point))
				return true;

			if (CommandBlock.DragDrop(e, client_point))
				return true;

            return false;
        }

        public void csMethod_MouseDown(object sender, MouseEventArgs e)
        {
            // making an assumption here that the rule _should_ be visible...  it probably is
            csEditContextClass.ForceEndEditing();

            // now we want to threw an event to toggle the highlight visibility
            Point loc = e.Location;
            loc.X += MethodLabel.Get_Label().Location.X;
            loc.Y += MethodLabel.Get_Label().Location.Y;
            Point edit_context_loc = loc;
            // The label-relative point is shifted by the scroll offset before it is passed to the
            // parent's context-menu hit test. The menu itself is shown at the raw label
            // coordinates.
            edit_context_loc.X -= EditContext.RuleControl.AutoScrollPosition.X;
            edit_context_loc.Y -= EditContext.RuleControl.AutoScrollPosition.Y;

            // if we get a left click we drap-drop
            if (e.Button == MouseButtons.Left)
            {
                Select(true);
                MethodLabel.Get_Label().DoDragDrop(new csDragDropRuleObject(DisplayName, ParentRule, this), DragDropEffects.Copy);
            }
            // else we pop up our context menu
            else
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                // The parent is asked to fill the menu, so what appears comes from the containing
                // rule.
                ParentRule.PopulateContextMenu(edit_context_loc, menu);
                // make sure you pass the mouse location in the control coordinates
                menu.Show(MethodLabel.Get_Label(), e.Location);
            }
        }


		/// <summary>
		/// Writes the method header, the command block and the done opcode, then
		/// goes back and fills in the header values.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="symbol_table"></param>
		/// <param name="xml_doc"></param>
		/// <param name="node"></param>
		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			XmlNode curr_node = xml_doc.CreateNode(XmlNodeType.Element, "Method", null);
			curr_node.Attributes.Append(Create_Attribute(xml_doc, "Name", Name));
			node.AppendChild(curr_node);

			// Three Int32 placeholders are written as the header: symbol count, parameter count
			// and body size. They are patched once the body has been written.
			int method_pos = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);
			int temp_write_value = -1;
			buffer.Write(temp_write_value);	// symbol count
			buffer.Write(temp_write_value);	// parameter count
			buffer.Write(temp_write_value);	// method size
			int method_base_address = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);

			// open a new symbol table for this guy
			csCompilerSymbolTable table = new csCompilerSymbolTable(symbol_table);

			// The method body gets a child symbol table, so its parameters and locals do not leak
			// into the caller's table.
			table.Enter_Scope();

			table.Set_Parameter_Count(ParameterList.Count);
			for (int i = 0; i < ParameterList.Count; i++)
			{
				table.Add_Parameter(ParameterList[i].Name, ParameterList[i].ParameterType);
			}

			// write out our command block here too
			CommandBlock.Write_Byte_Code(buffer, table, xml_doc, curr_node);

			curr_node.AppendChild(Create_Code_Offset_XML_Node(xml_doc, "VMDone", buffer));
			buffer.Write((UInt32)csXMLEnumerations.OpCodes.Get("VMDone"));

			// we need the length of the entire program 
			int end_method_address = (int)buffer.Seek(0, System.IO.SeekOrigin.Current);

			table.Exit_Scope();

			// move back to the top of the rule
			buffer.Seek(method_pos, System.IO.SeekOrigin.Begin);

			// table.Count is read after Exit_Scope, so it reflects whatever that table reports at
			// that point.
			buffer.Write(table.Count);	// basic parameter size

			// and write this guy's size
			buffer.Write(ParameterList.Count);	// parameter size

			// The size is in 4-byte words and covers the body plus VMDone, not the 12-byte header.
			// A 40-byte body plus a 4-byte VMDone gives 44 / 4 = 11.
			buffer.Write((Int32)(end_method_address - method_base_address) / sizeof(Int32));	// number of integers

			// go back to the end sir
			buffer.Seek(end_method_address, System.IO.SeekOrigin.Begin);
		}

		#region CLMSScriptEditor Specific Functions

		public override void BeginEditing()
		{
			MethodName.BeginEditing();
		}

		/// <summary>
		/// Usually stuff third party controls into the rules, but not all rules.  
		/// Handy function for those that need it.
		/// </summary>
		/// <param name="edit_context"></param>
		public override void SetupDisplay(csEditContextClass edit_context)
		{
			// setup our method rule components
			MethodTreeEntry = new TreeNode(Name);
			MethodTreeEntry.Tag = this;
			edit_context.MethodTreeNode.Nodes.Add(MethodTreeEntry);

			Items.Add(MethodLabel);
			Items.Add(MethodName);
			Items.Add(ParameterList);
			Items.Add(CommandBlock);
			Items.Add(BlankLineLabel);

			// this has to happen after everything is added so we don't 
			// miss any component setups
			base.SetupDisplay(edit_context);
		}

		public override void TearDownDisplay()
		{
			EditContext.MethodTreeNode.Nodes.Remove(MethodTreeEntry);
			MethodTreeEntry = null;

			base.TearDownDisplay();
		}

		public override void UpdateDisplay(ref Point location, int indent, ref int line)
		{
			if (MethodTreeEntry.Text != Name)
				MethodTreeEntry.Text = Name;

			base.UpdateDisplay(ref location, indent, ref line);
		}

		/// <summary>
		/// First check that the point is inside our bounds, then check match on children.
		/// </summary>
		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			if (Bounds.Contains(p) == false)
				return false;

			// now try on our child
			return CommandBlock.PopulateContextMenu(p, menu);
		}


		/// <summary>
		/// Don't allow us to store invalid input
		/// </summary>
		public override bool CheckForErrors()
		{
			// Both checks always run, so errors in the name and in the body are each marked even
			// when both fail.
			bool error = MethodName.CheckForErrors();
			bool child_error = CommandBlock.CheckForErrors();

			// refuse to continue if more serious error happens
			if (error == true)
				return true;

			return child_error;
		}
		#endregion CLMSScriptEditor Specific Functions

		#endregion Public Functions

	}
}
