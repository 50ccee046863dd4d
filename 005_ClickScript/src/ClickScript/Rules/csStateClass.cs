/*
 * Represents one named state in a script: a "state" keyword label, an editable identifier for its
 * name, and a list of event handlers. Parse_Source_Code reads the keyword, an identifier and the
 * handler list from the shared tokenizer, and returns null if any part fails. Drag-and-drop,
 * context menus and byte code are handed on to the event handler list. The keyword label itself is
 * the handle: a left press starts dragging this state, and a right press asks the parent rule to
 * fill a context menu.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;
using System.IO;

using ClickScript.Sym;
using ClickScript.Edit;
namespace ClickScript.Rules
{
	public class csStateClass : csRuleClass
	{
		csSourceLabel StateLabel;	// "state" label.
		csEditableValue<string> StateName;	// top level rule name combobox.

		csEventHandlerListClass EvtHandlerList;	// list of event handler nodes

		//-----------------------------------------------------------------------
		public csStateClass(csRuleClass parent_rule)
			: base(parent_rule)
		{
			StateLabel = new csSourceLabel(this, "state", csSourceLabel.PlacementEnum.kBelow);
			StateName = new csEditableValue<string>(this);

			// This is the default name given to a newly created state.
			Name = "state_name";
			// Edits of the name are limited to identifier text.
			StateName.FieldType = csEditableValue<string>.FieldTypeEnum.kIdentifier;

			EventHandlers = new csEventHandlerListClass(this);

			// The keyword label is the grab handle for dragging or right-clicking the whole state.
			StateLabel.Get_Label().MouseDown += new MouseEventHandler(csStateRule_MouseDown);
		}
		public string Name
		{
			get
			{
				return StateName.Value;
			}
			set
			{
				StateName.Value = value;
			}
		}

		public bool StateNameError
		{
			get
			{
				return StateName.Error;
			}
			set
			{
				StateName.Error = value;
			}
		}


		public csEventHandlerListClass EventHandlers
		{
			get
			{
				return EvtHandlerList;
			}
			set
			{
				EvtHandlerList = value;
			}
		}

		public static string DisplayName
		{
			get
			{
				return "state";
			}
		}

		//-----------------------------------------------------------------------
		public static csRuleClass Parse_Source_Code(csRuleClass parent_rule, bool allow_semantic_errors)
		{
			csStateClass new_rule = new csStateClass(parent_rule);
			// The line of the current token, the state keyword, is recorded before that token is
			// consumed.
			new_rule.Line = csTokenizer.the.Get().Line;

			// skip "state" token
			csTokenizer.the.Next();

			// get the "state_name"
			csToken current = csTokenizer.the.Get();
			if (current.Code == csToken.ID_IDENTIFIER)
			{
				new_rule.Name = current.GetString();
				csTokenizer.the.Next();
			}
			else
			{
				csError.the.ReportParseError("Looking for a state name after the \"state\" keyword.", current);
				// A missing name aborts the whole parse. The error is reported and null is
				// returned, which callers treat as failure.
				return null;
			}

			// optional event handlers.
			csRuleClass evt_hdlr_list = csEventHandlerListClass.Parse_Source_Code(new_rule, allow_semantic_errors);
			// A failed handler list also returns null, so a half-parsed state is never returned.
			if (evt_hdlr_list == null) return null;
			new_rule.EventHandlers = (csEventHandlerListClass)evt_hdlr_list;

			return new_rule;
		}

		//-----------------------------------------------------------------------
		public override bool Will_Accept_Drag(DragEventArgs e, Point client_point, out int insert_y)
		{
			return EventHandlers.Will_Accept_Drag(e, client_point, out insert_y);
		}

		//-----------------------------------------------------------------------
		public override bool DragDrop(DragEventArgs e, Point client_point)
		{
			return EventHandlers.DragDrop(e, client_point);
		}
		//-----------------------------------------------------------------------
		// Drag Drop support
		public void csStateRule_MouseDown(object sender, MouseEventArgs e)
		{
			// sometimes you can get drag rule messages while editing a string. probably because the edit box is
			// above the instance name label on the rule.
			// this would cause the string to display, yes, and thus allow you to cut it, but no one would know it was actually 
			// still in edit mode.
			csEditContextClass.ForceEndEditing();

			// handle mouse events on drag label
			csSourceLabel source = StateLabel;
			Point location = e.Location;
			// e.Location is relative to the label, so adding the label's position gives control
			// coordinates. Subtracting the scroll offset then gives document coordinates that
			// match Bounds. For example, a click at (5, 3) on a label at (40, 100) with scroll (0,
			// -200) gives (45, 303).
			location.X += source.Get_Label().Location.X;
			location.Y += source.Get_Label().Location.Y;
			Point adjusted_location = location;
			adjusted_location.X -= EditContext.RuleControl.AutoScrollPosition.X;
			adjusted_location.Y -= EditContext.RuleControl.AutoScrollPosition.Y;
			if (e.Button == MouseButtons.Left)
			{
				Select(true);
				// The drag payload carries the display name, the current parent and this rule. A
				// drop target can use them to find the rule's source slot.
				source.Get_Label().DoDragDrop(new csDragDropRuleObject(DisplayName, ParentRule, this), DragDropEffects.Copy);
			}
			else if (e.Button == MouseButtons.Right)
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				// The parent fills the menu using the document-coordinate point, and the menu is
				// then shown at the click position on the label.
				ParentRule.PopulateContextMenu(adjusted_location, menu);
				menu.Show(source.Get_Label(), e.Location);
			}
		}

		//-----------------------------------------------------------------------
		// write byte code
		public override void Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
			// Only the handler list writes byte code; the state name is not written here.
			EventHandlers.Write_Byte_Code(buffer, symbol_table, xml_doc, node);
		}

		//-----------------------------------------------------------------------
		public override void BeginEditing()
		{
			StateName.BeginEditing();
		}

		//-----------------------------------------------------------------------
		public override void SetupDisplay(csEditContextClass edit_context)
		{
			// The items are added in display order before the base setup is called.
			Items.Add(StateLabel);
			Items.Add(StateName);
			Items.Add(EventHandlers);

			base.SetupDisplay(edit_context);
		}

		//-----------------------------------------------------------------------
		public override bool PopulateContextMenu(Point p, ContextMenuStrip menu)
		{
			// A point outside this state returns false, so the caller can try other rules.
			if (Bounds.Contains(p) == false)
				return false;

			return EventHandlers.PopulateContextMenu(p, menu);
		}
	};
};
