/*
 * Lets the user edit a ZedGraph line curve that mirrors one numeric property across a keyframe
 * owner's frames, and writes each edit back to that owner through reflection. Setup_Curves walks a
 * keyframe type's public properties and builds a dotted qualifier for each readable and writable
 * primitive one. Create_Curve turns each qualifier into a context whose points are (frame number,
 * property value) pairs, read through the owner methods named in the string fields. Point edits
 * (add, delete, move, drag) snap and clamp coordinates, keep the list sorted by X, and raise
 * events. For float, int, uint and bool properties the static handlers answer those events by
 * adding, removing, renumbering or rewriting frames, while Add_Point and IsVisible need a curve
 * from Set_Curve, which also makes Points the curve's own list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using ZedGraph;

namespace Soldalio.Tools.Controls
{
    public partial class CurveContext
    {
        /// <summary>
        /// Carries one point edit to the handlers. PointIndex is the post-sort index for an add,
        /// the removed index for a delete and the pre-sort index for an X move; DeltaX and DeltaY
        /// are filled only by the move methods and stay 0 otherwise.
        /// </summary>
        public class CurveOperationEventArgs : EventArgs
        {
            public CurveContext Context { get; set; }

            public int PointIndex   { get; set; }
            public double DeltaX    { get; set; }
            public double DeltaY    { get; set; }
            
        } // end public class CurveOperationEventArgs : EventArgs

        public delegate void EventDelegate(CurveOperationEventArgs e);
        /// <summary>
        /// Subscribers receive only the args, so they reach the points and the owner through
        /// e.Context; Reset drops all subscribers.
        /// </summary>
        public event EventDelegate OnPointAddedEvent;
        public event EventDelegate OnPointDeletedEvent;
        public event EventDelegate OnPointXModifiedEvent;
        public event EventDelegate OnPointYModifiedEvent;

        /// <summary>
        /// Names of public instance methods on Owner, called through Invoke_Method with exact
        /// parameter types: Get_Frames_Count() returning uint, Get_Frame_At_Index(uint),
        /// Get_Frame_Number_At_Index(uint) returning uint, Get_Frame(uint) and Add_Frame(uint)
        /// returning a frame, Remove_Frame_At_Index(uint) and Set_Frame_Number_At_Index(uint,
        /// uint). Changing a string points the context at a differently named method of the same
        /// shape.
        /// </summary>
        public string AddFrameMethodName            = "Add_Frame";
        public string GetFrameMethodName            = "Get_Frame";
        public string GetFramesCountMethodName      = "Get_Frames_Count";
        public string GetFrameAtIndexMethodName     = "Get_Frame_At_Index";
        public string RemoveFrameAtIndexMethodName  = "Remove_Frame_At_Index";
        public string GetFrameNumberAtIndexMethodName = "Get_Frame_Number_At_Index";
        public string SetFrameNumberAtIndexMethodName = "Set_Frame_Number_At_Index";

        /// <summary>
        /// The object whose frames the curve mirrors; every handler passes it to Invoke_Method, so
        /// a null Owner ends the process there.
        /// </summary>
        public object Owner { get; set; }
        /// <summary>
        /// Dotted property path inside each frame, ending in a dot such as "Position.X.";
        /// Get_Property and Set_Property drop the empty last segment.
        /// </summary>
        public string PropertyQualifier;

        private LineItem m_curve;

        public LineItem Curve
        {
            get { return m_curve; }
        }

        /// <summary>
        /// After Set_Curve this is the curve's own list (null if the curve's points are not a
        /// PointPairList), so edits here show on the graph. Create_Curve fills a separate list and
        /// leaves it null when the owner has no frames.
        /// </summary>
        public PointPairList Points { get; set; }

        private string m_curveLabel = "Untitled Label";

        /// <summary>
        /// Stored even when no curve is attached and pushed to the curve only while one is;
        /// Set_Curve does not copy it onto a curve attached later.
        /// </summary>
        public string CurveLabel
        {
            set
            {
                m_curveLabel = value;
                if (Curve != null) Curve.Label.Text = m_curveLabel;
            }

            get { return m_curveLabel; }
        }

        private Color m_curveColor = Color.Blue;

        public Color CurveColor
        {
            set
            {
                m_curveColor = value;
                if (Curve != null) Curve.Color = m_curveColor;
            }
            get { return m_curveColor; }
        }

        /// <summary>
        /// Reads and writes the curve directly, so it throws before Set_Curve.
        /// </summary>
        public bool IsVisible
        {
            set { Curve.IsVisible = value; }
            get { return Curve.IsVisible; }
        }

        /// <summary>
        /// Create_Curve indexes these 21 colours by the graph's curve count modulo 21, so the order
        /// here is the order of assignment.
        /// </summary>
        public static Color[] AvailableCurveColors =
        {
            /* most preferable! */
            Color.Red,
            Color.Green,
            Color.Blue,

            Color.Violet,
            Color.Cyan,
            Color.Pink,
            Color.Purple,
            Color.Magenta,
            Color.Maroon,

            Color.DarkRed,
            Color.DarkGreen,
            Color.DarkBlue,

            Color.DarkViolet,
            Color.DarkCyan,
            Color.DarkOrange,
            Color.DarkMagenta,
            Color.DarkGoldenrod,
            Color.DarkKhaki,
            Color.DarkTurquoise,
            Color.DarkOrchid,
            Color.DarkSalmon
            /* least preferable! */
        };

        /// <summary>
        /// Snapping rounds to the nearest whole unit with halves away from zero, and is applied
        /// before clamping to the Min/Max bounds.
        /// </summary>
        private bool m_xAxisSnap = false;

        public bool XAxisSnap
        {
            set { m_xAxisSnap = value; }
            get { return m_xAxisSnap; }
        }

        /// <summary>
        /// The default bounds of ±10000 apply to every add and move; X is the frame number and Y
        /// the property value.
        /// </summary>
        private double m_xMin = -10000;

        public double XMin
        {
            set { m_xMin = value; }
            get { return m_xMin; }
        }

        private double m_xMax = 10000;

        public double XMax
        {
            set { m_xMax = value; }
            get { return m_xMax; }
        }

        private bool m_yAxisSnap = false;

        public bool YAxisSnap
        {
            set { m_yAxisSnap = value; }
            get { return m_yAxisSnap; }
        }

        private double m_yMin = -10000;

        public double YMin
        {
            set { m_yMin = value; }
            get { return m_yMin; }
        }

        private double m_yMax = 10000;

        public double YMax
        {
            set { m_yMax = value; }
            get { return m_yMax; }
        }

        /// <summary>
        /// Returns the context to an unattached state. Points.Clear still empties the list the
        /// curve shared, because Points keeps its reference after m_curve is dropped. The event
        /// fields are nulled so the old handlers no longer write to a former owner.
        /// </summary>
        public void Reset()
        {
            Owner = null;
            m_curve = null;
            Points.Clear();

            OnPointAddedEvent = null;
            OnPointDeletedEvent = null;
            OnPointXModifiedEvent = null;
            OnPointYModifiedEvent = null;
        }

        /// <summary>
        /// Makes Points an alias of the curve's point list, so Curve.AddPoint and direct list edits
        /// act on the same data.
        /// </summary>
        public void Set_Curve(LineItem curve)
        {
            m_curve = curve;
            Points = m_curve.Points as PointPairList;
        }

        /// <summary>
        /// Called by Add_Point, by Move_Point_X when asked and by Drag_Points; any index held
        /// before it runs may refer to a different point afterwards.
        /// </summary>
        private void Validate_Points()
        {
            Points.Sort(); /* ZedGraph expects the curve points to be sorted ascending by X-value */
        }

        public void Add_Point(GraphPane pane, PointF mouse_point, bool allow_duplicate)
        {
            Add_Point(pane, mouse_point, allow_duplicate, true);
        }

        public void Add_Point(GraphPane pane, PointF mouse_point, bool allow_duplicate, bool raise_event)
        {
            /* 1. convert pixel coordinates to world coordinates */
            double tmp_x, tmp_y;

            // Only the world X is kept; tmp_y is replaced below, so the new point lands on the
            // existing curve rather than where the mouse is.
            pane.ReverseTransform(mouse_point, out tmp_x, out tmp_y);

            /* 2. create new point based on calculated world coordinates -- interpolate tmp_y =
             * lin_y = y_1 + (x - x_1) * (y_2 - y_1) / (x_2 - x_1) to approximate the new point's
             * value based on the curve's existing points */
            PointPair new_point;

            // With points at (0, 0) and (10, 100), a click at X 4 gives Y 40; with fewer than two
            // points there is nothing to interpolate and Y is 0.
            if (Points.Count >= 2)
            {
                tmp_y = Points.InterpolateX(tmp_x);
                new_point = new PointPair(tmp_x, tmp_y);
            }
            else new_point = new PointPair(tmp_x, 0);

            /* 3. snap point into closest frame */
            if (XAxisSnap)
            {
                // For example, 2.5 becomes 3 and -2.5 becomes -3; with snapping off, fractional
                // frame positions stay.
                new_point.X = Math.Round(new_point.X, MidpointRounding.AwayFromZero);
            }

            if (YAxisSnap)
            {
                new_point.Y = Math.Round(new_point.Y, MidpointRounding.AwayFromZero);
            }

            /* 3.5. contraint new point into frame bounds */
            new_point.X = Math.Max(XMin, new_point.X);
            // Clamping follows snapping, so the bounds win: with XMax 100, a snapped 101 ends at
            // 100.
            new_point.X = Math.Min(XMax, new_point.X);
            new_point.Y = Math.Max(YMin, new_point.Y);
            new_point.Y = Math.Min(YMax, new_point.Y);

            /* 3.75. check for duplicate points */
            bool has_duplicate_point = false;

            // The check compares only X, so a second point in the same frame is refused unless the
            // caller allows it; a refused point raises no event.
            if (!allow_duplicate) has_duplicate_point = Has_Duplicate_Point_X(new_point);

            if (has_duplicate_point)
            {
                MessageBox.Show(string.Format("There is already a point at frame/time = {0}. No new point will be added.", new_point.X), "Warning", MessageBoxButtons.OK);
                return;
            }

            /* 4. add new point to curve */
            Curve.AddPoint(new_point);

            /* 5. ensure that curve points list remains sorted, etc. */
            Validate_Points();

            /* 6. send OnPointAdded event, so that graph has opportunity to alter
             * the underlying "absolute" timeline */
            if (raise_event && OnPointAddedEvent != null)
            {
                CurveOperationEventArgs evt_info = new CurveOperationEventArgs();
                evt_info.Context    = this;
                // Looked up after sorting, so the handler reads Points[PointIndex] and finds this
                // new point.
                evt_info.PointIndex = Points.IndexOf(new_point);

                OnPointAddedEvent(evt_info);
            }
        }

        public void Delete_Points(List<int> point_indices)
        {
            Delete_Points(point_indices, true);
        }

        public void Delete_Points(List<int> point_indices, bool raise_event)
        {
            PointPair pair;

            // Each chosen point is moved to the end, and the tail is cut off below. Every index is
            // read against the list as already reshuffled, so a lower index handled first shifts
            // the higher ones. In descending order the result is exact: [A,B,C,D,E] with {3,1}
            // becomes [A,B,C,E,D], then [A,C,E,D,B], and removing the last two leaves [A,C,E].
            foreach (int index in point_indices)
            {
                pair = Points[index];
                Points.RemoveAt(index);
                Points.Add(pair);
            }

            Points.RemoveRange(Points.Count - point_indices.Count, point_indices.Count);

            // Events go out after all removals, one per index in the caller's order, each carrying
            // the index as given.
            if (raise_event && OnPointDeletedEvent != null)
                foreach (int index in point_indices)
                {
                    CurveOperationEventArgs evt_info = new CurveOperationEventArgs();
                    evt_info.Context    = this;
                    evt_info.PointIndex = index;

                    OnPointDeletedEvent(evt_info);
                }
        }

        public void Delete_Point(int point_index)
        {
            Delete_Point(point_index, true);
        }

        public void Delete_Point(int point_index, bool raise_event)
        {
            // The point is gone before the event, so a handler cannot read it; the numeric handler
            // needs only the index and removes the owner's frame at the same position.
            Points.RemoveAt(point_index);

            if (raise_event && OnPointDeletedEvent != null)
            {
                CurveOperationEventArgs evt_info = new CurveOperationEventArgs();
                evt_info.Context    = this;
                evt_info.PointIndex = point_index;

                OnPointDeletedEvent(evt_info);
            }
        }

        public void Move_Point_X(int point_index, double delta_x, bool validate_after_move)
        {
            Move_Point_X(point_index, delta_x, validate_after_move, true);
        }

        public void Move_Point_X(int point_index, double delta_x, bool validate_after_move, bool raise_event)
        {
            // Works on a copy, so a move refused by the duplicate check leaves the stored point
            // untouched; on success the copy replaces the stored object.
            PointPair move_duplicate = Points[point_index].Clone();

            move_duplicate.X += delta_x;

            if (XAxisSnap)
            {
                move_duplicate.X = Math.Round(move_duplicate.X, MidpointRounding.AwayFromZero);
            }

            move_duplicate.X = Math.Max(XMin, move_duplicate.X);
            move_duplicate.X = Math.Min(XMax, move_duplicate.X);

            // A clash ends the method with no event and no sort.
            if (Has_Duplicate_Point_X(move_duplicate)) return;
            else Points[point_index] = move_duplicate;

            // Raised before the optional sort so that Points[point_index] is still the moved point
            // when the handler reads its new X; sorting first could put another point at that
            // index.
            if (raise_event && OnPointXModifiedEvent != null)
            {
                CurveOperationEventArgs evt_info = new CurveOperationEventArgs();
                evt_info.Context    = this;
                evt_info.PointIndex = point_index;
                evt_info.DeltaX     = delta_x;
                evt_info.DeltaY     = 0;

                OnPointXModifiedEvent(evt_info);
            }

            // Drag_Points passes false so the indices of points not yet moved stay valid during
            // its loop.
            if (validate_after_move) Validate_Points();
        }

        public void Move_Point_Y(int point_index, double delta_y)
        {
            Move_Point_Y(point_index, delta_y, true);
        }

        public void Move_Point_Y(int point_index, double delta_y, bool raise_event)
        {
            // Y moves change the stored point in place and do no duplicate check; X order is
            // unaffected, so no sort follows.
            Points[point_index].Y += delta_y;

            if (YAxisSnap)
            {
                Points[point_index].Y = Math.Round(Points[point_index].Y, MidpointRounding.AwayFromZero);
            }

            // With snapping on, 5 + 2.6 gives 7.6, which rounds to 8 and is then kept within
            // YMin..YMax.
            Points[point_index].Y = Math.Max(YMin, Points[point_index].Y);
            Points[point_index].Y = Math.Min(YMax, Points[point_index].Y);

            if (raise_event && OnPointYModifiedEvent != null)
            {
                CurveOperationEventArgs evt_info = new CurveOperationEventArgs();
                evt_info.Context    = this;
                evt_info.PointIndex = point_index;
                evt_info.DeltaX     = 0;
                evt_info.DeltaY     = delta_y;

                OnPointYModifiedEvent(evt_info);
            }
        }

        /// <summary>
        /// Moves every selected point by the same deltas, then rewrites point_indices with where
        /// those points sit after sorting, so the caller's selection follows them.
        /// </summary>
        public void Drag_Points(ref List<int> point_indices, double delta_x, double delta_y)
        {
            // Points leading in the direction of travel move first, so they vacate their X before
            // the selected points behind them arrive there.
            List<int> move_order = new List<int>(point_indices);
            // For X values 1, 2 and 5 with the points at 1 and 2 selected and delta_x +1, the
            // reversed order moves 2 to 3 first, then 1 to 2, which is free by then.
            move_order.Sort(delegate(int a, int b) { return Points[a].X.CompareTo(Points[b].X); });
            if (delta_x > 0) move_order.Reverse();

            foreach (int index in move_order)
            {
                Move_Point_X(index, delta_x, false);
                // Y moves even when the X move was refused as a duplicate.
                Move_Point_Y(index, delta_y);
            }

            List<PointPair> moved_points = new List<PointPair>();

            // Collected after the moves because Move_Point_X replaces each X-moved point with a
            // copy; the objects read here are the ones IndexOf must find after the sort.
            foreach (int index in point_indices) moved_points.Add(Points[index]);

            Validate_Points();
            point_indices.Clear();

            foreach (PointPair moved_point in moved_points) point_indices.Add(Points.IndexOf(moved_point));
        }

        /// <summary>
        /// Finds a public instance method by name and exact parameter types and calls it, returning
        /// its result (null for void methods). Exceptions from the called method come back wrapped
        /// in TargetInvocationException. A null instance or no matching method shows a message and
        /// kills the process.
        /// </summary>
        public static object Invoke_Method(object instance, string method_name, Type[] arg_types, object[] args)
        {
            if (instance != null)
            {
                Type instance_type = instance.GetType();
                MethodInfo method  = instance_type.GetMethod(method_name,
                    BindingFlags.Instance | BindingFlags.Public, null, arg_types, null);

                if (method != null) return method.Invoke(instance, args);
            }

            MessageBox.Show(String.Format("Invoke_Method absolutely cannot fail!\r\nInstance = {0}, Method = {1}, ArgTypes = {2}, Args = {3}",
                instance, method_name, arg_types, args),
                "Fatal Error", MessageBoxButtons.OK);

            System.Diagnostics.Process.GetCurrentProcess().Kill();

            return null; /* unreachable */
        }

        public static void Setup_Curves(PGKeyFrameGraph graph_control, object owner, Type keyframe_type, bool enable_complex_keyframe_mode)
        {
            // Starts from an empty qualifier, creates a curve for every reachable property, then
            // sets the graph's complex keyframe mode.
            string msg = "";
            Setup_Curves(graph_control, owner, keyframe_type, ref msg);
            graph_control.Enable_Complex_Keyframe_Mode(enable_complex_keyframe_mode);
        }

        private static void Setup_Curves(PGKeyFrameGraph graph_control, object owner, Type type, ref string type_qualifier)
        {
            // Sorting by name fixes the order in which curves are created, and with it the colour
            // each one gets.
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            /* alphabetically sorting the property infos */
            Array.Sort(properties, delegate(PropertyInfo info1, PropertyInfo info2) { return info1.Name.CompareTo(info2.Name); } );

            // Resetting from this copy at each property keeps a sibling's name, or text a
            // recursive call appended through the ref, out of the next qualifier.
            string original_qualifier  = type_qualifier + "";

            foreach (PropertyInfo property in properties)
            {
                type_qualifier          = original_qualifier + "";

                // Primitive properties become curves only if readable and writable; every other
                // property type is descended into, building "Position." and then "Position.X.".
                if (property.PropertyType.IsPrimitive)
                {
                    if (property.CanWrite && property.CanRead)
                    {
                        type_qualifier      += String.Format("{0}.", property.Name);
                        Create_Curve(graph_control, owner, property, type_qualifier);
                    }
                }
                else
                {
                    type_qualifier          += String.Format("{0}.", property.Name);
                    Setup_Curves(graph_control, owner, property.PropertyType, ref type_qualifier);
                }
            }
        }

        private static void Create_Curve(PGKeyFrameGraph graph_control, object owner, PropertyInfo property_info, string property_qualifier)
        {
            CurveContext context        = new CurveContext();
            context.CurveLabel          = property_qualifier;
            // With 22 curves already on the graph, 22 % 21 gives 1 and the curve is Green.
            int avail_index             = graph_control.TotalCurvesCount % AvailableCurveColors.Length;
            context.CurveColor          = AvailableCurveColors[avail_index];
            context.Owner               = owner;
            context.PropertyQualifier   = property_qualifier;
            context.XAxisSnap           = graph_control.XAxisSnap;
            context.YAxisSnap           = graph_control.YAxisSnap;

            Type prop_type              = property_info.PropertyType;

            // Only float, int, uint and bool properties get the write-back handlers; other
            // primitive properties, such as double, still get a curve, but no handlers are
            // attached here.
            if (prop_type.Equals(Type.GetType("System.Single")) ||
                prop_type.Equals(Type.GetType("System.Int32")) ||
                prop_type.Equals(Type.GetType("System.UInt32")) ||
                prop_type.Equals(Type.GetType("System.Boolean")))
            {
                context.OnPointAddedEvent += Numeric_Curve_On_Point_Added;
                context.OnPointDeletedEvent += Numeric_Curve_On_Point_Deleted;
                context.OnPointXModifiedEvent += Numeric_Curve_On_Point_X_Modified;
                context.OnPointYModifiedEvent += Numeric_Curve_On_Point_Y_Modified;
            }

            // The unboxing cast needs Get_Frames_Count to return exactly a uint, or it throws
            // InvalidCastException.
            uint frames_count = (uint) Invoke_Method(context.Owner, context.GetFramesCountMethodName, new Type[] {}, new object[] {});

            if (frames_count > 0)
            {
                context.Points = new PointPairList();
            
                for (uint frame_index = 0; frame_index < frames_count; ++frame_index)
                {
                    object frame        = Invoke_Method(context.Owner, context.GetFrameAtIndexMethodName,
                        new Type[] {typeof(uint)}, new object[] {frame_index});
                    uint frame_number   = (uint) Invoke_Method(context.Owner, context.GetFrameNumberAtIndexMethodName,
                        new Type[] {typeof(uint)}, new object[] {frame_index});

                    object value        = Get_Property(frame, context.PropertyQualifier);

                    // X is the frame number and Y the property value as a double; a bool becomes 1
                    // or 0.
                    context.Points.Add(Convert.ToDouble(frame_number), Convert.ToDouble(value));
                }
            }

            graph_control.Add_Curve(context);
        }

        private static object Get_Property(object keyframe, string qualifier)
        {
            object owner    = keyframe;
            string q        = qualifier;

            // Follows the qualifier one property at a time from the frame, frame.Position and then
            // .X for "Position.X."; each segment must name a public property of the object reached
            // so far.
            foreach (string seg in q.Split(new char[] {'.'}, StringSplitOptions.RemoveEmptyEntries))
            {
                Type owner_type     = owner.GetType();
                PropertyInfo info   = owner_type.GetProperty(seg);
                owner               = info.GetValue(owner, null);
            }

            return owner;
        }

        private static void Set_Property(object keyframe, string qualifier, object value)
        {
            object owner        = keyframe;
            object parent       = keyframe;
            PropertyInfo info   = null;
            string q            = qualifier;

            // Walks like Get_Property but keeps two steps: owner ends as the object holding the
            // last property, and parent as that property's current value.
            foreach (string seg in q.Split(new char[] {'.'}, StringSplitOptions.RemoveEmptyEntries))
            {
                owner           = parent;

                Type owner_type = parent.GetType();
                info            = owner_type.GetProperty(seg);
                parent          = info.GetValue(parent, null);
            }

            // The value is converted to the runtime type of the current value, so a Y of 3.7
            // becomes 4 for an int property and any non-zero Y becomes true for a bool.
            info.SetValue(owner, Convert.ChangeType(value, parent.GetType()), null);
        }

        private static void Numeric_Curve_On_Point_Added(CurveOperationEventArgs e)
        {
            PointPair pair  = e.Context.Points[e.PointIndex];

            // The point's X, cast to uint so that 12.8 becomes frame 12, selects an existing
            // frame; Add_Frame creates one when Get_Frame returns null, and the point's Y is then
            // written into that frame.
            object frame    = Invoke_Method(e.Context.Owner, e.Context.GetFrameMethodName,
                new Type[] {typeof(uint)}, new object[] {(uint) pair.X});

            if (frame == null)
            {
                frame = Invoke_Method(e.Context.Owner, e.Context.AddFrameMethodName,
                    new Type[] {typeof(uint)}, new object[] {(uint) pair.X});
            }

            Set_Property(frame, e.Context.PropertyQualifier, pair.Y);
        }

        private static void Numeric_Curve_On_Point_Deleted(CurveOperationEventArgs e)
        {
            // Relies on the curve's point order matching the owner's frame order, so point index i
            // is frame index i.
            Invoke_Method(e.Context.Owner, e.Context.RemoveFrameAtIndexMethodName,
                new Type[] {typeof(uint)}, new object[] {(uint) e.PointIndex});
        }

        private static void Numeric_Curve_On_Point_X_Modified(CurveOperationEventArgs e)
        {
            PointPair pair  = e.Context.Points[e.PointIndex];

            // Renumbers the frame at the point's pre-sort index to the new X; this runs before
            // Move_Point_X sorts.
            Invoke_Method(e.Context.Owner, e.Context.SetFrameNumberAtIndexMethodName,
                new Type[] {typeof(uint), typeof(uint)}, new object[] {(uint) e.PointIndex, (uint) pair.X});
        }

        private static void Numeric_Curve_On_Point_Y_Modified(CurveOperationEventArgs e)
        {
            PointPair pair  = e.Context.Points[e.PointIndex];

            // Finds the frame by the point's X, which a Y move leaves unchanged, and writes the
            // new Y into it.
            object frame    = Invoke_Method(e.Context.Owner, e.Context.GetFrameMethodName,
                new Type[] {typeof(uint)}, new object[] {(uint) pair.X});

            Set_Property(frame, e.Context.PropertyQualifier, pair.Y);
        }

    } // end public class CurveContext
} // end namespace Soldalio.Tools.Controls
