using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace PriroNor
{
	public partial class KeyframeGraphPanel
	{
		/// <summary>
		/// The time and value extents of the keys of the given curves. Without any key it returns
		/// false with an inverted range (float limits), which a merge over several graphs ignores.
		/// </summary>
		public bool Get_Key_Extents(ZedGraphControl graph, ArrayList curves, ref double xmin, ref double xmax, ref double ymin, ref double ymax)
		{
			xmin = Single.MaxValue;
			xmax = Single.MinValue;
			ymin = Single.MaxValue;
			ymax = Single.MinValue;
			bool found = false;
			foreach (CurveItem curve in curves)
			{
				for (int i = 0; i < curve.Points.Count; i += 1)
				{
					PointPair pair = curve.Points[i];
					xmin = Math.Min(xmin, pair.X);
					xmax = Math.Max(xmax, pair.X);
					ymin = Math.Min(ymin, pair.Y);
					ymax = Math.Max(ymax, pair.Y);
					found = true;
				}
			}
			return found;
		}

		public void Process_Draw_Extras()
		{
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				Process_Draw_Extras(graph);
			}
		}

		/// <summary>
		/// A vertical line over the chart at the given time, when ShowTimeIndicator is on and the
		/// time is in view.
		/// </summary>
		private void Process_Draw_Time_Indicator(ZedGraphControl graph, float time)
		{
			if (!ShowTimeIndicator)
			{
				return;
			}
			Graphics graphics_context = graph.CreateGraphics();
			GraphPane pane = graph.GraphPane;
			RectangleF chart_rect = pane.CalcChartRect(graphics_context);
			PointF pos = pane.GeneralTransform(time, 0, CoordType.XScaleYChartFraction);
			if ((pos.X >= chart_rect.Left) && (pos.X < chart_rect.Right))
			{
				graphics_context.DrawLine(Pens.Blue, pos.X, chart_rect.Top, pos.X, chart_rect.Bottom);
			}
			graphics_context.Dispose();
		}

		/// <summary>
		/// Colour graphs handle their own Ctrl+click: it picks a colour and adds a key with it at the
		/// clicked time.
		/// </summary>
		private bool RGBAGraphControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			return Process_Strip_Mouse_Down(sender, e, delegate(KeyFrameData key_data)
			{
				RGBAColorPicker rgba_cp = new RGBAColorPicker(ColorSwatches);
				rgba_cp.AlphaEnabled = ColorUsesAlpha;
				// The boxes start at the white that the picker holds.
				rgba_cp.R = 1.0f;
				rgba_cp.G = 1.0f;
				rgba_cp.B = 1.0f;
				rgba_cp.A = 1.0f;
				if (rgba_cp.ShowDialog(this) != DialogResult.OK)
				{
					return null;
				}
				return new ZenvoTia.RGBAWrapperClass(rgba_cp.R, rgba_cp.G, rgba_cp.B, rgba_cp.A);
			});
		}

		/// <summary>
		/// UV graphs handle their own Ctrl+click: it picks a region of the curve's texture and adds a
		/// key with it at the clicked time.
		/// </summary>
		private bool UVDUVGraphControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			return Process_Strip_Mouse_Down(sender, e, delegate(KeyFrameData key_data)
			{
				return Pick_UVs(key_data, new ZenvoTia.Vector4WrapperClass(0.0f, 0.0f, 1.0f, 1.0f));
			});
		}

		/// <summary>
		/// A press on a colour or UV strip: select, drag, clone or delete keys as on the texture
		/// strip; Ctrl+click adds a key whose tag pick_tag gives (null when cancelled).
		/// </summary>
		private bool Process_Strip_Mouse_Down(ZedGraphControl sender, MouseEventArgs e, Func<KeyFrameData, object> pick_tag)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			if (e.Button == MouseButtons.Middle)
			{
				return false;
			}
			CurveItem curve = pane.CurveList[0];
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			bool clicked_on_point = Process_Key_Selection(context, mouse_pt);
			if (clicked_on_point && (context.SelectedKeyFrameData.Count > 0))
			{
				if ((Control.ModifierKeys == Keys.None) || (Control.ModifierKeys == Keys.Shift))
				{
					Process_Key_Drag_Start(context, mouse_pt);
					return true;
				}
				if ((Control.ModifierKeys == Keys.Alt) || (Control.ModifierKeys == (Keys.Shift | Keys.Alt)))
				{
					Process_Clone_Selection(context);
					Process_Key_Drag_Start(context, mouse_pt);
					return true;
				}
			}
			if (clicked_on_point && (Control.ModifierKeys == (Keys.Shift | Keys.Control)))
			{
				Process_Key_Delete(sender, pane, context);
				return true;
			}
			if (Control.ModifierKeys == Keys.Control)
			{
				if (!EnableEditing)
				{
					return false;
				}
				KeyFrameData key_data = (KeyFrameData)(curve.Tag);
				pane.ReverseTransform(mouse_pt, out StartX, out StartY);
				object tag = pick_tag(key_data);
				if (tag == null)
				{
					return true;
				}
				key_data.Set_Modified(true);
				PointPair pair = new PointPair(StartX, 0.0);
				pair.Tag = tag;
				key_data.GraphPointList.Add(pair);
				key_data.Sort_Points();
				key_data.Update_Parameter();
				sender.Refresh();
				((ControlTagClass)(sender.Tag)).LinkedControl.Refresh();
				if (ParametersModified != null)
				{
					ParametersModified(this, null);
				}
				return true;
			}
			if (!clicked_on_point)
			{
				DragSelect = true;
				DragSelectStart = mouse_pt;
				Process_Draw_Extras(sender);
			}
			return false;
		}

		/// <summary>
		/// Opens the UV picker on the curve's texture, starting at uvs; null when cancelled.
		/// </summary>
		private unsafe ZenvoTia.Vector4WrapperClass Pick_UVs(KeyFrameData key_data, ZenvoTia.Vector4WrapperClass uvs)
		{
			TextureUVPickerDialog uv_picker = new TextureUVPickerDialog(key_data.TextureName, key_data.Texture);
			uv_picker.Set_From_Floats(uvs.X, uvs.Y, uvs.Z, uvs.W);
			if (uv_picker.ShowDialog(this) != DialogResult.OK)
			{
				return null;
			}
			Vector4 picked;
			uv_picker.Get_Vector4(&picked);
			return new ZenvoTia.Vector4WrapperClass(picked.X, picked.Y, picked.Z, picked.W);
		}

		/// <summary>
		/// Only the first selected curve's points are changed. The picker starts at the region of its
		/// last selected point.
		/// </summary>
		private bool Process_UVDUV_Key_Edit(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, GraphContext context)
		{
			if (!EnableEditing || (context.SelectedKeyFrameData.Count == 0))
			{
				return false;
			}
			KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[0]);
			if ((key_data.SelectedPoints == null) || (key_data.SelectedPoints.Count == 0))
			{
				return false;
			}
			PointPair pair = (PointPair)(key_data.SelectedPoints[key_data.SelectedPoints.Count - 1]);
			ZenvoTia.Vector4WrapperClass uvs = Pick_UVs(key_data, (ZenvoTia.Vector4WrapperClass)(pair.Tag));
			if (uvs == null)
			{
				return true;
			}
			key_data.Set_Modified(true);
			for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
			{
				((PointPair)(key_data.SelectedPoints[i])).Tag = new ZenvoTia.Vector4WrapperClass(uvs.X, uvs.Y, uvs.Z, uvs.W);
			}
			key_data.Update_Parameter();
			graph.Refresh();
			((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
			if (ParametersModified != null)
			{
				ParametersModified(this, null);
			}
			return true;
		}

		/// <summary>
		/// Edits the UVs of the selected points of the first graph that has any, as a double-click
		/// on them does.
		/// </summary>
		private void UVButton_Click(object sender, System.EventArgs e)
		{
			if (PreventRecursion)
			{
				return;
			}
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				GraphContext context = (GraphContext)(AllGraphs[graph]);
				if ((context.SelectedKeyFrameData.Count > 0) && (((KeyFrameData)(context.SelectedKeyFrameData[0])).SelectedPoints != null))
				{
					Process_UVDUV_Key_Edit(graph, graph.GraphPane, PointF.Empty, context);
					Process_Draw_Extras(graph);
					return;
				}
			}
		}
	}
}
