using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using ClickScript;
using ClickScript.Edit;
using ClickScript.Sym;

namespace ClickScript.Rules
{
	/// <summary>
	/// Signature for creating a command by instancing a class and calling Parse_Source_Code.
	/// </summary>
	public delegate csRuleClass		ParseFunction(csRuleClass rule);

	/// <summary>
	/// The operators known to the language.
	/// </summary>
	public enum csOperatorType
	{
		kAnd,
		kPlus,
		kMinus,
		kStar,
		kSlash,
		kLeftParen,
		kRightParen,
		kEquals,
		kEqualEqual,
		kNot,
		kNotEqual,
		kOr,
		kComma,
		kPeriod,
		kColon,
		kSemicolon,
		kGreater,
		kGreaterOrEqual,
		kLess,
		kLessOrEqual
	}

	/// <summary>
	/// This is the base class from which all language constructs, variables, commands,
	/// operators, numbers and other constructions will be derived.
	/// </summary>
	public abstract class csLanguageItem
	{
		//------------------------------------
		//		Data Members
		//------------------------------------
		protected		string								ErrorStr_ = "";
		protected		Rectangle							Bounds_ = new Rectangle(0,0,0,0);
		protected		int									Line_ = 1;
		protected		csLanguageItem						Parent_ = null;
		/// <summary>
		/// Edit Context for Commands
		/// </summary>
		protected		csEditContextClass					EditContext = null;
		protected		PlacementEnum						WordLocationType_ = PlacementEnum.kIndentNextLine;
		/// <summary>
		/// Where an item is placed relative to the item displayed before it.
		/// </summary>
		public enum		PlacementEnum
		{
			/// <summary>
			/// This guy is at the same indent level as previous and next.
			/// </summary>
			kSameLine,
			/// <summary>
			/// When you want to make sure it is screentop.
			/// </summary>
			kUnindentedSameLine,
			/// <summary>
			/// Indent one tab and place on next line.
			/// </summary>
			kIndentNextLine,
			/// <summary>
			/// Indent one tab and place here on same line
			/// </summary>
			kIndentSameLine,
			/// <summary>
			/// Indent one tab from top of item and place here on same line
			/// </summary>
			kIndentedTopSameLine,
			/// <summary>
			/// Indent one tab and place on next line.
			/// </summary>
			kUnindent,
			/// <summary>
			/// Indent one tab and place on next line after next line
			/// </summary>
			kUnindentBelowIndentNextLine,
			/// <summary>
			/// Decrease indent one tab above last item
			/// </summary>
			kUnindentAbove,
			/// <summary>
			/// Decrease indent one tab below last item
			/// </summary>
			kUnindentBelow,
			/// <summary>
			/// Place two indents below the previous item.
			/// </summary>
			kDoubleIndentBelow,
			/// <summary>
			/// Indent one tab and place on next line after eating a line.
			/// </summary>
			kBelowIndentNextLine
		};


		//------------------------------------
		//		Member Functions
		//------------------------------------
		//
		//	Constructors
		//
		public csLanguageItem(csLanguageItem parent)
		{
			Parent_ = parent;
		}

		//
		//	Interface
		//
		/// <summary>
		/// The horizontal and vertical string that needs to be displayed to show the item.
		/// In general it will be some case like 'if' or 'A' but in the case of splitting
		/// a string into an array, the item will have to be split its width into some
		/// fraction of its overall width.
		/// </summary>
		public virtual string					Text
		{
			get{return "Unknown";}
		}
		/// <summary>
		/// This is a rectangle to register mouse clicks in. Usually it will be the bounding rectangle
		/// for the text returned by its Token_String above.
		/// </summary>
		public virtual Rectangle				Bounds
		{
			get{return Bounds_;}
			set{Bounds_ = value;}
		}
		/// <summary>
		/// In some cases when a command cannot be returned a NULL is placed into the command list and
		/// the parent is meant to skip to the next one. This makes sure the 'constructor' token
		/// is the correct one.
		/// </summary>
		static public bool						Match(int want, int got, csErrorData data)
		{
			if (want != got)
			{
				// Mismatch is reported only through data.Error. The caller decides whether to log
				// it.
				data.Error = "Encountered a token we did not expect!";
				return false;
			}
			return true;
		}
		public int								Line
		{
			get { return Line_; }
			set { Line_ = value; }
		}
		/// <summary>
		/// The rule which is a parent of this one.
		/// </summary>
		public csLanguageItem					Parent
		{
			get { return Parent_; }
		}
		public virtual bool						RuleHaltsExecution
		{
			get{ return false; }
		}
		public static csRuleClass				GetErrorRule()
		{
			return mErrorRule;
		}
		/// <summary>
		/// One shared anomaly rule, returned by GetErrorRule to every caller.
		/// </summary>
		static csRuleClass						mErrorRule = new csAnomalyRuleClass();
		//
		// Display Code
		//

		/// <summary>
		/// The positioning is controlled by passing a point which is allways the upper left in doc
		/// coords where the text will start. The point is altered for subsequent word objects. Some positioning
		/// choices (say having a variable immediately following one) will adjust the position up one line.
		/// </summary>
		public abstract void						UpdateDisplay(ref Point location, int indent, ref int line);
		/// <summary>
		/// Just a convenience function for placing the endpoints at the next word or display element in
		/// a sequence we're calling this on.
		/// </summary>
		protected void								AddLineNumber(Point word_location,int line_number)
		{
			// This does nothing yet, so the UpdateDisplay calls to it have no effect.
			return;
		}

		/// <summary>
		/// Compiling function. We have already scanned one token into the tokenbuffer.
		/// </summary>
		public virtual void							Write_Byte_Code(BinaryWriter buffer, csCompilerSymbolTable symbol_table, XmlDocument xml_doc, XmlNode node)
		{
		}
		/// <summary>
		/// Compiling of source-code.
		/// </summary>
		public abstract void						Write_Source_Code(TextWriter buffer, int indent, ref int line);
		/// <summary>
		/// The error state is stored in the ErrorStr_ member. Returns true if the item holds error text.
		/// </summary>
		public virtual bool							CheckForErrors()
		{
			// ErrorText must never be null here. The default is "", and callers clear it with ""
			// too.
			return (ErrorText.Length != 0);
		}
		public virtual string						ErrorText
		{
			get{return ErrorStr_;}
			set{ErrorStr_ = value;}
		}
			

		/// <summary>
		/// Pointers back up to classes which may be storing things like Edit/UnEdit classes for
		/// the Forms project in the games IDE which needs an Undo/Redo capability.
		/// </summary>
		public virtual void SetupDisplay(csEditContextClass edit_context)
		{
		}
		/// <summary>
		/// Reinitialize any variables in display, for example event references, which do not get cleared during a SetupDisplay
		/// call. The call order for this function is to call the top rule this, then CheckForErrors.
		/// </summary>
		public virtual void TearDownDisplay()
		{

		}

		/// <summary>
		/// Each language construct can populate a menu with things that are relavant in their context. A language construct
		/// may also hand off the population of the menu to a collection of interior language constructs
		/// </summary>
		public virtual bool PopulateContextMenu(System.Drawing.Point p,System.Windows.Forms.ContextMenuStrip menu)
		{
			return false;
		}
		/// <summary>
		/// All controls can select themselves when they are the object of a right-click context menu. The
		/// 'comment'rule uses this since its text can be edited by the user inline.
		/// </summary>
		/// <param name="select_on"></param>
		public virtual void Select(bool select_on)
		{
		}

		/// <summary>
		/// A parse function can call another rule for example an if calling two command blocks,
		/// one for the then and one for the else. When the first one runs out, that is a failure
		/// on the 'else' command block rule. We have handle errors, so this is a nice way to do it.
		/// </summary>
		public bool									Compiler_Error = false;
	}
}
