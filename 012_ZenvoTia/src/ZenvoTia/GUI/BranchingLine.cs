using System;
using System.Runtime.InteropServices;

namespace ZenvoTia.GUI 
{
	[Serializable]
	[EditorDrawn("Branching Line","icon_branching_line")]
	public unsafe class BranchingLine : ComponentClass
	{
		
		/// <summary>
		/// Wraps an existing native component; the parameterless constructor instead creates a
		/// BRANCHING_LINE_COMPONENT.
		/// </summary>
		public BranchingLine (GUIGenericComponentClass *component) : base (component) {}
		public BranchingLine () : base (GUIComponentType.BRANCHING_LINE_COMPONENT) {}
		
		
		/// <summary>
		/// Read-only getter to retrieve the current render mode used.
		/// </summary>
		public ZenvoTia.Graphics.RenderModeType RenderMode
		{
			get {return (ZenvoTia.Graphics.RenderModeType)Get_Branching_Line_Ptr()->renderMode;}
		}

		/// <summary>
		/// Whether this component tiles its connections.
		/// </summary>
		public bool TileConnections 
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Branching_Line_Ptr()->tileConnections;}
		}

		/// <summary>
		/// Whether this component is allowed to make use of partial tiles.
		/// </summary>
		public bool AllowPartialTiles
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Branching_Line_Ptr()->allowPartialTiles;}
		}
		
		/// <summary>
		/// node_id names a node in the native line network; the node is removed through the native
		/// call.
		/// </summary>
		public void Remove_Junction (ulong node_id)
		{
			Remove_Node_From_Network (Get_Branching_Line_Ptr(), node_id);
		}
		
		protected GUIBranchingLineClass* Get_Branching_Line_Ptr ()
		{
			return (GUIBranchingLineClass *) Component;
		}
	}
}
