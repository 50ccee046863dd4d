using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenvoTia.GUI 
{
	[Serializable]
	[EditorDrawn("Tree","icon_tree")]
	public unsafe class TreeClass : ComponentClass
	{
	
		public TreeClass (GUIGenericComponentClass *component) : base (component) {}
		public TreeClass () : base (GUIComponentType.GUI_TREE) {}
		
		/// <summary>
		/// Returns the frame's texture set options.
		/// </summary>
		public override string[] AvailableTextureSets
		{
			get 
			{
				// The texture set choices come from the tree's child frame, so a temporary
				// FrameClass is wrapped around that frame just to ask it.
				GUIFrameClass *child_frame = ((GUIFrameClass *)Get_Tree_Ptr()->frame);
				return new FrameClass ((GUIGenericComponentClass *)child_frame).AvailableTextureSets;
			}
		}
		
		public override string TextureSet
		{
			get
			{
				return base.TextureSet;
			}
		}

		/// <summary>
		/// Whether this tree shrinks to fit nodes or remains a fixed size.
		/// </summary>
		public bool ShrinksToFitElements
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Tree_Ptr()->shrinkToFitElements;}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Set_Shrink_Enabled(Get_Tree_Ptr(), value);}
		}
		
		/// <summary>
		/// Whether this tree frame will passively filter mouse events using the frame component's 
		/// potentially non-rectangular shape.
		/// </summary>
		public bool FrameHasMouseCollision
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return ((Get_Tree_Ptr()->frameHasMouseCollision == 1));}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Set_Frame_Passive_Collision_Enabled(Get_Tree_Ptr(), value);}
		}
		
		/// <summary>
		/// Whether a node can be selected within this tree. Selecting a node disables all children.
		/// </summary>
		public bool AllowsNodeSelection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return ((Get_Tree_Ptr()->allowsNodeSelection == 1));}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Set_Allow_Node_Selection(Get_Tree_Ptr(), value);}
		}
		
		/// <summary>
		/// Whether all text nodes within this tree word wrap when they hit the edge of the frame.
		/// </summary>
		public bool WordWrap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return ((Get_Tree_Ptr()->enableWordWrap == 1));}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Set_Text_Wordwrap(Get_Tree_Ptr(), value);}
		}
		
		/// <summary>
		/// Whether or not we start out expanded (default) or not.
		/// </summary>
		public void Set_Level_Default_Expanded (int depth, [MarshalAs(UnmanagedType.U1)] bool default_expanded)
		{
			// The depth is cast to uint, so a negative depth becomes a very large index; callers
			// must pass 0 to count - 1.
			GUITreeClass.GUITreeLevelClass *current_level = Get_Tree_Level (Get_Tree_Ptr(), (uint) depth);
			current_level->defaultExpanded = default_expanded;
			// The level is changed in place, so the owning component is flushed to its table to
			// keep the stored data in step.
			Flush_Component_Data_To_Table (current_level->parent);
		}
		
		/// <summary>
		/// Whether or not we start out expanded (default) or not.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Get_Level_Default_Expanded (int depth)
		{
			return (Get_Tree_Level (Get_Tree_Ptr(), (uint) depth)->defaultExpanded);
		}

		/// <summary>
		/// How far in pixels each child of this level is placed from the parent.
		/// </summary>
		public float Get_Level_Pixel_Indentation (int depth)
		{
			return (Get_Tree_Level (Get_Tree_Ptr(), (uint) depth)->indentation);
		}

		/// <summary>
		/// The following routine sets the outline render style for all the nodes in this level.
		/// OutlineTowardsParent = All children point left towards the parent, and middle children point up to siblings.
		/// OutlineBelowParent = Children point down and upwards towards the parent and siblings respectively.
		/// </summary>
		public void Set_Level_Outline_Style (int depth, int style)
		{
			// Accepts only the closed range OUTLINE_NONE to OUTLINE_BELOW_PARENT; anything else
			// shows a message box and leaves the level as it was.
			if (style>=(int)GUITreeClass.OutlineGraphicsStyle.OUTLINE_NONE && style <=(int)GUITreeClass.OutlineGraphicsStyle.OUTLINE_BELOW_PARENT)
			{
				GUITreeClass.GUITreeLevelClass *current_level = Get_Tree_Level (Get_Tree_Ptr(), (uint) depth);
				current_level->outlineStyle = style;							
				// As with the expanded flag, the parent is flushed so the table holds the new
				// style.
				Flush_Component_Data_To_Table (current_level->parent);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show ("Must specify a valid outline style.");
			}
		}
		


		/// <summary>
		/// The following routine gets the current outline render style.
		/// </summary>
		public int Get_Level_Outline_Style (int depth)
		{
			return Get_Tree_Level (Get_Tree_Ptr(), (uint) depth)->outlineStyle;
		}

		/// <summary>
		/// Adds a new level to the end of the tree's array of levels.
		/// </summary>
		public void Add_Tree_Level ()
		{
			Add_Tree_Depth_Level (Get_Tree_Ptr());
		}
		
		/// <summary>
		/// Removes an existing tree level.
		/// </summary>
		/// <param name="depth">0 Is the leftmost/topmost, count - 1 is the rightmost/bottommost.</param>
		public void Remove_Tree_Level (int depth)
		{
			// An out-of-range depth, negatives included, is silently ignored, which keeps a
			// negative value from wrapping around when cast to uint.
			if (depth >= 0 && depth < Get_Level_Count (Get_Tree_Ptr()))
			{
				Remove_Tree_Depth_Level (Get_Tree_Ptr(), (uint) depth);
			}
		}
		
		protected GUITreeClass *Get_Tree_Ptr ()
		{
			return (GUITreeClass *) Component;
		}
	}
}
