/*
 * Holds one curve's data: its name, value type, colour, visibility and texture, and the ZedGraph
 * control, line item and point list that draw it. Graph, Curve and the point list start null and
 * are attached later through properties. Visibility is stored here and copied onto the curve both
 * when it changes and when a curve is assigned. Select and Deselect switch between a solid line
 * with coloured symbols and a dashed line with white symbols. The virtual methods do nothing here
 * and are for subclasses to override.
 */
using System;
using System.Drawing;
using ZedGraph;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace PriroNor
{
	public class KeyFrameData
	{
		public enum KeyFrameTypes
		{
			KEYFRAMETYPE_INVALID =	0x00,
			KEYFRAMETYPE_FLOAT =	0x01,
			KEYFRAMETYPE_INT =		0x02,
			KEYFRAMETYPE_BOOL =		0x03,
			KEYFRAMETYPE_COLOR =	0x04,
			KEYFRAMETYPE_UV =		0x05,
			KEYFRAMETYPE_TEXTURE =	0x06,
			/// <summary>
			/// KEYFRAMETYPE_MAX comes right after the last real type, so real types lie strictly
			/// between INVALID and MAX.
			/// </summary>
			KEYFRAMETYPE_MAX =      0x07
		}

		protected String NameVar;
		protected String ParentNameVar;
		protected Color GraphColorVar;
		/// <summary>
		/// While this is true, the GraphColor setter uses CurveVar and GraphVar directly, so both
		/// must be assigned before it is set.
		/// </summary>
		protected bool Connected;
		protected ZedGraphControl GraphVar;
		protected LineItem CurveVar;
		protected PointPairList GraphPointListVar;
		protected ArrayList SelectedPointsVar;
		protected ArrayList DragStartPairsVar;
		protected bool Selected;
		protected KeyFrameTypes KeyFrameTypeVar;
		protected bool IsVisibleVar;
		protected bool IsSplineVar;
		protected Bitmap TextureVar;
		protected String TextureNameVar;
		protected TreeNode CurveTreeNodeVar;

		public KeyFrameData(String name, KeyFrameTypes key_frame_type, Color color)
		{
			this.NameVar = name;
			this.ParentNameVar = "";
			this.GraphColorVar = color;
			this.Connected = false;
			this.GraphVar = null;
			this.CurveVar = null;
			this.GraphPointListVar = null;
			this.SelectedPointsVar = null;
			this.DragStartPairsVar = null;
			this.Selected = false;
			this.KeyFrameTypeVar = key_frame_type;
			this.IsVisibleVar = true;
			this.IsSplineVar = false;
			this.TextureVar = null;
			// The texture name starts as "NONE" while no bitmap is loaded.
			this.TextureNameVar = "NONE";
		}

		public String Name
		{
			get { return NameVar; }
			set { NameVar = value; }
		}

		public String ParentName
		{
			get { return ParentNameVar; }
			set { ParentNameVar = value; }
		}

		/// <summary>
		/// This is a read-only view of the same field that GraphPointList reads and writes.
		/// </summary>
		public PointPairList GraphPoints
		{
			get
			{
				return GraphPointListVar;
			}
		}

		public bool IsSelected
		{
			// MarshalAs U1 marshals the bool as a single byte for native callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Selected; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { Selected = value; }
		}

		public bool IsSpline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return IsSplineVar; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { IsSplineVar = value; }
		}

		public bool IsConnected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return Connected; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { Connected = value; }
		}

		public bool IsVisible
		{
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				IsVisibleVar = value;
				// A flag set before any curve exists is kept and later applied by the Curve
				// setter.
				if (CurveVar != null) {
					CurveVar.IsVisible = value;
				}
			}
			[return: MarshalAs(UnmanagedType.U1)]
			get { return IsVisibleVar; }
		}

		public KeyFrameTypes KeyFrameType
		{
			get { return KeyFrameTypeVar; }
			set { KeyFrameTypeVar = value; }
		}

		public ZedGraphControl Graph
		{
			get { return GraphVar; }
			set { GraphVar = value; }
		}

		public Bitmap Texture
		{
			get { return TextureVar; }
			set { TextureVar = value; }
		}

		public String TextureName
		{
			get { return TextureNameVar; }
			set { TextureNameVar = value; }
		}

		public LineItem Curve
		{
			set {
				CurveVar = value;
				// The value must not be null. The stored visibility is copied onto it, so a curve
				// hidden before it is attached stays hidden.
				value.IsVisible = IsVisibleVar;
			}
			get { return CurveVar; }
		}
		
		public TreeNode CurveTreeNode
		{
			get { return CurveTreeNodeVar; }
			set { CurveTreeNodeVar = value; }
		}

		public ArrayList SelectedPoints
		{
			get { return SelectedPointsVar; }
			set { SelectedPointsVar = value; }
		}

		public ArrayList DragStartPairs
		{
			get { return DragStartPairsVar; }
			set { DragStartPairsVar = value; }
		}

		public PointPairList GraphPointList
		{
			get { return GraphPointListVar; }
			set { GraphPointListVar = value; }
		}

		public Color GraphColor
		{
			get { return GraphColorVar; }
			set
			{
				GraphColorVar = value;
				if (Connected) {
					CurveVar.Color = value;
					// The fill follows the same rule as Select and Deselect: the graph colour when
					// selected, white otherwise.
					if (Selected) {
						CurveVar.Symbol.Fill = new Fill(GraphColorVar);
					} else {
						CurveVar.Symbol.Fill = new Fill(Color.White);
					}
					// The control is redrawn here so the new colour shows at once.
					GraphVar.Refresh();
				}
			}
		}

		public void Sort_Points()
		{
			if (GraphPointListVar != null) {
				PointPairList list = GraphPointListVar.Clone();
				// Sorts the list in place into ascending X order. For example, points at X = 3, 1,
				// 2 end up as 1, 2, 3.
				GraphPointListVar.Sort(ZedGraph.SortType.XValues);
				return;
			}
		}

		/// <summary>
		/// A curve must be assigned before this is called. Only the style is changed and no refresh
		/// is made, unlike in the GraphColor setter.
		/// </summary>
		public void Select()
		{
			this.Selected = true;
			this.CurveVar.Line.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.CurveVar.Symbol.Fill = new Fill(this.GraphColorVar);
		}

		public void Deselect()
		{
			this.Selected = false;
			this.CurveVar.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
			this.CurveVar.Symbol.Fill = new Fill(Color.White);
		}

		/// <summary>
		/// Empty hooks that subclasses override. The base Load_Bitmap_From_Texture always returns
		/// null.
		/// </summary>
		public virtual void Set_Modified([MarshalAs(UnmanagedType.U1)] bool value)
		{
		}

		public virtual Bitmap Load_Bitmap_From_Texture(String texture_name)
		{
			return null;
		}

		public virtual void Update_Parameter()
		{
		}
	}
}
