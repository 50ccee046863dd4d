using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

namespace Soldalio.Tools.Controls
{
    /// <summary>
    /// Key frame graph that CurveContext.Setup_Curves fills: one curve per numeric key frame
    /// property, drawn by ZedGraph. Double-click adds a key point to the selected curve, dragging a
    /// point moves it, Delete removes the selected point. In simple key frame mode (the default)
    /// all curves share their frames: a frame added, moved in time or deleted on one curve is
    /// added, moved or deleted on all of them. In complex mode each curve is edited alone.
    /// </summary>
    public class PGKeyFrameGraph : UserControl
    {
        private ZedGraphControl m_graph;
        private List<CurveContext> m_curves = new List<CurveContext>();
        private bool m_complexKeyframeMode = false;

        private CurveContext m_selectedCurve;
        private List<int> m_selectedPoints = new List<int>();
        private bool m_dragging = false;
        private double m_dragStartX, m_dragStartY, m_dragPointX, m_dragPointY;

        public PGKeyFrameGraph()
        {
            m_graph = new ZedGraphControl();
            m_graph.Dock = DockStyle.Fill;
            m_graph.IsEnableHZoom = false;
            m_graph.IsEnableVZoom = false;
            m_graph.IsShowPointValues = true;
            m_graph.GraphPane.Title.Text = "";
            m_graph.GraphPane.XAxis.Title.Text = "Frame";
            m_graph.GraphPane.YAxis.Title.Text = "Value";
            m_graph.MouseDownEvent += Graph_Mouse_Down;
            m_graph.MouseMoveEvent += Graph_Mouse_Move;
            m_graph.MouseUpEvent += Graph_Mouse_Up;
            m_graph.DoubleClickEvent += Graph_Double_Click;
            m_graph.KeyDown += Graph_Key_Down;
            this.Controls.Add(m_graph);
        }

        public bool XAxisSnap { get; set; }

        public bool YAxisSnap { get; set; }

        public int TotalCurvesCount
        {
            get { return m_curves.Count; }
        }

        public List<CurveContext> Curves
        {
            get { return m_curves; }
        }

        public GraphPane Pane
        {
            get { return m_graph.GraphPane; }
        }

        public CurveContext SelectedCurve
        {
            get { return m_selectedCurve; }
            set { m_selectedCurve = value; m_selectedPoints.Clear(); }
        }

        public List<int> SelectedPoints
        {
            get { return m_selectedPoints; }
        }

        public void Add_Curve(CurveContext context)
        {
            if (context.Points == null) context.Points = new PointPairList();

            LineItem curve = Pane.AddCurve(context.CurveLabel, context.Points, context.CurveColor, SymbolType.Circle);
            context.Set_Curve(curve);
            m_curves.Add(context);

            if (m_selectedCurve == null) m_selectedCurve = context;
            Refresh_Graph();
        }

        public void Enable_Complex_Keyframe_Mode(bool enable)
        {
            m_complexKeyframeMode = enable;
        }

        /// <summary>
        /// Adds a key point at a position in control pixels on the selected curve (and, in simple
        /// mode, on the others at the same frame).
        /// </summary>
        public void Add_Point(PointF mouse_point)
        {
            if (m_selectedCurve == null) return;

            int count = m_selectedCurve.Points.Count;
            m_selectedCurve.Add_Point(Pane, mouse_point, false);

            if (!m_complexKeyframeMode && m_selectedCurve.Points.Count > count)
            {
                foreach (CurveContext other in m_curves)
                {
                    // The other curves get the point at the same pixel X, so at the same frame.
                    if (other != m_selectedCurve) other.Add_Point(Pane, mouse_point, true);
                }
            }
            Refresh_Graph();
        }

        public void Delete_Selected_Points()
        {
            if (m_selectedCurve == null || m_selectedPoints.Count == 0) return;

            // Highest index first, so that each index still names the point it was chosen for.
            List<int> indices = new List<int>(m_selectedPoints);
            indices.Sort();
            indices.Reverse();

            m_selectedCurve.Delete_Points(indices);

            if (!m_complexKeyframeMode)
            {
                // The owner's frame is gone already: the other curves only drop their point.
                foreach (CurveContext other in m_curves)
                {
                    if (other != m_selectedCurve) other.Delete_Points(indices, false);
                }
            }
            m_selectedPoints.Clear();
            Refresh_Graph();
        }

        /// <summary>
        /// Moves the selected points by a distance in world units (frames, values).
        /// </summary>
        public void Drag_Selected_Points(double delta_x, double delta_y)
        {
            if (m_selectedCurve == null || m_selectedPoints.Count == 0) return;

            // Leading points first, as in Drag_Points, so the other curves' points vacate their X in time.
            m_selectedPoints.Sort();
            if (delta_x > 0) m_selectedPoints.Reverse();

            List<double> old_x = new List<double>();
            foreach (int index in m_selectedPoints) old_x.Add(m_selectedCurve.Points[index].X);

            m_selectedCurve.Drag_Points(ref m_selectedPoints, delta_x, delta_y);

            if (!m_complexKeyframeMode)
            {
                for (int i = 0; i < old_x.Count; ++i)
                {
                    double moved = m_selectedCurve.Points[m_selectedPoints[i]].X - old_x[i];
                    if (moved == 0) continue;

                    foreach (CurveContext other in m_curves)
                    {
                        if (other == m_selectedCurve) continue;
                        int other_index = other.Points.FindIndex(p => p.X == old_x[i]);
                        if (other_index != -1) other.Move_Point_X(other_index, moved, true, false);
                    }
                }
            }
            Refresh_Graph();
        }

        private void Refresh_Graph()
        {
            m_graph.AxisChange();
            m_graph.Invalidate();
        }

        private bool Graph_Mouse_Down(ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return false;

            CurveItem nearest_curve;
            int nearest_index;

            if (Pane.FindNearestPoint(e.Location, out nearest_curve, out nearest_index))
            {
                CurveContext context = m_curves.Find(c => c.Curve == nearest_curve);
                if (context != null)
                {
                    if (context != m_selectedCurve || (ModifierKeys & Keys.Control) == 0)
                    {
                        SelectedCurve = context;
                    }
                    if (!m_selectedPoints.Contains(nearest_index)) m_selectedPoints.Add(nearest_index);

                    Pane.ReverseTransform(e.Location, out m_dragStartX, out m_dragStartY);
                    m_dragPointX = context.Points[nearest_index].X;
                    m_dragPointY = context.Points[nearest_index].Y;
                    m_dragging = true;
                    return true;
                }
            }
            m_selectedPoints.Clear();
            return false;
        }

        private bool Graph_Mouse_Move(ZedGraphControl sender, MouseEventArgs e)
        {
            if (!m_dragging || m_selectedPoints.Count == 0) return false;

            double x, y;
            Pane.ReverseTransform(e.Location, out x, out y);

            // The distance still to go from where the first dragged point stands now, so that
            // snapped moves of less than a frame add up instead of being lost.
            PointPair lead = m_selectedCurve.Points[m_selectedPoints[0]];
            double delta_x = (x - m_dragStartX) - (lead.X - m_dragPointX);
            double delta_y = (y - m_dragStartY) - (lead.Y - m_dragPointY);

            Drag_Selected_Points(delta_x, delta_y);
            return true;
        }

        private bool Graph_Mouse_Up(ZedGraphControl sender, MouseEventArgs e)
        {
            bool was_dragging = m_dragging;
            m_dragging = false;
            return was_dragging;
        }

        private bool Graph_Double_Click(ZedGraphControl sender, MouseEventArgs e)
        {
            if (!Pane.Chart.Rect.Contains(e.Location)) return false;

            Add_Point(e.Location);
            return true;
        }

        private void Graph_Key_Down(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) Delete_Selected_Points();
        }
    }
}
