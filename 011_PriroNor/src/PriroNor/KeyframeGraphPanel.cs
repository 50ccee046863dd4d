/*
 * Hosts a keyframe editor with several parts: a main ZedGraph line graph of numeric curves, a tree
 * of curve nodes that drives selection and visibility, and a strip of extra graphs below for
 * color, UV and texture keys. Side panes edit the selected key and the snap and zoom settings.
 * Every graph control is a key in AllGraphs that maps to a GraphContext holding its selected
 * KeyFrameData, so the mouse, keyboard and property-pane handlers all edit keys through that
 * shared selection. Edits change the curves' PointPair objects in place, then call Sort_Points and
 * Update_Parameter on the KeyFrameData and raise ParametersModified. The PreventRecursion flag is
 * held around programmatic control changes whose change handlers would otherwise write the value
 * back. Both constructors call Init right after InitializeComponent, and the rest of the class
 * relies on the state Init creates.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ZedGraph;

namespace PriroNor
{
	/// <summary>
	/// This control allows the manipulation of keyframe data.
	/// </summary>
	public partial class KeyframeGraphPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Guards Init so its one-time setup runs only on the first call.
		/// </summary>
		private bool Initialized;
		/// <summary>
		/// Zoom table shared by both zoom bars. ZoomXBar indexes it from the end and ZoomYBar from
		/// the start; see Update_Zoom_Ranges.
		/// </summary>
		private float[] ZoomValues;
		/// <summary>
		/// Next free vertical pixel position in AdditionalGraphPanel. Each added label, swatch
		/// panel and graph is placed at it and pushes it down by its height plus 5. Clear_Controls
		/// resets it to 10.
		/// </summary>
		private int YDelta;
		/// <summary>
		/// Every control added to AdditionalGraphPanel, kept so Clear_Controls can remove exactly
		/// those again.
		/// </summary>
		private System.Collections.ArrayList AddedControls;
		/// <summary>
		/// Maps each graph control to its GraphContext. The main graph has an entry from Init
		/// onward. Sub graphs are added by Add_Additional_Graph_Common and dropped by
		/// Clear_Controls.
		/// </summary>
		private System.Collections.Hashtable AllGraphs;
		private object ParentForm;
		/// <summary>
		/// Swatches handed to every RGBAColorPicker this panel opens.
		/// </summary>
		private PrefsColorClass[] ColorSwatches;
		/// <summary>
		/// Base folder for the texture file dialogs, whose initial directory is this string with a
		/// relative path appended directly.
		/// </summary>
		private string LaunchDirectory;
		private KeyframeGraphPanelSettings SettingsVar;
		/// <summary>
		/// Pixel position of the mouse when a key drag began. Shift-drag compares against it to
		/// choose which axis to lock.
		/// </summary>
		private System.Drawing.PointF StartMousePt;
		/// <summary>
		/// Graph-space position of the drag start or of the last Ctrl click, filled by
		/// ReverseTransform.
		/// </summary>
		private double StartX;
		private double StartY;
		/// <summary>
		/// Graph whose keys are being dragged. It is non-null from Process_Key_Drag_Start until
		/// Process_Key_Drag_End, and the mouse move and up handlers compare their sender to it.
		/// </summary>
		private ZedGraphControl DragGraph;
		/// <summary>
		/// True while Space is held on a graph. Left clicks on the main graph are then passed on to
		/// ZedGraph instead of being handled here.
		/// </summary>
		private bool SpacePan;
		private bool ColorUsesAlphaVar;
		private bool AlwaysFrameSelectionVar;
		private bool EnableEditingVar;
		/// <summary>
		/// Set while this class changes controls itself, so their change handlers return early
		/// instead of writing values back into keys or settings.
		/// </summary>
		private bool PreventRecursion;
		/// <summary>
		/// Set during a drag once any key has left its start position. Process_Key_Drag_End uses it
		/// to decide whether to sort, rebuild and notify.
		/// </summary>
		private bool KeysModified;
		/// <summary>
		/// Lower bound on the keys a curve keeps when keys are deleted.
		/// </summary>
		private int MinKeyFramesVar;
		/// <summary>
		/// True between a left click on empty chart space and the mouse-up that ends the selection
		/// box.
		/// </summary>
		private bool DragSelect;
		/// <summary>
		/// Pixel corner where the selection box started.
		/// </summary>
		private System.Drawing.PointF DragSelectStart;
		/// <summary>
		/// These fields hold the Ctrl+middle-drag zoom state: the pixel press position, then the
		/// axis limits and the axis units per pixel captured at the press.
		/// </summary>
		private System.Drawing.PointF ZoomStartPos;
		private System.Drawing.PointF ZoomStartMax;
		private System.Drawing.PointF ZoomStartMin;
		private System.Drawing.PointF ZoomUnitsPerPixel;
		private bool ShowTimeIndicatorVar;
		private float CurrentTimeVar;
		private float MinTimeVar;
		private float MaxTimeVar;
		/// <summary>
		/// Axis sizes Frame_All falls back to when no key extents are reported.
		/// </summary>
		private int DefaultXAxisSizeVar;
		private int DefaultYAxisSizeVar;
		/// <summary>
		/// One tooltip object serves the panel and all graphs. Process_Key_Hover rewrites a graph's
		/// text as the mouse moves.
		/// </summary>
		private System.Windows.Forms.ToolTip MasterToolTip;
		
		/// <summary>
		/// Creates the designer controls, then runs Init with the caller's parent, color swatches
		/// and texture directory.
		/// </summary>
		public KeyframeGraphPanel(Object parent_form, PrefsColorClass[] color_swatches, string launch_directory)
		{
			try
			{
				InitializeComponent();
				Initialized = false;
				Init(parent_form, color_swatches, launch_directory);
			}
			catch
			{
				// if anything above fails, the constructor is not complete, so we need to
				// dispose of ourself
				base.Dispose(true);
				// Plain throw keeps the original stack trace after disposal.
				throw;
			}
		}

		/// <summary>
		/// Parameterless form with no parent or swatches and "." as the directory. It goes through
		/// the same dispose-on-failure path.
		/// </summary>
		public KeyframeGraphPanel()
		{
			try
			{
				InitializeComponent();
				Initialized = false;
				Init(null, null, ".");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		// Used to update all controls in participating forms whenever new data within this control is modified.
		public event EventHandler ParametersModified;

		// Used to notify participating forms whenever the current time changes.
		public event EventHandler CurrentTimeChanged;
	
		/// <summary>
		/// Initialize the panel and its variables.  Only run once.
		/// </summary>
		public void Init(Object parent_form, PrefsColorClass[] color_swatches, string launch_directory)
		{
			// These three are reassigned on every call, even after the one-time setup has run.
			ParentForm = parent_form;
			ColorSwatches = color_swatches;
			LaunchDirectory = launch_directory;
			
			if (!Initialized)
			{
				// Assigning Settings pushes its snap and zoom values into the checkboxes and
				// up-downs, so it must come after InitializeComponent has created them.
				Settings = new KeyframeGraphPanelSettings();

				// Eleven spans from 0.01 to 10000, used as axis sizes by the zoom bars. The
				// designer sets their Maximum to 10, which is the last index.
				ZoomValues = new float[11];
				ZoomValues[0] = 0.01f;
				ZoomValues[1] = 0.1f;
				ZoomValues[2] = 1.0f;
				ZoomValues[3] = 5.0f;
				ZoomValues[4] = 10.0f;
				ZoomValues[5] = 50.0f;
				ZoomValues[6] = 100.0f;
				ZoomValues[7] = 500.0f;
				ZoomValues[8] = 1000.0f;
				ZoomValues[9] = 5000.0f;
				ZoomValues[10] = 10000.0f;
				
				DragGraph = null;
				DragSelect = false;
				// Only the main graph is registered here; sub graphs are added by the
				// Add_..._Graph methods.
				AllGraphs = new Hashtable();
				ShowTimeIndicatorVar = false;
				CurrentTimeVar = 0.0f;
				ColorUsesAlphaVar = true;
				AlwaysFrameSelectionVar = true;
				EnableEditingVar = true;
				PreventRecursion = false;
				KeysModified = false;
				// Deleting stops once a curve is down to this many keys.
				MinKeyFramesVar = 1;
				DefaultXAxisSizeVar = 1;
				DefaultYAxisSizeVar = 10;

				// setup the main graph...
				GraphPane graph_pane;
				graph_pane = KeyFrameGraph.GraphPane;
				graph_pane.Title.Text = "Keyframe Graph";
				graph_pane.Title.IsVisible = false;
				graph_pane.XAxis.Title.Text = "Time";
				graph_pane.YAxis.Title.Text = "Value";
				graph_pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45f);
				graph_pane.XAxis.Scale.Min = 0;
				graph_pane.XAxis.Scale.Max = 1;
				graph_pane.YAxis.Scale.Min = -30;
				graph_pane.YAxis.Scale.Max = 30;
				graph_pane.Legend.IsVisible = false;
				// These ZedGraph handlers return bool. Returning true marks the mouse event as
				// handled, so ZedGraph's own pan and zoom do not also act on it.
				KeyFrameGraph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_MouseDownEvent);
				KeyFrameGraph.DoubleClickEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_DoubleClickEvent);
				KeyFrameGraph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_MouseMoveEvent);
				KeyFrameGraph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_MouseUpEvent);
				KeyFrameGraph.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyFrameGraph_KeyDownEvent);
				KeyFrameGraph.KeyUp += new System.Windows.Forms.KeyEventHandler(KeyFrameGraph_KeyUpEvent);
				KeyFrameGraph.ZoomEvent += new ZedGraphControl.ZoomEventHandler(KeyFrameGraph_ZoomEvent);
				// The main context is a line graph and HasYAxis keeps its default of true. So
				// arrow Up/Down and the numeric double-click editor apply here.
				AllGraphs[KeyFrameGraph] = new GraphContext(KeyFrameGraph);
				((GraphContext)AllGraphs[KeyFrameGraph]).GraphType = GraphContext.GraphTypes.GRAPHTYPE_LINE;

				// create the master tooltip
				SpacePan = false;
				YDelta = 10;
				AddedControls = new System.Collections.ArrayList();
				// The graph's entry starts empty and is filled by Process_Key_Hover.
				MasterToolTip = new System.Windows.Forms.ToolTip();
				MasterToolTip.SetToolTip(KeyFrameGraph, "");
				MasterToolTip.SetToolTip(this, "Welcome to the PluginGraphWindow!\n"
					+ "This window lets you add, edit, or remove keyframes to a particle's size, color, UV, etc.");

				// create the value tooltip
				DynamicToolTip = new System.Windows.Forms.ToolTip();

				// initialize the property box...
				Decimal largest = new Decimal();

				// set the Increment and Min/Max for the key UpDown control.
				largest = System.Convert.ToDecimal(0.1000000);
				// This overrides the increment that the Settings assignment above set through
				// SnapAmountY. It changes again only when SnapAmountY is next assigned.
				KeyValueUpDown.Increment = largest;
				// The widest decimal range, so assigning any key value never falls outside the
				// control's limits.
				KeyValueUpDown.Minimum = Decimal.MinValue;
				KeyValueUpDown.Maximum = Decimal.MaxValue;
				
				// set the Increment and Min/Max for the time UpDown control.
				largest = System.Convert.ToDecimal(0.1000000);
				KeyTimeUpDown.Increment = largest;
				KeyTimeUpDown.Minimum = Decimal.MinValue;
				KeyTimeUpDown.Maximum = Decimal.MaxValue;
				
				// set the Min/Max for the current time UpDown control.
				CurrentTimeUpDown.Minimum = Decimal.MinValue;
				CurrentTimeUpDown.Maximum = Decimal.MaxValue;
				
				// set the Min/Max for the min time UpDown control.
				MinTimeUpDown.Minimum = Decimal.MinValue;
				MinTimeUpDown.Maximum = Decimal.MaxValue;
				
				// set the Min/Max for the max time UpDown control.
				MaxTimeUpDown.Minimum = Decimal.MinValue;
				MaxTimeUpDown.Maximum = Decimal.MaxValue;

				// setup the time scroll bar
				TimeScrollBar.Minimum = 0;
				// The range starts at 0..1. The MinTime and MaxTime setters move it later.
				TimeScrollBar.Maximum = 1;

				// update the scroll/zoom bar ranges
				Update_Scroll_Ranges();
				// Syncs the scroll and zoom bars to the axis ranges set above.
				Update_Zoom_Ranges();

				// make events for updating my properly
				ParametersModified += new EventHandler(Parameters_Modified);
				
				// the init is done!
				Initialized = true;
			}
		}

		/// <summary>
		/// Exposes the main graph with its PGGraph type.
		/// </summary>
		public PGGraph MainGraph
		{
			get { return KeyFrameGraph; }
		}
			
		/// <summary>
		/// A null value is ignored and the tree keeps its current list. The same list also serves
		/// as the state image list.
		/// </summary>
		public System.Windows.Forms.ImageList TreeImageList
		{
			get { return CurveImageList; }
			set
			{
				if (value != null)
				{
					CurveImageList = value;
					CurveTreeView.ImageList = value;
					CurveTreeView.StateImageList = CurveImageList;
				}
			}
		}	
		
		public bool ShowTimeIndicator
		{
			get { return ShowTimeIndicatorVar; }
			set { ShowTimeIndicatorVar = value; }
		}

		public float CurrentTime
		{
			get
			{
				return CurrentTimeVar;
			}
			set
			{
				// Assigning the same value does nothing, so CurrentTimeChanged fires only on real
				// changes.
				if (value != CurrentTimeVar)
				{
					// The flag is saved and restored rather than cleared. The change handlers of
					// the up-down and scroll bar then ignore this update even when the setter runs
					// inside another guarded call.
					bool old_prevent = PreventRecursion;
					PreventRecursion = true;
					CurrentTimeVar = value;
					decimal dec = System.Convert.ToDecimal(value);
					CurrentTimeUpDown.Value = dec;
					// The cast truncates toward zero: 2.9 gives 2 and -0.5 gives 0.
					int val = (int)value;
					// A WinForms scroll bar can only reach Maximum - LargeChange + 1 by dragging.
					// Values above Maximum are clamped to Maximum, and values below Minimum are
					// clamped to Minimum, so assigning Value never throws.
					if (val > TimeScrollBar.Maximum)
					{
						TimeScrollBar.Value = TimeScrollBar.Maximum;
					}
					else if (val < TimeScrollBar.Minimum)
					{
						TimeScrollBar.Value = TimeScrollBar.Minimum;
					}
					else
					{
						TimeScrollBar.Value = val;
					}
					// Listeners get null event args.
					if (CurrentTimeChanged != null)
					{
						CurrentTimeChanged(this, null);
					}
					PreventRecursion = old_prevent;
				}
			}
		}	
	
		public float MinTime
		{
			get
			{
				return MinTimeVar;
			}
			set
			{
				if (value != MinTimeVar)
				{
					bool old_prevent = PreventRecursion;
					
					PreventRecursion = true;
					MinTimeVar = value;
					decimal dec = System.Convert.ToDecimal(value);
					MinTimeUpDown.Value = dec;
					// The scroll bar minimum takes the truncated time.
					TimeScrollBar.Minimum = (int)value;
					// Pulls the current time up to the new minimum: with CurrentTime 1 and MinTime
					// set to 3, CurrentTime becomes 3 and fires its own event.
					CurrentTime = Math.Max(CurrentTime, MinTime);

					PreventRecursion = old_prevent;
				}
			}
		}	
	
		public float MaxTime
		{
			get
			{
				return MaxTimeVar;
			}
			set
			{
				if (value != MaxTimeVar)
				{
					bool old_prevent = PreventRecursion;

					PreventRecursion = true;
					MaxTimeVar = value;
					decimal dec = System.Convert.ToDecimal(value);
					MaxTimeUpDown.Value = dec;
					// Rounded with Module1.Round_To_Nearest_Int here, while the MinTime setter
					// truncates with a cast.
					int int_value = Module1.Round_To_Nearest_Int(value);
					// Adding LargeChange - 1 lets the thumb be dragged to the rounded MaxTime
					// itself. MaxTime 30 with LargeChange 10 sets Maximum to 39.
					TimeScrollBar.Maximum = int_value + TimeScrollBar.LargeChange - 1;
					// Pulls the current time down to the new maximum.
					CurrentTime = Math.Min(CurrentTime, MaxTime);

					PreventRecursion = old_prevent;
				}
			}
		}	
	
		/// <summary>
		/// When false, the color swatches are painted without alpha and the color pickers start
		/// with alpha 1.
		/// </summary>
		public bool ColorUsesAlpha
		{
			get { return ColorUsesAlphaVar; }
			set { ColorUsesAlphaVar = value; }
		}	

		/// <summary>
		/// When true, selecting tree nodes replaces the graph selection with those nodes' curves;
		/// see CurveTreeView_AfterMultiSelect.
		/// </summary>
		public bool AlwaysFrameSelection
		{
			get { return AlwaysFrameSelectionVar; }
			set { AlwaysFrameSelectionVar = value; }
		}	

		/// <summary>
		/// When false, the add, delete, clone, drag and edit paths return early, and the property
		/// editors are shown disabled.
		/// </summary>
		public bool EnableEditing
		{
			get { return EnableEditingVar; }
			set { EnableEditingVar = value; }
		}	

		public int MinKeyFrames
		{
			get { return MinKeyFramesVar; }
			set { MinKeyFramesVar = value; }
		}
		
		public int DefaultXAxisSize
		{
			get { return DefaultXAxisSizeVar; }
			set { DefaultXAxisSizeVar = value; }
		}

		public int DefaultYAxisSize
		{
			get { return DefaultYAxisSizeVar; }
			set { DefaultYAxisSizeVar = value; }
		}

		/// <summary>
		/// The snap flags live in Settings. Without Settings the getter reports false and the
		/// setter does nothing. The setter also syncs the checkbox, whose handler writes back only
		/// when PreventRecursion is clear.
		/// </summary>
		public bool SnapX
		{
			get { return (Settings == null? false : Settings.SnapX); }
			set
			{
				if (Settings != null)
				{
					Settings.SnapX = value;
					SnapXCheck.Checked = value;
				}
			}
		}	

		public bool SnapY
		{
			get { return (Settings == null? false : Settings.SnapY); }
			set
			{
				if (Settings != null)
				{
					Settings.SnapY = value;
					SnapYCheck.Checked = value;
				}
			}
		}	

		/// <summary>
		/// Defaults to 1 without Settings. Assigning it copies the step into SnapXUpDown and makes
		/// that control's value the Increment of KeyTimeUpDown, so the time box nudges by the snap
		/// step. Arrow keys and drags also snap to this value.
		/// </summary>
		public float SnapAmountX
		{
			get { return (Settings == null? 1.0f : Settings.SnapAmountX); }
			set
			{
				if (Settings != null)
				{
					Settings.SnapAmountX = value;
					decimal cmc = System.Convert.ToDecimal(value);
					SnapXUpDown.Value = cmc;
					decimal tmp = SnapXUpDown.Value;
					KeyTimeUpDown.Increment = tmp;
				}
			}
		}	

		/// <summary>
		/// The Y counterpart: it sets SnapYUpDown and the Increment of KeyValueUpDown.
		/// </summary>
		public float SnapAmountY
		{
			get { return (Settings == null? 1.0f : Settings.SnapAmountY); }
			set
			{
				if (Settings != null)
				{
					Settings.SnapAmountY = value;
					decimal cmc = System.Convert.ToDecimal(value);
					SnapYUpDown.Value = cmc;
					decimal tmp = SnapYUpDown.Value;
					KeyValueUpDown.Increment = tmp;
				}
			}
		}
		
		/// <summary>
		/// Private; outside code sets it through Set_Settings. A null value is ignored. The snap
		/// and zoom values go through the public properties and checkboxes with PreventRecursion
		/// set, so the change handlers do not write back while the new object is applied.
		/// </summary>
		private KeyframeGraphPanelSettings Settings
		{
			get { return SettingsVar; }
			set
			{
				PreventRecursion = true;
				if (value != null)
				{
					SettingsVar = value;
					SnapX = value.SnapX;
					SnapY = SettingsVar.SnapY;
					SnapAmountX = SettingsVar.SnapAmountX;
					SnapAmountY = SettingsVar.SnapAmountY;
					ZoomStyleCheck.Checked = SettingsVar.DisableXZoom;
					// A checked DisableXZoom turns off horizontal zoom on the main graph, so the
					// wheel zooms only in Y.
					KeyFrameGraph.IsEnableHZoom = (SettingsVar.DisableXZoom == true)? false : true;
					ClampXZeroCheck.Checked = SettingsVar.ClampXZero;
				}
				PreventRecursion = false;
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Add Graphs Stuff (Controls panel)
		/// <summary>
		/// Host for the rows of color, UV and texture graphs built by the Add_..._Graph methods.
		/// </summary>
		private System.Windows.Forms.Panel AdditionalGraphPanel;
		#endregion

		#region Party Tree Stuff
		/// <summary>
		/// Tree with checkboxes and multi-select. Checkboxes toggle curve visibility and the
		/// selection drives the graph selection.
		/// </summary>
		private Soldalio.Tools.MultiSelectTreeView CurveTreeView;
		private System.Windows.Forms.ImageList CurveImageList;
		#endregion

		private System.Windows.Forms.Label GraphMouseInstructionsLabel;
		private PGGraph KeyFrameGraph;
		private System.Windows.Forms.SplitContainer GraphSplitContainer;
		private System.Windows.Forms.ContextMenuStrip CurveContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem showOnlyThisBranchToolStripMenuItem;
		private System.Windows.Forms.TabControl RightTabControl;
		private System.Windows.Forms.TabPage PropertiesTab;
		private System.Windows.Forms.TabPage HelpTab;
		private System.Windows.Forms.TabPage SettingsTab;
		private AutoSelectingNumericUpDown SnapXUpDown;
		private System.Windows.Forms.CheckBox SnapXCheck;
		private AutoSelectingNumericUpDown SnapYUpDown;
		private System.Windows.Forms.CheckBox SnapYCheck;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button ColorButton;
		private System.Windows.Forms.Button TextureButton;
		private System.Windows.Forms.Button UVButton;
		private System.Windows.Forms.Label TimeLabel;
		private AutoSelectingNumericUpDown KeyValueUpDown;
		private AutoSelectingNumericUpDown KeyTimeUpDown;
		private System.Windows.Forms.Label ParentLabel;
		private System.Windows.Forms.GroupBox ValueGroup;
		private System.Windows.Forms.VScrollBar ScrollYBar;
		private System.Windows.Forms.HScrollBar ScrollXBar;
		private System.Windows.Forms.VScrollBar ZoomYBar;
		private System.Windows.Forms.HScrollBar ZoomXBar;
		private System.Windows.Forms.CheckBox ZoomStyleCheck;
		private System.Windows.Forms.CheckBox ClampXZeroCheck;
		private System.Windows.Forms.HScrollBar TimeScrollBar;
		private System.Windows.Forms.NumericUpDown MinTimeUpDown;
		private System.Windows.Forms.NumericUpDown MaxTimeUpDown;
		private System.Windows.Forms.NumericUpDown CurrentTimeUpDown;
		private System.Windows.Forms.ToolStripMenuItem FrameMenuItem;

		/// <summary>
		/// Created in Init rather than by the designer. Clear_Controls empties it.
		/// </summary>
		private System.Windows.Forms.ToolTip DynamicToolTip;

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyframeGraphPanel));
			this.GraphMouseInstructionsLabel = new System.Windows.Forms.Label();
			this.AdditionalGraphPanel = new System.Windows.Forms.Panel();
			this.CurveContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FrameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showOnlyThisBranchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CurveImageList = new System.Windows.Forms.ImageList(this.components);
			this.GraphSplitContainer = new System.Windows.Forms.SplitContainer();
			this.CurveTreeView = new Soldalio.Tools.MultiSelectTreeView(this.components);
			this.ZoomXBar = new System.Windows.Forms.HScrollBar();
			this.ZoomYBar = new System.Windows.Forms.VScrollBar();
			this.ScrollYBar = new System.Windows.Forms.VScrollBar();
			this.ScrollXBar = new System.Windows.Forms.HScrollBar();
			this.SnapYUpDown = new AutoSelectingNumericUpDown();
			this.KeyFrameGraph = new PGGraph();
			this.SnapYCheck = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SnapXCheck = new System.Windows.Forms.CheckBox();
			this.SnapXUpDown = new AutoSelectingNumericUpDown();
			this.RightTabControl = new System.Windows.Forms.TabControl();
			this.PropertiesTab = new System.Windows.Forms.TabPage();
			this.ValueGroup = new System.Windows.Forms.GroupBox();
			this.KeyValueUpDown = new AutoSelectingNumericUpDown();
			this.ColorButton = new System.Windows.Forms.Button();
			this.UVButton = new System.Windows.Forms.Button();
			this.TextureButton = new System.Windows.Forms.Button();
			this.ParentLabel = new System.Windows.Forms.Label();
			this.TimeLabel = new System.Windows.Forms.Label();
			this.KeyTimeUpDown = new AutoSelectingNumericUpDown();
			this.SettingsTab = new System.Windows.Forms.TabPage();
			this.ClampXZeroCheck = new System.Windows.Forms.CheckBox();
			this.ZoomStyleCheck = new System.Windows.Forms.CheckBox();
			this.HelpTab = new System.Windows.Forms.TabPage();
			this.TimeScrollBar = new System.Windows.Forms.HScrollBar();
			this.MinTimeUpDown = new System.Windows.Forms.NumericUpDown();
			this.MaxTimeUpDown = new System.Windows.Forms.NumericUpDown();
			this.CurrentTimeUpDown = new System.Windows.Forms.NumericUpDown();
			this.CurveContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphSplitContainer)).BeginInit();
			this.GraphSplitContainer.Panel1.SuspendLayout();
			this.GraphSplitContainer.Panel2.SuspendLayout();
			this.GraphSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SnapYUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapXUpDown)).BeginInit();
			this.RightTabControl.SuspendLayout();
			this.PropertiesTab.SuspendLayout();
			this.ValueGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.KeyValueUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.KeyTimeUpDown)).BeginInit();
			this.SettingsTab.SuspendLayout();
			this.HelpTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MinTimeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxTimeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CurrentTimeUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// GraphMouseInstructionsLabel
			// 
			this.GraphMouseInstructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphMouseInstructionsLabel.Location = new System.Drawing.Point(3, 3);
			this.GraphMouseInstructionsLabel.MinimumSize = new System.Drawing.Size(0, 40);
			this.GraphMouseInstructionsLabel.Name = "GraphMouseInstructionsLabel";
			this.GraphMouseInstructionsLabel.Size = new System.Drawing.Size(154, 344);
			this.GraphMouseInstructionsLabel.TabIndex = 7;
			this.GraphMouseInstructionsLabel.Text = resources.GetString("GraphMouseInstructionsLabel.Text");
			// 
			// AdditionalGraphPanel
			// 
			this.AdditionalGraphPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.AdditionalGraphPanel.AutoScroll = true;
			this.AdditionalGraphPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AdditionalGraphPanel.Location = new System.Drawing.Point(6, 411);
			this.AdditionalGraphPanel.MinimumSize = new System.Drawing.Size(536, 200);
			this.AdditionalGraphPanel.Name = "AdditionalGraphPanel";
			this.AdditionalGraphPanel.Size = new System.Drawing.Size(723, 200);
			this.AdditionalGraphPanel.TabIndex = 8;
			// 
			// CurveContextMenuStrip
			// 
			this.CurveContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FrameMenuItem,
			this.showOnlyThisBranchToolStripMenuItem});
			this.CurveContextMenuStrip.Name = "CurveContextMenuStrip";
			this.CurveContextMenuStrip.Size = new System.Drawing.Size(108, 48);
			// 
			// FrameMenuItem
			// 
			this.FrameMenuItem.Name = "FrameMenuItem";
			this.FrameMenuItem.Size = new System.Drawing.Size(107, 22);
			this.FrameMenuItem.Text = "Frame";
			this.FrameMenuItem.Click += new System.EventHandler(this.FrameMenuItem_Click);
			// 
			// showOnlyThisBranchToolStripMenuItem
			// 
			this.showOnlyThisBranchToolStripMenuItem.Name = "showOnlyThisBranchToolStripMenuItem";
			this.showOnlyThisBranchToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.showOnlyThisBranchToolStripMenuItem.Text = "Solo";
			this.showOnlyThisBranchToolStripMenuItem.Click += new System.EventHandler(this.HideAllOthersMenuItem_Click);
			// 
			// CurveImageList
			// 
			this.CurveImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.CurveImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.CurveImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// GraphSplitContainer
			// 
			this.GraphSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GraphSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.GraphSplitContainer.Location = new System.Drawing.Point(3, 3);
			this.GraphSplitContainer.MinimumSize = new System.Drawing.Size(543, 360);
			this.GraphSplitContainer.Name = "GraphSplitContainer";
			// 
			// GraphSplitContainer.Panel1
			// 
			this.GraphSplitContainer.Panel1.Controls.Add(this.CurveTreeView);
			// 
			// GraphSplitContainer.Panel2
			// 
			this.GraphSplitContainer.Panel2.Controls.Add(this.ZoomXBar);
			this.GraphSplitContainer.Panel2.Controls.Add(this.ZoomYBar);
			this.GraphSplitContainer.Panel2.Controls.Add(this.ScrollYBar);
			this.GraphSplitContainer.Panel2.Controls.Add(this.ScrollXBar);
			this.GraphSplitContainer.Panel2.Controls.Add(this.SnapYUpDown);
			this.GraphSplitContainer.Panel2.Controls.Add(this.KeyFrameGraph);
			this.GraphSplitContainer.Panel2.Controls.Add(this.SnapYCheck);
			this.GraphSplitContainer.Panel2.Controls.Add(this.label1);
			this.GraphSplitContainer.Panel2.Controls.Add(this.SnapXCheck);
			this.GraphSplitContainer.Panel2.Controls.Add(this.SnapXUpDown);
			this.GraphSplitContainer.Size = new System.Drawing.Size(552, 376);
			this.GraphSplitContainer.SplitterDistance = 178;
			this.GraphSplitContainer.TabIndex = 10;
			// 
			// CurveTreeView
			// 
			this.CurveTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.CurveTreeView.CheckBoxes = true;
			this.CurveTreeView.ContextMenuStrip = this.CurveContextMenuStrip;
			this.CurveTreeView.HideSelection = false;
			this.CurveTreeView.ImageIndex = 0;
			this.CurveTreeView.ImageList = this.CurveImageList;
			this.CurveTreeView.Location = new System.Drawing.Point(3, 3);
			this.CurveTreeView.Name = "CurveTreeView";
			this.CurveTreeView.SelectedImageIndex = 0;
			this.CurveTreeView.Size = new System.Drawing.Size(172, 370);
			this.CurveTreeView.StateImageList = this.CurveImageList;
			this.CurveTreeView.SuspendMultiSelectEvents = false;
			this.CurveTreeView.TabIndex = 9;
			this.CurveTreeView.AfterMultiSelect += new Soldalio.Tools.MultiSelectTreeViewEventHandler(this.CurveTreeView_AfterMultiSelect);
			this.CurveTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.CurveTreeView_AfterCheck);
			this.CurveTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CurveTreeView_MouseUp);
			// 
			// ZoomXBar
			// 
			this.ZoomXBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ZoomXBar.LargeChange = 1;
			this.ZoomXBar.Location = new System.Drawing.Point(261, 327);
			this.ZoomXBar.Maximum = 10;
			this.ZoomXBar.Name = "ZoomXBar";
			this.ZoomXBar.Size = new System.Drawing.Size(80, 17);
			this.ZoomXBar.TabIndex = 11;
			this.ZoomXBar.Value = 2;
			this.ZoomXBar.ValueChanged += new System.EventHandler(this.ZoomXBar_ValueChanged);
			// 
			// ZoomYBar
			// 
			this.ZoomYBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ZoomYBar.LargeChange = 1;
			this.ZoomYBar.Location = new System.Drawing.Point(344, 244);
			this.ZoomYBar.Maximum = 10;
			this.ZoomYBar.Name = "ZoomYBar";
			this.ZoomYBar.Size = new System.Drawing.Size(17, 80);
			this.ZoomYBar.TabIndex = 10;
			this.ZoomYBar.Value = 2;
			this.ZoomYBar.ValueChanged += new System.EventHandler(this.ZoomYBar_ValueChanged);
			// 
			// ScrollYBar
			// 
			this.ScrollYBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ScrollYBar.Location = new System.Drawing.Point(344, 3);
			this.ScrollYBar.Name = "ScrollYBar";
			this.ScrollYBar.Size = new System.Drawing.Size(17, 239);
			this.ScrollYBar.TabIndex = 9;
			this.ScrollYBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollYBar_Scroll);
			// 
			// ScrollXBar
			// 
			this.ScrollXBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ScrollXBar.Location = new System.Drawing.Point(5, 327);
			this.ScrollXBar.Name = "ScrollXBar";
			this.ScrollXBar.Size = new System.Drawing.Size(256, 17);
			this.ScrollXBar.TabIndex = 8;
			this.ScrollXBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollXBar_Scroll);
			// 
			// SnapYUpDown
			// 
			this.SnapYUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SnapYUpDown.DecimalPlaces = 2;
			this.SnapYUpDown.Location = new System.Drawing.Point(179, 350);
			this.SnapYUpDown.Maximum = new decimal(new int[] {
			1000000000,
			0,
			0,
			0});
			this.SnapYUpDown.Name = "SnapYUpDown";
			this.SnapYUpDown.Size = new System.Drawing.Size(45, 20);
			this.SnapYUpDown.TabIndex = 3;
			this.SnapYUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.SnapYUpDown.ValueChanged += new System.EventHandler(this.SnapYUpDown_ValueChanged);
			// 
			// KeyFrameGraph
			// 
			this.KeyFrameGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.KeyFrameGraph.IsAutoScrollRange = true;
			this.KeyFrameGraph.Location = new System.Drawing.Point(3, 3);
			this.KeyFrameGraph.MinimumSize = new System.Drawing.Size(280, 255);
			this.KeyFrameGraph.Name = "KeyFrameGraph";
			this.KeyFrameGraph.PanButtons = System.Windows.Forms.MouseButtons.Middle;
			this.KeyFrameGraph.PanButtons2 = System.Windows.Forms.MouseButtons.Left;
			this.KeyFrameGraph.PanModifierKeys = System.Windows.Forms.Keys.None;
			this.KeyFrameGraph.ScrollGrace = 0;
			this.KeyFrameGraph.ScrollMaxX = 0;
			this.KeyFrameGraph.ScrollMaxY = 0;
			this.KeyFrameGraph.ScrollMaxY2 = 0;
			this.KeyFrameGraph.ScrollMinX = 0;
			this.KeyFrameGraph.ScrollMinY = 0;
			this.KeyFrameGraph.ScrollMinY2 = 0;
			this.KeyFrameGraph.Size = new System.Drawing.Size(338, 321);
			this.KeyFrameGraph.TabIndex = 6;
			this.KeyFrameGraph.ZoomButtons = System.Windows.Forms.MouseButtons.Middle;
			this.KeyFrameGraph.ZoomModifierKeys = System.Windows.Forms.Keys.Shift;
			this.KeyFrameGraph.ZoomStepFraction = 0.9;
			this.KeyFrameGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.KeyFrameGraph_Paint);
			// 
			// SnapYCheck
			// 
			this.SnapYCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SnapYCheck.AutoSize = true;
			this.SnapYCheck.Location = new System.Drawing.Point(297, 351);
			this.SnapYCheck.Name = "SnapYCheck";
			this.SnapYCheck.Size = new System.Drawing.Size(61, 17);
			this.SnapYCheck.TabIndex = 2;
			this.SnapYCheck.Text = "Snap Y";
			this.SnapYCheck.UseVisualStyleBackColor = true;
			this.SnapYCheck.CheckedChanged += new System.EventHandler(this.SnapYCheck_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(41, 352);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Nudge Amount:";
			// 
			// SnapXCheck
			// 
			this.SnapXCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SnapXCheck.AutoSize = true;
			this.SnapXCheck.Location = new System.Drawing.Point(230, 351);
			this.SnapXCheck.Name = "SnapXCheck";
			this.SnapXCheck.Size = new System.Drawing.Size(61, 17);
			this.SnapXCheck.TabIndex = 1;
			this.SnapXCheck.Text = "Snap X";
			this.SnapXCheck.UseVisualStyleBackColor = true;
			this.SnapXCheck.CheckedChanged += new System.EventHandler(this.SnapXCheck_CheckedChanged);
			// 
			// SnapXUpDown
			// 
			this.SnapXUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.SnapXUpDown.DecimalPlaces = 2;
			this.SnapXUpDown.Location = new System.Drawing.Point(128, 350);
			this.SnapXUpDown.Maximum = new decimal(new int[] {
			1000000000,
			0,
			0,
			0});
			this.SnapXUpDown.Name = "SnapXUpDown";
			this.SnapXUpDown.Size = new System.Drawing.Size(45, 20);
			this.SnapXUpDown.TabIndex = 0;
			this.SnapXUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.SnapXUpDown.ValueChanged += new System.EventHandler(this.SnapXUpDown_ValueChanged);
			// 
			// RightTabControl
			// 
			this.RightTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.RightTabControl.Controls.Add(this.PropertiesTab);
			this.RightTabControl.Controls.Add(this.SettingsTab);
			this.RightTabControl.Controls.Add(this.HelpTab);
			this.RightTabControl.Location = new System.Drawing.Point(565, 3);
			this.RightTabControl.MinimumSize = new System.Drawing.Size(168, 360);
			this.RightTabControl.Multiline = true;
			this.RightTabControl.Name = "RightTabControl";
			this.RightTabControl.SelectedIndex = 0;
			this.RightTabControl.Size = new System.Drawing.Size(168, 376);
			this.RightTabControl.TabIndex = 11;
			// 
			// PropertiesTab
			// 
			this.PropertiesTab.AutoScroll = true;
			this.PropertiesTab.Controls.Add(this.ValueGroup);
			this.PropertiesTab.Controls.Add(this.TextureButton);
			this.PropertiesTab.Controls.Add(this.ParentLabel);
			this.PropertiesTab.Controls.Add(this.TimeLabel);
			this.PropertiesTab.Controls.Add(this.KeyTimeUpDown);
			this.PropertiesTab.Location = new System.Drawing.Point(4, 22);
			this.PropertiesTab.Name = "PropertiesTab";
			this.PropertiesTab.Padding = new System.Windows.Forms.Padding(3);
			this.PropertiesTab.Size = new System.Drawing.Size(160, 350);
			this.PropertiesTab.TabIndex = 0;
			this.PropertiesTab.Text = "Key";
			this.PropertiesTab.UseVisualStyleBackColor = true;
			// 
			// ValueGroup
			// 
			this.ValueGroup.Controls.Add(this.KeyValueUpDown);
			this.ValueGroup.Controls.Add(this.ColorButton);
			this.ValueGroup.Controls.Add(this.UVButton);
			this.ValueGroup.Location = new System.Drawing.Point(3, 55);
			this.ValueGroup.Name = "ValueGroup";
			this.ValueGroup.Size = new System.Drawing.Size(151, 153);
			this.ValueGroup.TabIndex = 35;
			this.ValueGroup.TabStop = false;
			this.ValueGroup.Text = "Value";
			// 
			// KeyValueUpDown
			// 
			this.KeyValueUpDown.DecimalPlaces = 3;
			this.KeyValueUpDown.Enabled = false;
			this.KeyValueUpDown.Location = new System.Drawing.Point(13, 19);
			this.KeyValueUpDown.Maximum = new decimal(new int[] {
			1874919424,
			2328306,
			0,
			0});
			this.KeyValueUpDown.Minimum = new decimal(new int[] {
			1874919424,
			2328306,
			0,
			-2147483648});
			this.KeyValueUpDown.Name = "KeyValueUpDown";
			this.KeyValueUpDown.Size = new System.Drawing.Size(128, 20);
			this.KeyValueUpDown.TabIndex = 0;
			this.KeyValueUpDown.Visible = false;
			this.KeyValueUpDown.ValueChanged += new System.EventHandler(this.ValueUpDown_ValueChanged);
			// 
			// ColorButton
			// 
			this.ColorButton.Enabled = false;
			this.ColorButton.Location = new System.Drawing.Point(44, 19);
			this.ColorButton.Name = "ColorButton";
			this.ColorButton.Size = new System.Drawing.Size(64, 64);
			this.ColorButton.TabIndex = 24;
			this.ColorButton.Visible = false;
			this.ColorButton.Click += new System.EventHandler(this.ColorButton_Click);
			// 
			// UVButton
			// 
			this.UVButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.UVButton.Enabled = false;
			this.UVButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UVButton.Location = new System.Drawing.Point(13, 19);
			this.UVButton.Name = "UVButton";
			this.UVButton.Size = new System.Drawing.Size(128, 128);
			this.UVButton.TabIndex = 28;
			this.UVButton.UseVisualStyleBackColor = true;
			this.UVButton.Visible = false;
			this.UVButton.Click += new System.EventHandler(this.UVButton_Click);
			// 
			// TextureButton
			// 
			this.TextureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TextureButton.Enabled = false;
			this.TextureButton.Location = new System.Drawing.Point(29, 185);
			this.TextureButton.Name = "TextureButton";
			this.TextureButton.Size = new System.Drawing.Size(128, 128);
			this.TextureButton.TabIndex = 30;
			this.TextureButton.UseVisualStyleBackColor = true;
			this.TextureButton.Visible = false;
			this.TextureButton.Click += new System.EventHandler(this.TextureButton_Click);
			// 
			// ParentLabel
			// 
			this.ParentLabel.AutoSize = true;
			this.ParentLabel.Location = new System.Drawing.Point(6, 3);
			this.ParentLabel.Name = "ParentLabel";
			this.ParentLabel.Size = new System.Drawing.Size(38, 13);
			this.ParentLabel.TabIndex = 34;
			this.ParentLabel.Text = "Parent";
			// 
			// TimeLabel
			// 
			this.TimeLabel.AutoSize = true;
			this.TimeLabel.Location = new System.Drawing.Point(3, 31);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Size = new System.Drawing.Size(30, 13);
			this.TimeLabel.TabIndex = 33;
			this.TimeLabel.Text = "Time";
			// 
			// KeyTimeUpDown
			// 
			this.KeyTimeUpDown.DecimalPlaces = 3;
			this.KeyTimeUpDown.Enabled = false;
			this.KeyTimeUpDown.Location = new System.Drawing.Point(47, 29);
			this.KeyTimeUpDown.Name = "KeyTimeUpDown";
			this.KeyTimeUpDown.Size = new System.Drawing.Size(107, 20);
			this.KeyTimeUpDown.TabIndex = 32;
			this.KeyTimeUpDown.ValueChanged += new System.EventHandler(this.TimeUpDown_ValueChanged);
			// 
			// SettingsTab
			// 
			this.SettingsTab.Controls.Add(this.ClampXZeroCheck);
			this.SettingsTab.Controls.Add(this.ZoomStyleCheck);
			this.SettingsTab.Location = new System.Drawing.Point(4, 22);
			this.SettingsTab.Name = "SettingsTab";
			this.SettingsTab.Padding = new System.Windows.Forms.Padding(3);
			this.SettingsTab.Size = new System.Drawing.Size(160, 350);
			this.SettingsTab.TabIndex = 2;
			this.SettingsTab.Text = "Settings";
			this.SettingsTab.UseVisualStyleBackColor = true;
			// 
			// ClampXZeroCheck
			// 
			this.ClampXZeroCheck.Checked = true;
			this.ClampXZeroCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ClampXZeroCheck.Location = new System.Drawing.Point(6, 57);
			this.ClampXZeroCheck.Name = "ClampXZeroCheck";
			this.ClampXZeroCheck.Size = new System.Drawing.Size(148, 24);
			this.ClampXZeroCheck.TabIndex = 1;
			this.ClampXZeroCheck.Text = "Clamp Zoom/Pan";
			this.ClampXZeroCheck.UseVisualStyleBackColor = true;
			this.ClampXZeroCheck.CheckedChanged += new System.EventHandler(this.ClampXZeroCheck_CheckedChanged);
			// 
			// ZoomStyleCheck
			// 
			this.ZoomStyleCheck.Location = new System.Drawing.Point(6, 6);
			this.ZoomStyleCheck.Name = "ZoomStyleCheck";
			this.ZoomStyleCheck.Size = new System.Drawing.Size(148, 45);
			this.ZoomStyleCheck.TabIndex = 0;
			this.ZoomStyleCheck.Text = "Scroll Wheel Zooms in Y Only";
			this.ZoomStyleCheck.UseVisualStyleBackColor = true;
			this.ZoomStyleCheck.CheckedChanged += new System.EventHandler(this.ZoomStyleCheck_CheckedChanged);
			// 
			// HelpTab
			// 
			this.HelpTab.AutoScroll = true;
			this.HelpTab.Controls.Add(this.GraphMouseInstructionsLabel);
			this.HelpTab.Location = new System.Drawing.Point(4, 22);
			this.HelpTab.Name = "HelpTab";
			this.HelpTab.Padding = new System.Windows.Forms.Padding(3);
			this.HelpTab.Size = new System.Drawing.Size(160, 350);
			this.HelpTab.TabIndex = 1;
			this.HelpTab.Text = "Help";
			this.HelpTab.UseVisualStyleBackColor = true;
			// 
			// TimeScrollBar
			// 
			this.TimeScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.TimeScrollBar.Location = new System.Drawing.Point(115, 385);
			this.TimeScrollBar.Name = "TimeScrollBar";
			this.TimeScrollBar.Size = new System.Drawing.Size(561, 20);
			this.TimeScrollBar.TabIndex = 12;
			this.TimeScrollBar.ValueChanged += new System.EventHandler(this.TimeScrollBar_ValueChanged);
			// 
			// MinTimeUpDown
			// 
			this.MinTimeUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.MinTimeUpDown.Location = new System.Drawing.Point(62, 385);
			this.MinTimeUpDown.Maximum = new decimal(new int[] {
			10000000,
			0,
			0,
			0});
			this.MinTimeUpDown.Minimum = new decimal(new int[] {
			10000000,
			0,
			0,
			-2147483648});
			this.MinTimeUpDown.Name = "MinTimeUpDown";
			this.MinTimeUpDown.Size = new System.Drawing.Size(50, 20);
			this.MinTimeUpDown.TabIndex = 13;
			this.MinTimeUpDown.ValueChanged += new System.EventHandler(this.MinTimeUpDown_ValueChanged);
			// 
			// MaxTimeUpDown
			// 
			this.MaxTimeUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.MaxTimeUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MaxTimeUpDown.Location = new System.Drawing.Point(679, 385);
			this.MaxTimeUpDown.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.MaxTimeUpDown.Name = "MaxTimeUpDown";
			this.MaxTimeUpDown.Size = new System.Drawing.Size(50, 20);
			this.MaxTimeUpDown.TabIndex = 14;
			this.MaxTimeUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.MaxTimeUpDown.ValueChanged += new System.EventHandler(this.MaxTimeUpDown_ValueChanged);
			// 
			// CurrentTimeUpDown
			// 
			this.CurrentTimeUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CurrentTimeUpDown.BackColor = System.Drawing.Color.Gold;
			this.CurrentTimeUpDown.Location = new System.Drawing.Point(6, 385);
			this.CurrentTimeUpDown.Name = "CurrentTimeUpDown";
			this.CurrentTimeUpDown.Size = new System.Drawing.Size(50, 20);
			this.CurrentTimeUpDown.TabIndex = 15;
			this.CurrentTimeUpDown.ValueChanged += new System.EventHandler(this.CurrentTimeUpDown_ValueChanged);
			// 
			// KeyframeGraphPanel
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.CurrentTimeUpDown);
			this.Controls.Add(this.MaxTimeUpDown);
			this.Controls.Add(this.MinTimeUpDown);
			this.Controls.Add(this.TimeScrollBar);
			this.Controls.Add(this.AdditionalGraphPanel);
			this.Controls.Add(this.GraphSplitContainer);
			this.Controls.Add(this.RightTabControl);
			this.MinimumSize = new System.Drawing.Size(736, 625);
			this.Name = "KeyframeGraphPanel";
			this.Size = new System.Drawing.Size(736, 625);
			this.CurveContextMenuStrip.ResumeLayout(false);
			this.GraphSplitContainer.Panel1.ResumeLayout(false);
			this.GraphSplitContainer.Panel2.ResumeLayout(false);
			this.GraphSplitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GraphSplitContainer)).EndInit();
			this.GraphSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SnapYUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapXUpDown)).EndInit();
			this.RightTabControl.ResumeLayout(false);
			this.PropertiesTab.ResumeLayout(false);
			this.PropertiesTab.PerformLayout();
			this.ValueGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.KeyValueUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KeyTimeUpDown)).EndInit();
			this.SettingsTab.ResumeLayout(false);
			this.HelpTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MinTimeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MaxTimeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CurrentTimeUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// The same control as MainGraph, typed as ZedGraphControl.
		/// </summary>
		public ZedGraphControl Get_Key_Frame_Graph()
		{
			return KeyFrameGraph;
		}

		/// <summary>
		/// Applies a settings object through the private Settings setter. Null leaves the current
		/// settings.
		/// </summary>
		public void Set_Settings(KeyframeGraphPanelSettings settings)
		{
			Settings = settings;
		}

		/// <summary>
		/// Empties the main graph's curves and removes the row controls recorded in AddedControls.
		/// AllGraphs is rebuilt with only the main graph's context, so every sub-graph context is
		/// dropped. The main selection is cleared and the property pane reset. Tree nodes are
		/// removed only when clear_curve_tree is true.
		/// </summary>
		public void Clear_Controls(bool clear_curve_tree)
		{
			KeyFrameGraph.GraphPane.CurveList.Clear();
			if (clear_curve_tree)
			{
				CurveTreeView.SelectedNodes.Clear();
				CurveTreeView.Nodes.Clear();
			}
			// Only controls recorded in AddedControls are removed, not the panel's other children.
			for (int i = 0; i < AddedControls.Count; i++)
			{
				AdditionalGraphPanel.Controls.Remove((Control)(AddedControls[i]));
			}
			// The next added row starts back at the top.
			YDelta = 10;
			AddedControls.Clear();
			DynamicToolTip.RemoveAll();
			// The main context is captured before clearing so it can be put back.
			GraphContext main_context = (GraphContext)(AllGraphs[KeyFrameGraph]);
			AllGraphs.Clear();
			AllGraphs[KeyFrameGraph] = main_context;
			main_context.SelectedKeyFrameData.Clear();
			Update_Properties_Pane(main_context);
			Refresh();
		}

		/// <summary>
		/// Rebuilds the main graph's selection list from the visible curves under the tree's
		/// selected nodes. Only the list is replaced. Select is not called on the data and
		/// SelectedPoints are left as they are.
		/// </summary>
		public void Restore_Selection_From_Curve_Tree()
		{
			GraphContext context = (GraphContext)(AllGraphs[KeyFrameGraph]);
			ArrayList temp_arraylist = new ArrayList();
			ArrayList node_list = new ArrayList();
			foreach (TreeNode curr_node in this.CurveTreeView.SelectedNodes)
			{
				temp_arraylist.AddRange(Recursive_Find_Key_Data(curr_node));
			}
			context.SelectedKeyFrameData = temp_arraylist;
		}

		/// <summary>
		/// Appends each item to the context's selection and calls Select on it. A null list does
		/// nothing, and an item already present is added again. Tree nodes are synced only when
		/// PreventRecursion is clear. The flag is raised around that sync so the tree's
		/// AfterMultiSelect handler does not re-enter.
		/// </summary>
		public void Select_Curves(GraphContext context, ArrayList new_selected_key_data)
		{
			if (new_selected_key_data != null)
			{
				for (int i = 0; i < new_selected_key_data.Count; i++)
				{
					KeyFrameData data = (KeyFrameData)(new_selected_key_data[i]);
					data.Select();
					context.SelectedKeyFrameData.Add(data);
					if (!PreventRecursion)
					{
						if (data.CurveTreeNode != null)
						{
							PreventRecursion = true;
							CurveTreeView.SelectedNodes.Add(data.CurveTreeNode);
							PreventRecursion = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// The curve's Tag must be its KeyFrameData, as Add_Curve sets it. The data is deselected,
		/// dropped from the context's selection and loses its selected points. Its tree node is
		/// unselected unless PreventRecursion is already set.
		/// </summary>
		public void Deselect_Curves(GraphContext context, CurveItem curve)
		{
			KeyFrameData keyframe_data = (KeyFrameData)(curve.Tag);
			keyframe_data.Deselect();
			context.SelectedKeyFrameData.Remove(keyframe_data);
			keyframe_data.SelectedPoints = null;
			if (keyframe_data.CurveTreeNode != null)
			{
				if (!PreventRecursion)
				{
					PreventRecursion = true;
					CurveTreeView.SelectedNodes.Remove(keyframe_data.CurveTreeNode);
					PreventRecursion = false;
				}
			}
		}

		/// <summary>
		/// Clears the selection and each item's selected points in every graph context. The tree
		/// selection is then cleared unless PreventRecursion is set.
		/// </summary>
		public void Deselect_All_Curves_And_Keys()
		{
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				GraphContext context = (GraphContext)(AllGraphs[graph]);
				foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
				{
					key_data.Deselect();
					key_data.SelectedPoints = null;
				}
				context.SelectedKeyFrameData.Clear();
			}

			if (!PreventRecursion)
			{
				PreventRecursion = true;
				CurveTreeView.SelectedNodes.Clear();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// Repaints every registered graph, main and sub.
		/// </summary>
		public void Refresh_All_Graphs()
		{
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				graph.Refresh();
			}
		}

		/// <summary>
		/// A node tagged as a curve yields its KeyFrameData only when that curve is visible, and
		/// its children are not searched. Any other node, including one whose TreeTagID holds a
		/// null tag, yields whatever its children yield. Every visited node's Tag must be a
		/// TreeTagID.
		/// </summary>
		public ArrayList Recursive_Find_Key_Data(TreeNode parent_node)
		{
			TreeTagID tag_id = (TreeTagID)(parent_node.Tag);
			TreeNodeTagClass tag = tag_id.Tag;
			ArrayList string_arraylist = new ArrayList();
			if ((tag != null) && (tag.NodeType == (int)TreeNodeTagClass.BaseNodeTypes.BASE_TREENODE_CURVE))
			{
				CurveTreeNodeTagClass curve_tag = (CurveTreeNodeTagClass)(tag);
				KeyFrameData key_data = curve_tag.KeyData;
				if (key_data.Curve.IsVisible)
				{
					string_arraylist.Add(key_data);
				}
			}
			else
			{
				foreach (TreeNode child_node in parent_node.Nodes)
				{
					string_arraylist.AddRange(Recursive_Find_Key_Data(child_node));
				}
			}
			return string_arraylist;
		}

		/// <summary>
		/// Combines the per-graph extents from the overload that takes a curve list into one box
		/// over all graphs. It returns true when any graph's call returned true. Spans under 0.0001
		/// are widened, X to width 1 and Y to height 10: a combined box that is the single point
		/// (2, 5) becomes X 2..3 and Y 5..15. With no graphs registered it reports 0..1 on both
		/// axes and returns false.
		/// </summary>
		public bool Get_Key_Extents(ref double total_xmin, ref double total_xmax, ref double total_ymin, ref double total_ymax)
		{
			bool changes_were_made = false;
			if (AllGraphs.Count > 0)
			{
				// The seeds are float extremes, so the first graph's values replace them.
				// Single.MinValue is the most negative float, not the smallest positive one.
				total_xmin = Single.MaxValue;
				total_xmax = Single.MinValue;
				total_ymin = Single.MaxValue;
				total_ymax = Single.MinValue;
				double xmin = 0.0, xmax = 0.0, ymin = 0.0, ymax = 0.0;
				foreach (ZedGraphControl graph in AllGraphs.Keys)
				{
					ArrayList cached_list = new ArrayList();
					cached_list.AddRange(graph.GraphPane.CurveList);
					// xmin..ymax are overwritten by each call and merged after it. The |= keeps
					// any true result.
					changes_were_made |= Get_Key_Extents(graph, cached_list, ref xmin, ref xmax, ref ymin, ref ymax);
					if (xmin < total_xmin)
					{
						total_xmin = xmin;
					}
					if (xmax > total_xmax)
					{
						total_xmax = xmax;
					}
					if (ymin < total_ymin)
					{
						total_ymin = ymin;
					}
					if (ymax > total_ymax)
					{
						total_ymax = ymax;
					}
				}
				if ((total_xmax - total_xmin) < 0.0001f)
				{
					total_xmax = total_xmin + 1;
				}
				if ((total_ymax - total_ymin) < 0.0001f)
				{
					total_ymax = total_ymin + 10;
				}
			}
			else
			{
				total_xmin = 0;
				total_xmax = 1;
				total_ymin = 0;
				total_ymax = 1;
			}
			return changes_were_made;
		}

		/// <summary>
		/// Copies the graph's curve list into an ArrayList and passes it to the overload that takes
		/// a curve list.
		/// </summary>
		public bool Get_Key_Extents(ZedGraphControl graph, ref double total_xmin, ref double total_xmax, ref double total_ymin, ref double total_ymax)
		{
			ArrayList curve_list = new ArrayList();
			curve_list.AddRange(graph.GraphPane.CurveList);
			return Get_Key_Extents(graph, curve_list, ref total_xmin, ref total_xmax, ref total_ymin, ref total_ymax);
		}

		/// <summary>
		/// These four read the main graph's current axis limits as floats.
		/// </summary>
		public float Get_X_Axis_Min()
		{
			return (float)(KeyFrameGraph.GraphPane.XAxis.Scale.Min);
		}

		public float Get_X_Axis_Max()
		{
			return (float)(KeyFrameGraph.GraphPane.XAxis.Scale.Max);
		}

		public float Get_Y_Axis_Min()
		{
			return (float)(KeyFrameGraph.GraphPane.YAxis.Scale.Min);
		}

		public float Get_Y_Axis_Max()
		{
			return (float)(KeyFrameGraph.GraphPane.YAxis.Scale.Max);
		}

		/// <summary>
		/// Applies the same X span to every graph, then calls AxisChange and Invalidate on each so
		/// the new scale takes effect on the next paint.
		/// </summary>
		public void Set_X_Axis_Range_On_All(float x_min, float x_max)
		{
			ZedGraphControl graph;
			foreach (object graph_iterator in AllGraphs.Keys)
			{
				graph = (ZedGraphControl)(graph_iterator);
				Set_X_Axis_Range(graph, x_min, x_max);
				graph.AxisChange();
				graph.Invalidate();
			}
		}

		/// <summary>
		/// Like the X version, this reaches sub graphs too and replaces their fixed -0.05..0.05
		/// strip. The panel and overlays are then repainted.
		/// </summary>
		public void Set_Y_Axis_Range_On_All(float y_min, float y_max)
		{
			ZedGraphControl graph;
			foreach (object graph_iterator in AllGraphs.Keys)
			{
				graph = (ZedGraphControl)(graph_iterator);
				Set_Y_Axis_Range(graph, y_min, y_max);
				graph.AxisChange();
				graph.Invalidate();
			}
			Refresh();
			Process_Draw_Extras();
		}

		/// <summary>
		/// Only writes the scale; callers follow with AxisChange and Invalidate. An empty or
		/// reversed span becomes width 1 from x_min, so 5..5 and 5..3 both become 5..6.
		/// </summary>
		public void Set_X_Axis_Range(ZedGraphControl graph, float x_min, float x_max)
		{
			GraphPane pane = graph.GraphPane;
			if ((x_max - x_min) <= 0.0)
			{
				x_max = x_min + 1;
			}
			Scale s = pane.XAxis.Scale;
			s.Min = x_min;
			s.Max = x_max;
		}

		/// <summary>
		/// An empty or reversed span becomes height 10 from y_min, so 2..2 becomes 2..12.
		/// </summary>
		public void Set_Y_Axis_Range(ZedGraphControl graph, float y_min, float y_max)
		{
			GraphPane pane = graph.GraphPane;
			if ((y_max - y_min) <= 0.0)
			{
				y_max = y_min + 10;
			}
			Scale s = pane.YAxis.Scale;
			s.Min = y_min;
			s.Max = y_max;
		}

		/// <summary>
		/// Gathers the curves of every graph into one list, then frames each graph on that combined
		/// list. All graphs share the padded MinTime..MaxTime window, and each takes its Y span
		/// from the keys of all curves.
		/// </summary>
		public void Frame_All_In_Time_Range()
		{
			ZedGraphControl graph;
			ArrayList curve_list = new ArrayList();
			foreach (object iterator_graph_again in AllGraphs.Keys)
			{
				graph = (ZedGraphControl)(iterator_graph_again);
				GraphContext context = (GraphContext)(AllGraphs[graph]);
				curve_list.AddRange(graph.GraphPane.CurveList);
			}
			foreach (object graph_iterator in AllGraphs.Keys)
			{
				graph = (ZedGraphControl)(graph_iterator);
				Frame_Curves_In_Time_Range(graph, curve_list);
			}
			Refresh();
			Process_Draw_Extras();
		}

		/// <summary>
		/// Pads the time range by 10% of its span on each side for every graph: times 0..10 give
		/// -1..11. The bars are then resynced.
		/// </summary>
		public void Frame_X_Range()
		{
			float x_buffer = Math.Abs(MaxTime - MinTime) * 0.1f;
			Set_X_Axis_Range_On_All((float)(MinTime - x_buffer), (float)(MaxTime + x_buffer));
			Process_Draw_Extras();
			Update_Scroll_Ranges();
			Update_Zoom_Ranges();
		}

		/// <summary>
		/// An empty list does nothing. X comes from MinTime and MaxTime, not from the keys. Y comes
		/// from the key extents padded by 10%: key values -2..8 give -3..9.
		/// </summary>
		public void Frame_Curves_In_Time_Range(ZedGraphControl graph, ArrayList curves)
		{
			if (curves.Count != 0)
			{
				GraphPane pane = graph.GraphPane;
				CurveItem curve = (CurveItem)(curves[0]);
				double xmin = 0.0, xmax = 0.0, ymin = 0.0, ymax = 0.0;
				Get_Key_Extents(graph, curves, ref xmin, ref xmax, ref ymin, ref ymax);
				float x_buffer = Math.Abs(MaxTime - MinTime) * 0.1f;
				float y_buffer = (float)Math.Abs(ymax - ymin) * 0.1f;
				Set_X_Axis_Range(graph, (float)(MinTime - x_buffer), (float)(MaxTime + x_buffer));
				Set_Y_Axis_Range(graph, (float)(ymin - y_buffer), (float)(y_buffer + ymax));
				Update_Scroll_Ranges();
				Update_Zoom_Ranges();
				graph.AxisChange();
				graph.Invalidate();
			}
		}

		/// <summary>
		/// Fits the view to all keys. MinTime and MaxTime become the key time extents, the main
		/// graph's Y fits the key values, and every graph's X gets the padded time range. If
		/// Get_Key_Extents reports no change, the box 0..DefaultXAxisSize by 0..DefaultYAxisSize is
		/// used and padded the same way: the defaults 1 and 10 give X -0.1..1.1 and Y -1..11.
		/// </summary>
		public void Frame_All()
		{
			ZedGraphControl graph;
			double ymin = 0.0, ymax = 0.0, xmin = 0.0, xmax = 0.0;
			if (!Get_Key_Extents(ref xmin, ref xmax, ref ymin, ref ymax))
			{
				xmin = 0.0;
				xmax = DefaultXAxisSizeVar;
				ymin = 0.0;
				ymax = DefaultYAxisSizeVar;
			}
			MinTime = (float)xmin;
			MaxTime = (float)xmax;
			float x_buffer = Math.Abs(MaxTime - MinTime) * 0.1f;
			float y_buffer = (Single)(Math.Abs(ymax - ymin) * 0.1f);
			// Only the main graph's Y is changed; sub graphs keep their strip.
			Set_Y_Axis_Range(KeyFrameGraph, (float)(ymin - y_buffer), (float)(y_buffer + ymax));
			foreach (object graph_iterator in AllGraphs.Keys)
			{
				graph = (ZedGraphControl)(graph_iterator);
				Set_X_Axis_Range(graph, (float)(MinTime - x_buffer), (float)(MaxTime + x_buffer));
				graph.AxisChange();
				graph.Invalidate();
			}
			Update_Scroll_Ranges();
			Update_Zoom_Ranges();
		}
		
		#region UI Form Events
		/// <summary>
		/// Handles mouse-down on the main graph. Ctrl+middle starts a drag zoom; other middle
		/// presses go to ZedGraph, which the designer set to pan and zoom with that button. While
		/// Space is held, left clicks also go to ZedGraph. Otherwise a left click with Ctrl adds
		/// keys. A click on a key selects it, then by modifier starts a drag (none or Shift),
		/// clones and drags (Alt or Shift+Alt), or deletes (Shift+Ctrl). A click on empty space
		/// starts a selection box.
		/// </summary>
		private bool KeyFrameGraph_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			if (e.Button == MouseButtons.Middle)
			{
				if (Control.ModifierKeys == Keys.Control)
				{
					ZoomStartPos = mouse_pt;
					ZoomStartMin.X = (float)(pane.XAxis.Scale.Min);
					ZoomStartMin.Y = (float)(pane.YAxis.Scale.Min);
					ZoomStartMax.X = (float)(pane.XAxis.Scale.Max);
					ZoomStartMax.Y = (float)(pane.YAxis.Scale.Max);
					// Units per pixel come from the chart rectangle at press time. An X span of
					// 0..2 over a 200-pixel chart gives 0.01 per pixel, and the move handler
					// scales the mouse offset by it.
					RectangleF rect = pane.CalcChartRect(sender.CreateGraphics());
					PointF size = new PointF(rect.Width, rect.Height);
					float xrange = (float)(ZoomStartMax.X - ZoomStartMin.X);
					float xrange_abs = (float)Math.Abs(xrange);
					ZoomUnitsPerPixel.X = xrange_abs / (float)(size.X);
					float yrange = (float)(ZoomStartMax.Y - ZoomStartMin.Y);
					float yrange_abs = (float)Math.Abs(yrange);
					ZoomUnitsPerPixel.Y = yrange_abs / (float)(size.Y);
					return true;
				}
				return false;
			}
			if (!SpacePan)
			{
				if (e.Button == MouseButtons.Left)
				{
					GraphContext context = (GraphContext)(AllGraphs[sender]);
					// Ctrl alone is tested first, so a Ctrl click adds keys even when it lands on
					// an existing key.
					if ((Control.ModifierKeys == Keys.Control)
						&& (context.SelectedKeyFrameData != null))
					{
						Process_Key_Add(sender, pane, mouse_pt, context);
						return true;
					}
					else if (Process_Key_Selection(context, mouse_pt))
					{
						// At this point Process_Key_Selection has selected the hit key, or kept an
						// existing selection that contains it, and has moved CurrentTime to the
						// key's time.
						if (((Control.ModifierKeys == Keys.None)
							|| (Control.ModifierKeys == Keys.Shift))
							&& (context.SelectedKeyFrameData != null)
							&& (context.SelectedKeyFrameData.Count > 0))
						{
							Process_Key_Drag_Start(context, mouse_pt);
							return true;
						}
						// Alt clones first, so the drag moves the copies and leaves the originals
						// where they were.
						if (((Control.ModifierKeys == Keys.Alt)
								|| (Control.ModifierKeys == (Keys.Shift | Keys.Alt)))
							&& (context.SelectedKeyFrameData != null)
							&& (context.SelectedKeyFrameData.Count > 0))
						{
							Process_Clone_Selection(context);
							Process_Key_Drag_Start(context, mouse_pt);
							return true;
						}
						// Shift+Ctrl deletes the selected keys of this graph's context.
						if ((Control.ModifierKeys == (Keys.Shift | Keys.Control))
							&& (context.SelectedKeyFrameData != null))
						{
							Process_Key_Delete(sender, pane, context);
							return true;
						}
					}
					else // no point was selected
					{
						// The miss has already cleared every selection; this records the box's
						// starting corner.
						DragSelect = true;
						DragSelectStart = mouse_pt;
						Process_Draw_Extras(sender);
					}
				}
			}
			// Returning false lets ZedGraph apply its own handling to the event.
			return false;
		}

		/// <summary>
		/// Shared by all graphs. A double click on a key selects it and opens the editor that
		/// matches the graph's GraphType. A miss, or a GRAPHTYPE_INVALID graph, returns false.
		/// </summary>
		private bool KeyFrameGraph_DoubleClickEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if (Process_Key_Selection(context, mouse_pt))
			{
				switch (context.GraphType)
				{
				case GraphContext.GraphTypes.GRAPHTYPE_LINE:
					{
						Process_Key_Edit(sender, pane, mouse_pt, context);
						return true;
					}
				case GraphContext.GraphTypes.GRAPHTYPE_COLOR:
					{
						Process_Color_Key_Edit(sender, pane, mouse_pt, context);
						return true;
					}
				case GraphContext.GraphTypes.GRAPHTYPE_UV:
					{
						Process_UVDUV_Key_Edit(sender, pane, mouse_pt, context);
						return true;
					}
				case GraphContext.GraphTypes.GRAPHTYPE_TEXTURE:
					{
						Process_Texture_Key_Edit(sender, pane, mouse_pt, context);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Checks in order: a key drag on this graph, an open selection box, a Ctrl+middle drag
		/// zoom, and otherwise hover tooltips. Drags here may move keys in Y; the sub-graph
		/// handlers pass false.
		/// </summary>
		private bool KeyFrameGraph_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if ((object)sender == DragGraph)
			{
				return Process_Key_Drag(sender, pane, mouse_pt, true, context);
			}
			else
			{
				if (DragSelect)
				{
					return Process_Selection_Box_Drag(sender, pane, mouse_pt);
				}
				else if ((e.Button == MouseButtons.Middle)
					&& (Control.ModifierKeys == Keys.Control))
				{
					// The result depends only on the total offset from the press, because the
					// ZoomStart values stay fixed. With 0.01 units per pixel, a move 50 pixels
					// right turns X 0..2 into 0.5..1.5. Moving down widens Y and moving up narrows
					// it.
					double diffx = (e.X) - ZoomStartPos.X;
					float xzoom = (float)(ZoomUnitsPerPixel.X * diffx);
					double diffy = (e.Y) - ZoomStartPos.Y;
					float yzoom = (float)(ZoomUnitsPerPixel.Y * diffy);
					float newxmin = (float)(ZoomStartMin.X + xzoom);
					float newxmax = (float)(ZoomStartMax.X - xzoom);
					float newymin = (float)(ZoomStartMin.Y - yzoom);
					float newymax = (float)(ZoomStartMax.Y + yzoom);
					// Keeps the left edge no further left than 10% of the new span. A proposed
					// -3..7 (span 10, margin 1) shifts to -1..9 and keeps its width. Settings must
					// be non-null here.
					if (Settings.ClampXZero)
					{
						double newdiff = (double)newxmax - (double)newxmin;
						double margin_size = newdiff * 0.1f;
						if (newxmin < -margin_size)
						{
							newxmin = (float)(0.0f - margin_size);
							newxmax = (float)(newxmin + newdiff);
						}
					}
					// X goes to every graph, Y only to the main graph.
					Set_X_Axis_Range_On_All(newxmin, newxmax);
					Set_Y_Axis_Range(KeyFrameGraph, newymin, newymax);
					Update_Scroll_Ranges();
					Update_Zoom_Ranges();
				}
				else
				{
					Process_Key_Hover(sender, pane, mouse_pt);
				}
			}
			return false;
		}
		
		/// <summary>
		/// Ends whichever gesture is active on this graph, a key drag or a selection box, then
		/// redraws the overlays.
		/// </summary>
		private bool KeyFrameGraph_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			PointF mouse_pt = new PointF(e.X, e.Y);
			if ((object)sender == DragGraph)
			{
				Process_Key_Drag_End(sender, context);
			}
			else if (DragSelect)
			{
				Process_Key_Selection_End(context, mouse_pt);
			}
			Process_Draw_Extras(sender);
			return false;
		}

		/// <summary>
		/// Shared by the main graph and every sub graph. Space only sets SpacePan. Left and Right
		/// nudge every selected key in time, while Up and Down nudge values only where the context
		/// has a Y axis. Each step moves by the snap amount and then lands on a multiple of it.
		/// With SnapAmountX 0.5, X 1.3 moves to 1.8, the quotient 3.6 goes through
		/// Module1.Round_To_Nearest_Int, and that integer times 0.5 becomes the new X.
		/// </summary>
		private void KeyFrameGraph_KeyDownEvent(object sender, KeyEventArgs e)
		{
			PGGraph graph = (PGGraph)(sender);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if (e.KeyCode == Keys.Space)
			{
				SpacePan = true;
				return;
			}

			// All other keys leave the keys untouched.
			if ((e.KeyCode == Keys.Right)
				|| (e.KeyCode == Keys.Left)
				|| (context.HasYAxis && (e.KeyCode == Keys.Up))
				|| (context.HasYAxis && (e.KeyCode == Keys.Down)))
			{
				for (int i = 0; i < context.SelectedKeyFrameData.Count; i++)
				{
					KeyFrameData curr_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
					if (curr_data.SelectedPoints != null)
					{
						for (int j = 0; j < curr_data.SelectedPoints.Count; j++)
						{
							ZedGraph.PointPair pair = (ZedGraph.PointPair)(curr_data.SelectedPoints[j]);
							switch (e.KeyCode)
							{
								case Keys.Left:
									{
										pair.X = pair.X - SnapAmountX;
										// The quotient is computed with the snap amount cast to
										// float.
										double x = pair.X / (float)SnapAmountX;
										x = (double)(Module1.Round_To_Nearest_Int((float)x));
										pair.X = SnapAmountX * x;
										break;
									}
								case Keys.Up:
									{
										pair.Y = pair.Y + SnapAmountY;
										double y = pair.Y / (float)SnapAmountY;
										y = (double)(Module1.Round_To_Nearest_Int((float)y));
										pair.Y = SnapAmountY * y;
										break;
									}
								case Keys.Right:
									{
										pair.X = pair.X + SnapAmountX;
										double x = pair.X / (float)SnapAmountX;
										x = (double)(Module1.Round_To_Nearest_Int((float)x));
										pair.X = SnapAmountX * x;
										break;
									}
								case Keys.Down:
									{
										pair.Y = pair.Y - SnapAmountY;
										double y = pair.Y / (float)SnapAmountY;
										y = (double)(Module1.Round_To_Nearest_Int((float)y));
										pair.Y = SnapAmountY * y;
										break;
									}
							}
						}
						// A nudge can carry a key past its neighbour, so points are re-sorted
						// before the parameter is rebuilt.
						curr_data.Sort_Points();
						curr_data.Update_Parameter();
						graph.Refresh();
						// Sub graphs carry a ControlTagClass that links them to their swatch
						// panel, which is repainted too. The main graph's Tag is not set in this
						// class, so it is skipped.
						ControlTagClass tag = (ControlTagClass)(graph.Tag);
						if (tag != null)
						{
							tag.LinkedControl.Refresh();
						}
						// Raised once for each curve that has selected points, so one key press
						// can raise it several times.
						if (ParametersModified != null)
						{
							ParametersModified(this, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Releasing Space returns left clicks to key editing.
		/// </summary>
		private void KeyFrameGraph_KeyUpEvent(object sender, KeyEventArgs e)
		{
			if (SpacePan && (e.KeyCode == Keys.Space))
			{
				SpacePan = false;
			}
		}

		// Needed to allow the canvas to process the arrow keys, otherwise it only works on button presses.
		protected override bool IsInputKey(Keys code)
		{
			// Returns true for every key, not just the arrows.
			return true;
		}
		#endregion

		#region Curve & event functions
		/// <summary>
		/// Finds or creates a node. Among the direct children of parent_node, or the roots when it
		/// is null, a node whose TreeTagID equals id is returned as it is, without updating its
		/// name or image. Otherwise a new checked node is appended with id as its Tag. Every
		/// sibling's Tag must be a TreeTagID.
		/// </summary>
		public TreeNode Add_Curve_Tree_Node(TreeNode parent_node, string node_name, int image_index, TreeTagID id)
		{
			TreeNodeCollection collection;
			if (parent_node == null)
			{
				collection = CurveTreeView.Nodes;
			}
			else
			{
				collection = parent_node.Nodes;
			}
			foreach (TreeNode child_node in collection)
			{
				if (((TreeTagID)(child_node.Tag)).Equals(id))
				{
					return child_node;
				}
			}
			TreeNode tree_node = new TreeNode(node_name);
			tree_node.ImageIndex = image_index;
			tree_node.SelectedImageIndex = image_index;
			tree_node.Checked = true;
			tree_node.Tag = id;
			collection.Add(tree_node);
			return tree_node;
		}

		/// <summary>
		/// Attaches key_data to graph. It records the graph and point list, adds a dashed,
		/// circle-marked curve in the data's color, and sets the curve's Tag to key_data, which
		/// selection, hover and deletion read back. Null data returns null.
		/// </summary>
		public CurveItem Add_Curve(KeyFrameData key_data, TreeNode node, ZedGraphControl graph, ZedGraph.PointPairList point_pair_list)
		{
			if (key_data != null)
			{
				key_data.Graph = graph;
				key_data.GraphPointList = point_pair_list;
				GraphPane parent_graph_pane = graph.GraphPane;
				Color new_graph_color = key_data.GraphColor;
				key_data.Curve = parent_graph_pane.AddCurve(key_data.Name, key_data.GraphPointList, new_graph_color, SymbolType.Circle);
				// IsSpline turns on ZedGraph smoothing at tension 0.5.
				key_data.Curve.Line.IsSmooth = key_data.IsSpline;
				key_data.Curve.Line.SmoothTension = 0.5f;
				key_data.Curve.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
				// Bool and int keys hold their value until the next key, so they are drawn as
				// forward steps.
				if ((key_data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL)
					|| (key_data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT))
				{
					key_data.Curve.Line.StepType = StepType.ForwardStep;
				}
				key_data.Curve.Tag = key_data;
				// Selected curves get markers filled with their color, others white. The node is
				// made current with PreventRecursion set so the tree handler does not re-enter.
				if (key_data.IsSelected)
				{
					Color fill_color = key_data.GraphColor;
					key_data.Curve.Symbol.Fill = new Fill(fill_color);
					if (node != null)
					{
						PreventRecursion = true;
						node.TreeView.SelectedNode = node;
						PreventRecursion = false;
					}
				}
				else
				{
					Color white_color = Color.White;
					key_data.Curve.Symbol.Fill = new Fill(white_color);
				}
				key_data.Curve.Symbol.Size = 10.0f;
				// Only main-graph curves link to a tree node. The node's tag is replaced with a
				// curve tag pointing back at key_data, the node text takes the curve color, and
				// the node's checkbox sets visibility. Sub-graph curves are always visible.
				if (((object)graph == (object)KeyFrameGraph) && (node != null))
				{
					((TreeTagID)(node.Tag)).Tag = new CurveTreeNodeTagClass(node, key_data);
					Color foreground_color = key_data.GraphColor;
					node.ForeColor = foreground_color;
					key_data.CurveTreeNode = node;
					key_data.IsVisible = node.Checked;
				}
				else
				{
					key_data.IsVisible = true;
				}
				return key_data.Curve;
			}
			return null;
		}

		/// <summary>
		/// IsConnected guards the removal, so a second call does nothing. Graph is the control
		/// Add_Curve stored.
		/// </summary>
		public void Remove_Curve(KeyFrameData key_data)
		{
			if (key_data.IsConnected)
			{
				key_data.IsConnected = false;
				key_data.Graph.GraphPane.CurveList.Remove(key_data.Curve);
				key_data.Graph.Refresh();
			}
		}

		/// <summary>
		/// A flat list of the selected KeyFrameData from all graphs, in Hashtable enumeration
		/// order, which is not defined.
		/// </summary>
		public ArrayList Get_Selected_Key_Data()
		{
			ArrayList temp_arraylist = new ArrayList();
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				GraphContext context = (GraphContext)(AllGraphs[graph]);
				temp_arraylist.AddRange(context.SelectedKeyFrameData);
			}
			return temp_arraylist;
		}

		/// <summary>
		/// The Tag of each main-graph curve, which Add_Curve sets to its KeyFrameData.
		/// </summary>
		public ArrayList Get_Main_Graph_Key_Data()
		{
			ArrayList temp_arraylist = new ArrayList();
			foreach (CurveItem curr_curve in KeyFrameGraph.GraphPane.CurveList)
			{
				temp_arraylist.Add(curr_curve.Tag);
			}
			return temp_arraylist;
		}

		/// <summary>
		/// Creates a sub graph at x 50 and the current YDelta, with ZedGraph pan and wheel zoom
		/// turned off. Its Y axis is hidden and fixed at -0.05..0.05, so a key at Y 0 sits on the
		/// middle line. Its X range starts as the main graph's. It is registered with a
		/// default-typed GraphContext for the caller to set. It is not added to the panel here.
		/// </summary>
		public ZedGraphControl Add_Additional_Graph_Common(int width, int height)
		{
			PGGraph sub_graph = new PGGraph();
			sub_graph.Anchor =
				((AnchorStyles)
				(((AnchorStyles.Top | AnchorStyles.Left)
				| AnchorStyles.Right)));
			sub_graph.IsAutoScrollRange = true;
			System.Drawing.Point new_point = new System.Drawing.Point(50, YDelta);
			sub_graph.Location = new_point;
			sub_graph.Name = "zedGraphControl1";
			sub_graph.PanButtons = System.Windows.Forms.MouseButtons.Middle;
			sub_graph.PanButtons2 = System.Windows.Forms.MouseButtons.None;
			sub_graph.PanModifierKeys = System.Windows.Forms.Keys.None;
			sub_graph.IsEnableVPan = false;
			sub_graph.IsEnableWheelZoom = false;
			sub_graph.IsEnableHPan = false;
			sub_graph.ScrollGrace = 0;
			sub_graph.ScrollMaxX = 0;
			sub_graph.ScrollMaxY = 0;
			sub_graph.ScrollMaxY2 = 0;
			sub_graph.ScrollMinX = 0;
			sub_graph.ScrollMinY = 0;
			sub_graph.ScrollMinY2 = 0;
			Size size1 = new System.Drawing.Size(width, height);
			sub_graph.MinimumSize = size1;
			Size size2 = new System.Drawing.Size(width, height);
			sub_graph.Size = size2;
			sub_graph.ZoomButtons = System.Windows.Forms.MouseButtons.None;
			sub_graph.ZoomModifierKeys = System.Windows.Forms.Keys.None;
			sub_graph.ZoomStepFraction = 0.9;
			// Reserves the graph's height plus a 5-pixel gap for the next row.
			YDelta += sub_graph.Height + 5;
			GraphPane graph_pane = sub_graph.GraphPane;
			graph_pane.Title.IsVisible = false;
			graph_pane.BaseDimension = 1.75f;
			graph_pane.XAxis.Title.Text = "Time";
			graph_pane.YAxis.Title.Text = "Value";
			graph_pane.YAxis.IsVisible = false;
			graph_pane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.LightGoldenrodYellow, 45f);
			graph_pane.Legend.IsVisible = false;
			graph_pane.XAxis.Scale.Min = KeyFrameGraph.GraphPane.XAxis.Scale.Min;
			graph_pane.XAxis.Scale.Max = KeyFrameGraph.GraphPane.XAxis.Scale.Max;
			graph_pane.YAxis.Scale.Max = 0.05;
			graph_pane.YAxis.Scale.Min = -0.05;

			AllGraphs[sub_graph] = new GraphContext(sub_graph);
			return sub_graph;
		}

		/// <summary>
		/// Adds a bold label across the panel width, then advances YDelta by its height plus 5.
		/// </summary>
		public void Add_Additional_Graph_Heading(string text)
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
			label.Text = text;
			label.AutoSize = true;
			label.Width = AdditionalGraphPanel.Width;
			System.Drawing.Point new_point = new System.Drawing.Point(0, YDelta);
			label.Location = new_point;
			label.TextAlign = ContentAlignment.MiddleLeft;
			AdditionalGraphPanel.Controls.Add(label);
			AddedControls.Add(label);
			YDelta += label.Height + 5;
		}

		/// <summary>
		/// Builds one color row: a 40-pixel name label and a 24-pixel swatch panel on one line,
		/// with a 48-pixel-high graph below them. The panel and the graph each hold a
		/// ControlTagClass pointing at the other. Swatch painting uses that link to find the
		/// graph's keys, and key edits use it to repaint the swatch. The graph gets the color mouse
		/// handlers, the shared double-click, key and paint handlers, and a color context with no Y
		/// axis.
		/// </summary>
		public ZedGraphControl Add_RGBA_Graph(KeyFrameData key_data)
		{
			ZedGraphControl graph;
			string text = key_data.Name;

			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
			label.Text = text;
			System.Drawing.Point new_point = new System.Drawing.Point(0, YDelta);
			label.Location = new_point;
			label.Width = 40;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			AdditionalGraphPanel.Controls.Add(label);
			AddedControls.Add(label);

			Panel drag_panel;
			// Width grows with the control beyond its minimum: width = Size.Width -
			// (MinimumSize.Width - 460). That gives 460 at the minimum size and 560 when the
			// control is 100 pixels wider.
			int new_width = MinimumSize.Width - 460;
			drag_panel = new Panel();
			drag_panel.BackColor = System.Drawing.SystemColors.Window;
			drag_panel.Anchor =
				((AnchorStyles)
				((((AnchorStyles.Top | AnchorStyles.Left)
					| AnchorStyles.Right))));

			drag_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			new_point = new System.Drawing.Point(50, YDelta);
			drag_panel.Location = new_point;
			drag_panel.Name = "ColorPanel";
			Size temp_size = new Size(460, 24);
			drag_panel.MinimumSize = temp_size;
			Size new_size = new System.Drawing.Size(this.Size.Width - new_width, 24);
			drag_panel.Size = new_size;
			drag_panel.Paint += new System.Windows.Forms.PaintEventHandler(RGBA_Panel_Paint);
			// Only the swatch height is reserved, because the label shares its row.
			YDelta += drag_panel.Height + 5;
			AdditionalGraphPanel.Controls.Add(drag_panel);
			AddedControls.Add(drag_panel);

			// The graph starts at the advanced YDelta, and Add_Additional_Graph_Common reserves
			// its own height.
			graph = Add_Additional_Graph_Common(this.Size.Width - new_width, 48);
			((GraphContext)AllGraphs[graph]).GraphType = GraphContext.GraphTypes.GRAPHTYPE_COLOR;
			((GraphContext)AllGraphs[graph]).HasYAxis = false;
			graph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(RGBAGraphControl_MouseDownEvent);
			graph.DoubleClickEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_DoubleClickEvent);
			graph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(RGBAGraphControl_MouseMoveEvent);
			graph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(RGBAGraphControl_MouseUpEvent);
			graph.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyFrameGraph_KeyDownEvent);
			graph.Paint += new System.Windows.Forms.PaintEventHandler(KeyFrameGraph_Paint);
			graph.ZoomEvent += new ZedGraphControl.ZoomEventHandler(RGBAGraphControl_ZoomEvent);
			
			AdditionalGraphPanel.Controls.Add(graph);
			AddedControls.Add(graph);
			
			drag_panel.Tag = new ControlTagClass(graph);
			graph.Tag = new ControlTagClass(drag_panel);
			return graph;
		}

		/// <summary>
		/// Paints the swatch as a horizontal gradient over the linked graph's first curve. Each
		/// key's time becomes a pixel column through (X - Scale.Min) / span * panel width, using
		/// the graph's current X scale so colors line up with the keys. Drawing goes through
		/// CreateGraphics rather than e.Graphics, so the zoom handlers can call it with null args.
		/// Nothing is drawn when the graph has no curves.
		/// </summary>
		private void RGBA_Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(sender);
			ZedGraphControl graph = (ZedGraphControl)(((ControlTagClass)(drag_panel.Tag)).LinkedControl);
			if (graph.GraphPane.CurveList.Count > 0)
			{
				PointPairList pair_list = (PointPairList)(graph.GraphPane.CurveList[0].Points);
				ZenvoTia.RGBAWrapperClass final_color_wrapper = new ZenvoTia.RGBAWrapperClass();
				Graphics g = drag_panel.CreateGraphics();
				g.FillRectangle(System.Drawing.Brushes.White, 0, 0, drag_panel.Width, drag_panel.Height);
				Pen pen = new Pen(Color.Black, 1.0f);
				// With alpha in use, a row of outlined circles is drawn first so transparent
				// colors show against it. A 24-pixel-high panel gets 16-pixel circles every 8
				// pixels.
				if (ColorUsesAlpha)
				{
					int etop = drag_panel.Height - 8;
					for (int curr_x = 0; curr_x < drag_panel.Width; curr_x += etop / 2)
					{
						g.DrawEllipse(pen, curr_x, 4, etop, etop);
					}
				}
				float total_width = drag_panel.Width;
				float min = (float)(graph.GraphPane.XAxis.Scale.Min);
				float range = (float)((float)(graph.GraphPane.XAxis.Scale.Max) - min);
				// Columns left of the first key and right of the last keep the background.
				if (pair_list.Count > 0)
				{
					ZenvoTia.RGBAWrapperClass last_color = (ZenvoTia.RGBAWrapperClass)(pair_list[0].Tag);
					int pos2;
					// Every point's Tag must hold an RGBAWrapperClass.
					pos2 = (int)((pair_list[0].X - min) / range * total_width);
					for (int i = 1; i < pair_list.Count; i += 1)
					{
						ZenvoTia.RGBAWrapperClass curr_color = (ZenvoTia.RGBAWrapperClass)(pair_list[i].Tag);
						int pos1 = (int)((pair_list[i].X - min) / range * total_width);
						int j = pos2;
						// A key that maps to the same or an earlier column draws nothing, but it
						// still becomes the start color for the next segment.
						if (pos2 < pos1)
						{
							float diff = pos1 - pos2;
							for (int k = 0; j < pos1; j += 1, k += 1)
							{
								// Each column's color is a lerp at k / diff. Keys at columns 10
								// and 30 paint 20 columns with fractions 0, 0.05, up to 0.95.
								// Column 30 itself is painted by the next segment.
								final_color_wrapper.Lerp(last_color, curr_color, (float)((float)(k) / diff));
								if (ColorUsesAlpha)
								{
									Color final_color = Color.FromArgb(final_color_wrapper.Get_Alpha_Byte(), final_color_wrapper.Get_Red_Byte(), final_color_wrapper.Get_Green_Byte(), final_color_wrapper.Get_Blue_Byte());
									pen.Color = final_color;
								}
								else
								{
									Color final_color = Color.FromArgb(final_color_wrapper.Get_Red_Byte(), final_color_wrapper.Get_Green_Byte(), final_color_wrapper.Get_Blue_Byte());
									pen.Color = final_color;
								}
								Point p1 = new Point(j, drag_panel.Height);
								Point p2 = new Point(j, 0);
								g.DrawLine(pen, p2, p1);
							}
						}
						last_color = curr_color;
						pos2 = pos1;
					}
				}
				g.Dispose();
			}
		}

		/// <summary>
		/// On color graphs a drag changes time only.
		/// </summary>
		private bool RGBAGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if ((object)sender == DragGraph)
			{
				return Process_Key_Drag(sender, pane, mouse_pt, false, context);
			}
			else
			{
				if (DragSelect)
				{
					return Process_Selection_Box_Drag(sender, pane, mouse_pt);
				}
				else
				{
					Process_Key_Hover(sender, pane, mouse_pt);
				}
			}
			return false;
		}

		private bool RGBAGraphControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			PointF mouse_pt = new PointF(e.X, e.Y);
			if ((object)sender == DragGraph)
			{
				Process_Key_Drag_End(sender, context);
			}
			else if (DragSelect)
			{
				Process_Key_Selection_End(context, mouse_pt);
			}
			Process_Draw_Extras(sender);
			return false;
		}
		
		/// <summary>
		/// Repaints the swatch after the graph's X range changes, so its colors stay lined up with
		/// the keys.
		/// </summary>
		public void RGBAGraphControl_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState old_state, ZedGraph.ZoomState new_state)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(((ControlTagClass)(sender.Tag)).LinkedControl);
			RGBA_Panel_Paint(drag_panel, null);
		}

		/// <summary>
		/// Same row layout as the color row. The panel shows UV crops and the graph's context is
		/// GRAPHTYPE_UV.
		/// </summary>
		public ZedGraphControl Add_UVDUV_Graph(KeyFrameData key_data)
		{
			ZedGraphControl graph;
			string text = key_data.Name;

			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
			label.Text = text;
			System.Drawing.Point new_point = new System.Drawing.Point(0, YDelta);
			label.Location = new_point;
			label.Width = 40;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			AdditionalGraphPanel.Controls.Add(label);
			AddedControls.Add(label);

			Panel drag_panel;
			int new_width = MinimumSize.Width - 460;
			drag_panel = new Panel();
			drag_panel.BackColor = System.Drawing.SystemColors.Window;
			drag_panel.Anchor =
				((AnchorStyles)
				((((AnchorStyles.Top | AnchorStyles.Left)
					| AnchorStyles.Right))));
			drag_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			new_point = new System.Drawing.Point(50, YDelta);
			drag_panel.Location = new_point;
			drag_panel.Name = "TexturePanel";
			Size temp_size = new Size(460, 24);
			drag_panel.MinimumSize = temp_size;
			Size new_size = new System.Drawing.Size(this.Size.Width - new_width, 24);
			drag_panel.Size = new_size;
			drag_panel.Paint += new System.Windows.Forms.PaintEventHandler(UV_Panel_Paint);
			YDelta += drag_panel.Height + 5;
			AdditionalGraphPanel.Controls.Add(drag_panel);
			AddedControls.Add(drag_panel);

			graph = Add_Additional_Graph_Common(this.Size.Width - new_width, 48);
			((GraphContext)AllGraphs[graph]).GraphType = GraphContext.GraphTypes.GRAPHTYPE_UV;
			((GraphContext)AllGraphs[graph]).HasYAxis = false;
			graph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(UVDUVGraphControl_MouseDownEvent);
			graph.DoubleClickEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_DoubleClickEvent);
			graph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(UVDUVGraphControl_MouseMoveEvent);
			graph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(UVDUVGraphControl_MouseUpEvent);
			graph.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyFrameGraph_KeyDownEvent);
			graph.Paint += new System.Windows.Forms.PaintEventHandler(KeyFrameGraph_Paint);
			graph.ZoomEvent += new ZedGraphControl.ZoomEventHandler(UVDUVGraphControl_ZoomEvent);
			
			AdditionalGraphPanel.Controls.Add(graph);
			AddedControls.Add(graph);
			
			drag_panel.Tag = new ControlTagClass(graph);
			graph.Tag = new ControlTagClass(drag_panel);
			return graph;
		}

		/// <summary>
		/// For each key of the linked graph's first curve, draws a square thumbnail of the curve's
		/// texture cropped to the key's UV rectangle, centered on the key's column. The graph needs
		/// at least one curve whose Tag is KeyFrameData with a Texture, and each point's Tag must
		/// be a Vector4WrapperClass.
		/// </summary>
		private void UV_Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(sender);
			ZedGraphControl graph = (ZedGraphControl)(((ControlTagClass)(drag_panel.Tag)).LinkedControl);
			CurveItem curve = graph.GraphPane.CurveList[0];
			Bitmap texture = ((KeyFrameData)(curve.Tag)).Texture;
			FastBitmap fast_texture = new FastBitmap(texture);
			PointPairList pair_list = (PointPairList)(curve.Points);
			Graphics g = drag_panel.CreateGraphics();
			g.FillRectangle(System.Drawing.Brushes.LightGray, 0, 0, drag_panel.Width, drag_panel.Height);
			float total_width = drag_panel.Width;
			float min = (float)(graph.GraphPane.XAxis.Scale.Min);
			float range = (float)((float)(graph.GraphPane.XAxis.Scale.Max) - min);
			for (int i = 0; i < pair_list.Count; i += 1)
			{
				ZenvoTia.Vector4WrapperClass uvs = (ZenvoTia.Vector4WrapperClass)(pair_list[i].Tag);
				int curr_x = (int)((pair_list[i].X - min) / range * total_width);
				// Each thumbnail is a square of side height - 4, 20 pixels on a 24-pixel panel,
				// placed 1 pixel from the top.
				Rectangle curr_rect = new Rectangle(curr_x - drag_panel.Height / 2 + 2, 1, drag_panel.Height - 4, drag_panel.Height - 4);
				// A new crop is cut for every key on every paint.
				Bitmap final_uv_bitmap = Create_Bitmap_From_UV(texture, fast_texture, uvs.X, uvs.Y, uvs.Z, uvs.W);
				g.FillRectangle(System.Drawing.Brushes.Black, curr_rect);
				g.DrawImage(final_uv_bitmap, curr_rect);
			}
			g.Dispose();
			// Releases the wrapper around the texture once all crops are cut.
			fast_texture.Release();
		}

		private bool UVDUVGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if ((object)sender == DragGraph)
			{
				return Process_Key_Drag(sender, pane, mouse_pt, false, context);
			}
			else 
			{
				if (DragSelect)
				{
					return Process_Selection_Box_Drag(sender, pane, mouse_pt);
				}
				else
				{
					Process_Key_Hover(sender, pane, mouse_pt);
				}
			}
			return false;
		}

		private bool UVDUVGraphControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			PointF mouse_pt = new PointF(e.X, e.Y);
			if ((object)sender == DragGraph)
			{
				Process_Key_Drag_End(sender, context);
			}
			else if (DragSelect)
			{
				Process_Key_Selection_End(context, mouse_pt);
			}
			Process_Draw_Extras(sender);
			return false;
		}

		/// <summary>
		/// Repaints the UV strip after the graph's X range changes.
		/// </summary>
		public void UVDUVGraphControl_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState old_state, ZedGraph.ZoomState new_state)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(((ControlTagClass)(sender.Tag)).LinkedControl);
			UV_Panel_Paint(drag_panel, null);
		}

		/// <summary>
		/// Same row layout again. The panel shows texture thumbnails and the graph's context is
		/// GRAPHTYPE_TEXTURE.
		/// </summary>
		public ZedGraphControl Add_Texture_Graph(KeyFrameData key_data)
		{
			ZedGraphControl graph;
			string text = key_data.Name;

			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
			label.Text = text;
			System.Drawing.Point new_point = new System.Drawing.Point(0, YDelta);
			label.Location = new_point;
			label.Width = 40;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			AdditionalGraphPanel.Controls.Add(label);
			AddedControls.Add(label);

			Panel drag_panel;
			int new_width = MinimumSize.Width - 460;
			drag_panel = new Panel();
			drag_panel.BackColor = System.Drawing.SystemColors.Window;
			drag_panel.Anchor =
				((AnchorStyles)
				((((AnchorStyles.Top | AnchorStyles.Left)
					| AnchorStyles.Right))));
			drag_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			new_point = new System.Drawing.Point(50, YDelta);
			drag_panel.Location = new_point;
			drag_panel.Name = "TexturePanel";
			Size temp_size = new Size(460, 24);
			drag_panel.MinimumSize = temp_size;
			Size new_size = new System.Drawing.Size(this.Size.Width - new_width, 24);
			drag_panel.Size = new_size;
			drag_panel.Paint += new System.Windows.Forms.PaintEventHandler(Texture_Panel_Paint);
			YDelta += drag_panel.Height + 5;
			AdditionalGraphPanel.Controls.Add(drag_panel);
			AddedControls.Add(drag_panel);

			graph = Add_Additional_Graph_Common(this.Size.Width - new_width, 48);
			((GraphContext)AllGraphs[graph]).GraphType = GraphContext.GraphTypes.GRAPHTYPE_TEXTURE;
			((GraphContext)AllGraphs[graph]).HasYAxis = false;
			graph.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(TextureGraphControl_MouseDownEvent);
			graph.DoubleClickEvent += new ZedGraphControl.ZedMouseEventHandler(KeyFrameGraph_DoubleClickEvent);
			graph.MouseMoveEvent += new ZedGraphControl.ZedMouseEventHandler(TextureGraphControl_MouseMoveEvent);
			graph.MouseUpEvent += new ZedGraphControl.ZedMouseEventHandler(TextureGraphControl_MouseUpEvent);
			graph.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyFrameGraph_KeyDownEvent);
			graph.Paint += new System.Windows.Forms.PaintEventHandler(KeyFrameGraph_Paint);
			graph.ZoomEvent += new ZedGraphControl.ZoomEventHandler(TextureGraphControl_ZoomEvent);
			
			AdditionalGraphPanel.Controls.Add(graph);
			AddedControls.Add(graph);
			
			drag_panel.Tag = new ControlTagClass(graph);
			graph.Tag = new ControlTagClass(drag_panel);
			return graph;
		}

		/// <summary>
		/// Each key's Tag is a texture path that is loaded and drawn as a thumbnail at the key's
		/// column. A key whose load returns null leaves the gray background.
		/// </summary>
		private void Texture_Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(sender);
			ZedGraphControl graph = (ZedGraphControl)(((ControlTagClass)(drag_panel.Tag)).LinkedControl);
			CurveItem curve = graph.GraphPane.CurveList[0];
			PointPairList pair_list = (PointPairList)(curve.Points);
			Graphics g = drag_panel.CreateGraphics();
			g.FillRectangle(System.Drawing.Brushes.LightGray, 0, 0, drag_panel.Width, drag_panel.Height);
			float total_width = drag_panel.Width;
			float min = (float)(graph.GraphPane.XAxis.Scale.Min);
			float range = (float)((float)(graph.GraphPane.XAxis.Scale.Max) - min);
			// The first curve's Tag must be the KeyFrameData that loads the bitmaps.
			KeyFrameData key_data = (KeyFrameData)(curve.Tag);
			for (int i = 0; i < pair_list.Count; i += 1)
			{
				int curr_x = (int)((pair_list[i].X - min) / range * total_width);
				Rectangle curr_rect = new Rectangle(curr_x - drag_panel.Height / 2 + 2, 1, drag_panel.Height - 4, drag_panel.Height - 4);
				Bitmap final_texture_bitmap = key_data.Load_Bitmap_From_Texture((string)(pair_list[i].Tag));
				if (final_texture_bitmap != null)
				{
					g.FillRectangle(System.Drawing.Brushes.Black, curr_rect);
					g.DrawImage(final_texture_bitmap, curr_rect);
				}
			}
			g.Dispose();
		}
		
		/// <summary>
		/// Every button except middle comes through here, so right clicks select too. A click on a
		/// key selects it and then, by modifier, drags (none or Shift), clones and drags (Alt or
		/// Shift+Alt), or deletes (Shift+Ctrl). Ctrl alone adds a key, even on top of an existing
		/// one. It asks for a .tga file and adds a key at the clicked time with Y 0 and the path as
		/// its Tag. A click on empty space starts a selection box. The graph must have at least one
		/// curve.
		/// </summary>
		private bool TextureGraphControl_MouseDownEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			if (e.Button != MouseButtons.Middle)
			{
				CurveItem curve = pane.CurveList[0];
				PointPairList pair_list = (PointPairList)(curve.Points);
				GraphContext context = (GraphContext)(AllGraphs[sender]);
				bool clicked_on_point = Process_Key_Selection(context, mouse_pt);
				if (clicked_on_point 
					&& (((Control.ModifierKeys == Keys.None) || (Control.ModifierKeys == Keys.Shift))
						&& (context.SelectedKeyFrameData != null)
						&& (context.SelectedKeyFrameData.Count > 0)))
				{
					Process_Key_Drag_Start(context, mouse_pt);
					return true;
				}
				else if (clicked_on_point 
					&& ((Control.ModifierKeys == Keys.Alt) || (Control.ModifierKeys == (Keys.Shift | Keys.Alt)))
					&& (context.SelectedKeyFrameData != null)
					&& (context.SelectedKeyFrameData.Count > 0))
				{
					Process_Clone_Selection(context);
					Process_Key_Drag_Start(context, mouse_pt);
					return true;
				}
				else if (clicked_on_point 
					&& (Control.ModifierKeys == (Keys.Shift | Keys.Control))
					&& (context.SelectedKeyFrameData != null))
				{
					Process_Key_Delete(sender, pane, context);
					return true;
				}
				else if (Control.ModifierKeys == Keys.Control)
				{
					if (!EnableEditing)
					{
						return false;
					}
					KeyFrameData key_data = (KeyFrameData)(curve.Tag);
					key_data.Set_Modified(true);
					// The click time is stored before the dialog opens, so it is the time of the
					// click itself.
					pane.ReverseTransform(mouse_pt, out StartX, out StartY);
					OpenFileDialog ofd = new OpenFileDialog();
					ofd.DefaultExt = "tga";
					ofd.Filter = "tga files(*.tga)|*.tga";
					ofd.InitialDirectory = LaunchDirectory + "..\\Art\\Textures\\Game";
					if (ofd.ShowDialog() != DialogResult.OK)
					{
						return true;
					}
					// A cancelled dialog still returns true, so ZedGraph ignores the click.
					PointPair pair = new PointPair();
					pair.X = StartX;
					pair.Y = 0.0f;
					pair.Tag = ofd.FileName;
					pair_list.Add(pair);
					// Sorted by time so the new key lands between its neighbours.
					pair_list.Sort(SortType.XValues);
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
			}
			return false;
		}
		
		private bool TextureGraphControl_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			PointF mouse_pt = new PointF(e.X, e.Y);
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			if ((object)sender == DragGraph)
			{
				return Process_Key_Drag(sender, pane, mouse_pt, false, context);
			}
			else 
			{
				if (DragSelect)
				{
					return Process_Selection_Box_Drag(sender, pane, mouse_pt);
				}
				else
				{
					Process_Key_Hover(sender, pane, mouse_pt);
				}
			}
			return false;
		}

		private bool TextureGraphControl_MouseUpEvent(ZedGraphControl sender, MouseEventArgs e)
		{
			GraphPane pane = sender.GraphPane;
			GraphContext context = (GraphContext)(AllGraphs[sender]);
			PointF mouse_pt = new PointF(e.X, e.Y);
			if ((object)sender == DragGraph)
			{
				Process_Key_Drag_End(sender, context);
			}
			else if (DragSelect)
			{
				Process_Key_Selection_End(context, mouse_pt);
			}
			Process_Draw_Extras(sender);
			return false;
		}
		
		public void TextureGraphControl_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState old_state, ZedGraph.ZoomState new_state)
		{
			System.Windows.Forms.Panel drag_panel = (System.Windows.Forms.Panel)(((ControlTagClass)(sender.Tag)).LinkedControl);
			Texture_Panel_Paint(drag_panel, null);
		}
		#endregion

		#region Key Editing
		/// <summary>
		/// Finds the nearest point on any curve of the context's graph. On a hit, CurrentTime jumps
		/// to that key's time. If the point is already among its curve's selected points the
		/// selection is kept, so a drag of several keys can start from any of them. Otherwise every
		/// graph's selection is cleared and only this point on this curve is selected. A miss
		/// deselects everything and clears any drag target. Returns whether a point was hit.
		/// </summary>
		private bool Process_Key_Selection(GraphContext context, PointF mouse_pt)
		{
			CurveItem curve = null;
			int index = 0;
			ArrayList pair_list;
			KeyFrameData key_data;
			bool point_matched = false;
			if (context.Graph.GraphPane.FindNearestPoint(mouse_pt, out curve, out index))
			{
				PointPair pair = ((PointPairList)(curve.Points))[index];
				CurrentTime = (float)(pair.X);
				bool curve_has_point_selected = false;
				// Only the first selected entry for this curve is checked. A null SelectedPoints
				// list counts as not selected.
				foreach (KeyFrameData curr_key_data in context.SelectedKeyFrameData)
				{
					if (curr_key_data.Curve == curve)
					{
						if (curr_key_data.SelectedPoints == null)
						{
							break;
						}
						for (int i = 0; i < curr_key_data.SelectedPoints.Count; i += 1)
						{
							if (curr_key_data.SelectedPoints[i] == (object)pair)
							{
								curve_has_point_selected = true;
								break;
							}
						}
						break;
					}
				}
				if (!curve_has_point_selected)
				{
					pair_list = new ArrayList();
					pair_list.Add(pair);
					Deselect_All_Curves_And_Keys();
					key_data = (KeyFrameData)(curve.Tag);
					key_data.SelectedPoints = pair_list;
					ArrayList data_list = new ArrayList();
					data_list.Add(key_data);
					Select_Curves(context, data_list);
				}
				point_matched = true;
			}
			else
			{
				Deselect_All_Curves_And_Keys();
				DragGraph = null;
			}
			// Graphs and the property pane are refreshed after a hit or a miss.
			Refresh_All_Graphs();
			Update_Properties_Pane(context);
			return point_matched;
		}

		/// <summary>
		/// Converts the box corners to graph units and orders them. Among the visible curves of the
		/// context's graph, it selects every key strictly inside the box; keys exactly on an edge
		/// are left out. Each curve with any key inside becomes selected with just those keys. All
		/// previous selections in every graph are cleared first.
		/// </summary>
		private void Process_Key_Selection_End(GraphContext context, PointF drag_select_end)
		{
			DragSelect = false;
			context.Graph.Refresh();
			double xmin, xmax, ymin, ymax;
			// The names are just storage here; the swaps below put the smaller values into xmin
			// and ymin.
			context.Graph.GraphPane.ReverseTransform(DragSelectStart, out xmax, out ymax);
			context.Graph.GraphPane.ReverseTransform(drag_select_end, out xmin, out ymin);
			if (xmax < xmin)
			{
				double temp = xmax;
				xmax = xmin;
				xmin = temp;
			}
			if (ymax < ymin)
			{
				double temp = ymax;
				ymax = ymin;
				ymin = temp;
			}
			Deselect_All_Curves_And_Keys();
			ArrayList curves_selected = new ArrayList();
			foreach (CurveItem curve in context.Graph.GraphPane.CurveList)
			{
				if (curve.IsVisible)
				{
					ArrayList points_in_bounds = new ArrayList();
					for (int i = 0; i < curve.Points.Count; i += 1)
					{
						PointPair pair = curve.Points[i];
						if ((pair.X > xmin)
							&& (pair.X < xmax)
							&& (pair.Y > ymin)
							&& (pair.Y < ymax))
						{
							points_in_bounds.Add(pair);
						}
					}
					if (points_in_bounds.Count > 0)
					{
						KeyFrameData curr_key_data = (KeyFrameData)(curve.Tag);
						curves_selected.Add(curr_key_data);
						curr_key_data.SelectedPoints = points_in_bounds;
					}
				}
			}
			Select_Curves(context, curves_selected);
			Refresh_All_Graphs();
			Update_Properties_Pane(context);
		}

		/// <summary>
		/// The tooltip text depends on the graph. The main graph shows time and value, color keys
		/// show R, G and B, and UV keys show u, v, DU and DV. Any other tag shows just the curve
		/// name.
		/// </summary>
		private bool Process_Key_Hover(ZedGraphControl graph, GraphPane pane, PointF mouse_pt)
		{
			CurveItem curve = null;
			int index = 0;
			bool tooltip_was_changed = false;
			if (pane.FindNearestPoint(mouse_pt, out curve, out index))
			{
				KeyFrameData key_data = (KeyFrameData)(curve.Tag);
				PointPair key_data_pair = curve[index];
				String text = key_data.Name;
				if ((object)graph == KeyFrameGraph)
				{
					text += ":\nTime = " + key_data_pair.X + "\nValue = " + key_data_pair.Y;
				}
				else if (key_data_pair.Tag is ZenvoTia.RGBAWrapperClass)
				{
					ZenvoTia.RGBAWrapperClass color = (ZenvoTia.RGBAWrapperClass)(key_data_pair.Tag);
					text += ":\nTime = " + key_data_pair.X + "\nR = " + color.r + ", G = " + color.g + ", B = " + color.b;
				}
				else if (key_data_pair.Tag is ZenvoTia.Vector4WrapperClass)
				{
					ZenvoTia.Vector4WrapperClass uvs = (ZenvoTia.Vector4WrapperClass)(key_data_pair.Tag);
					text += ":\nTime = " + key_data_pair.X + "\nu = " + uvs.X + ", v = " + uvs.Y + ", DU = " + uvs.Z + ", DV = " + uvs.W;
				}
				// Set only when the text changes, so SetToolTip is not called on every mouse move.
				if (text != MasterToolTip.GetToolTip(graph))
				{
					MasterToolTip.SetToolTip(graph, text);
					tooltip_was_changed = true;
				}
			}
			else
			{
				// Away from any key, the graph's tooltip is emptied.
				MasterToolTip.SetToolTip(graph, "");
			}
			return tooltip_was_changed;
		}

		/// <summary>
		/// Copies every selected point of every selected curve in the context. The copies go in at
		/// the front of the point list, the list is re-sorted, and the copies become the selection,
		/// so the following drag moves them and leaves the originals in place. Returns false with
		/// no change when editing is disabled.
		/// </summary>
		private bool Process_Clone_Selection(GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
			{
				key_data.Set_Modified(true);
				// Cleared so Process_Key_Drag_Start takes a fresh snapshot from the clones.
				key_data.DragStartPairs = null;
				if (key_data.SelectedPoints != null)
				{
					ArrayList clone_points = new ArrayList();
					for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
					{
						ZedGraph.PointPair clone = ((ZedGraph.PointPair)(key_data.SelectedPoints[i])).Clone();
						clone_points.Add(clone);
						key_data.GraphPointList.Insert(0, clone);
					}
					key_data.SelectedPoints = clone_points;
					key_data.Sort_Points();
					key_data.Update_Parameter();
				}
			}
			return true;
		}
		
		/// <summary>
		/// Saves a copy of each selected point into DragStartPairs, in the same order as
		/// SelectedPoints; Process_Key_Drag reads the two lists side by side by index. It also
		/// records the press in pixels and in graph units and makes this graph the drag target.
		/// </summary>
		private bool Process_Key_Drag_Start(GraphContext context, PointF mouse_pt)
		{
			if (!EnableEditing)
			{
				return false;
			}
			StartMousePt = mouse_pt;
			foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
			{
				key_data.Set_Modified(true);
				key_data.DragStartPairs = null;
				if (key_data.SelectedPoints != null)
				{
					key_data.DragStartPairs = new ArrayList();
					for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
					{
						PointPair curr_pair = (PointPair)(key_data.SelectedPoints[i]);
						key_data.DragStartPairs.Add(curr_pair.Clone());
					}
				}
			}
			DragGraph = context.Graph;
			context.Graph.GraphPane.ReverseTransform(mouse_pt, out StartX, out StartY);
			Process_Draw_Extras(context.Graph);
			return true;
		}
		
		/// <summary>
		/// Adds one key at the clicked position to every selected curve in the context. With
		/// nothing selected, the visible curves under the tree's selected nodes are used and become
		/// the context's selection list. X snaps to a multiple of SnapAmountX when Snap X is
		/// checked. Bool and int curves round Y to an integer, and other curves snap Y when Snap Y
		/// is checked. The new keys are not selected.
		/// </summary>
		private bool Process_Key_Add(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			if (context.SelectedKeyFrameData.Count == 0)
			{
				ArrayList key_data_list = new ArrayList();
				foreach (TreeNode parent_node in CurveTreeView.SelectedNodes)
				{
					GraphPane graph_pane = KeyFrameGraph.GraphPane;
					key_data_list.AddRange(Recursive_Find_Key_Data(parent_node));
				}
				context.SelectedKeyFrameData = key_data_list;
			}
			for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
			{
				KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
				key_data.Set_Modified(true);
				pane.ReverseTransform(mouse_pt, out StartX, out StartY);
				// With SnapAmountX 0.25, a click at 1.1 gives 4.4, which is rounded to an integer
				// and multiplied by 0.25 again.
				if (SnapXCheck.Checked)
				{
					double temp = StartX / (float)SnapAmountX;
					temp = (double)(Module1.Round_To_Nearest_Int((float)temp));
					StartX = SnapAmountX * temp;
				}
				if ((key_data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL)
					|| (key_data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT))
				{
					StartY = Module1.Round_To_Nearest_Int((float)(StartY));
				}
				else
				{
					if (SnapYCheck.Checked)
					{
						double temp = StartY / (float)SnapAmountY;
						temp = (double)(Module1.Round_To_Nearest_Int((float)temp));
						StartY = SnapAmountY * temp;
					}
				}
				key_data.GraphPointList.Add(StartX, StartY);
				key_data.DragStartPairs = null;
				// Selected points are cleared, so a later drag does not move keys that were
				// selected before the add.
				key_data.SelectedPoints = null;
				key_data.Sort_Points();
				key_data.Update_Parameter();
			}
			graph.Refresh();
			return true;
		}
		
		/// <summary>
		/// Removes the selected points of each selected curve in the context, but only while the
		/// curve's point count is above MinKeyFrames. Three selected keys on a three-key curve with
		/// MinKeyFrames 1 lose the first two in selection order and keep the last. Repaints and
		/// notifies only when something was removed, and returns whether it was.
		/// </summary>
		private bool Process_Key_Delete(ZedGraphControl graph, GraphPane pane, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			bool did_anything = false;
			foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
			{
				if (key_data.SelectedPoints != null)
				{
					bool did_things = false;
					key_data.Set_Modified(true);
					// Removal walks a copy of the selection list.
					ArrayList key_arraylist = new ArrayList();
					for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
					{
						key_arraylist.Add(key_data.SelectedPoints[i]);
					}
					foreach (PointPair pair in key_arraylist)
					{
						if (key_data.GraphPoints.Count > MinKeyFrames)
						{
							PointPairList pair_list = key_data.GraphPointList;
							pair_list.Remove(pair);
							did_things = true;
							did_anything = true;
						}
					}
					if (did_things)
					{
						key_data.DragStartPairs = null;
						key_data.SelectedPoints = null;
						key_data.Sort_Points();
						key_data.Update_Parameter();
					}
				}
			}
			if (did_anything)
			{
				graph.Refresh();
				ControlTagClass tag = (ControlTagClass)(graph.Tag);
				if (tag != null)
				{
					tag.LinkedControl.Refresh();
				}
				if (ParametersModified != null)
				{
					ParametersModified(this, null);
				}
			}
			return did_anything;
		}
		
		/// <summary>
		/// Opens a NumericalPickerDialog seeded with the Y of the last selected point of the last
		/// selected curve, and that curve's key type. The chosen value is written to every selected
		/// point of every selected curve in the context. Times stay the same, so the points are not
		/// re-sorted. Cancelling returns false.
		/// </summary>
		private bool Process_Key_Edit(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			KeyFrameData key_data;
			int i;
			
			PointPair pair = new PointPair(0.0, 0.0);
			key_data = null;
			if (context.SelectedKeyFrameData.Count > 0)
			{
				key_data = (KeyFrameData)(context.SelectedKeyFrameData[context.SelectedKeyFrameData.Count - 1]);
				if ((key_data.SelectedPoints != null) && (key_data.SelectedPoints.Count > 0))
				{
					pair = (PointPair)(key_data.SelectedPoints[key_data.SelectedPoints.Count - 1]);
				}
			}
			NumericalPickerDialog npd = new NumericalPickerDialog(pair.Y, key_data.KeyFrameType);
			if (npd.ShowDialog() != DialogResult.OK)
			{
				return false;
			}

			foreach (KeyFrameData curr_key_data in context.SelectedKeyFrameData)
			{
				if (curr_key_data.SelectedPoints != null)
				{
					curr_key_data.Set_Modified(true);
					for (i = 0; i < curr_key_data.SelectedPoints.Count; i += 1)
					{
						PointPair curr_pair = (PointPair)(curr_key_data.SelectedPoints[i]);
						curr_pair.Y = npd.Value;
					}
					curr_key_data.Update_Parameter();
				}
			}
			graph.Refresh();
			if (graph.Tag != null)
			{
				((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
			}
			if (ParametersModified != null)
			{
				ParametersModified(this, null);
			}
			return true;
		}

		/// <summary>
		/// Only the first selected curve is edited. Its last selected point's path seeds the file
		/// dialog, and the chosen path is written to all of that curve's selected points.
		/// Cancelling returns true with no path change.
		/// </summary>
		private bool Process_Texture_Key_Edit(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			if (context.SelectedKeyFrameData.Count == 0)
			{
				return false;
			}
			KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[0]);
			if (key_data.SelectedPoints == null)
			{
				return false;
			}
			if (key_data.SelectedPoints.Count > 0)
			{
				PointPair pair = (PointPair)(key_data.SelectedPoints[key_data.SelectedPoints.Count - 1]);
				key_data.Set_Modified(true);
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.DefaultExt = "tga";
				ofd.Filter = "tga files(*.tga)|*.tga";
				ofd.InitialDirectory = LaunchDirectory + "..\\Art\\Textures\\Game";
				ofd.FileName = (String)(pair.Tag);
				if (ofd.ShowDialog() != DialogResult.OK)
				{
					return true;
				}
				for (int j = 0; j < key_data.SelectedPoints.Count; j += 1)
				{
					((PointPair)(key_data.SelectedPoints[j])).Tag = ofd.FileName;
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
			return false;
		}

		/// <summary>
		/// Only the first selected curve is edited. The picker starts from its last selected
		/// point's color, with alpha 1 when ColorUsesAlpha is false, and each selected point gets
		/// its own new RGBAWrapperClass. Cancelling returns false.
		/// </summary>
		private bool Process_Color_Key_Edit(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			if (context.SelectedKeyFrameData.Count == 0)
			{
				return false;
			}
			KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[0]);
			if (key_data.SelectedPoints == null)
			{
				return false;
			}
			if (key_data.SelectedPoints.Count > 0)
			{
				PointPair pair = (PointPair)(key_data.SelectedPoints[key_data.SelectedPoints.Count - 1]);
				key_data.Set_Modified(true);
				ZenvoTia.RGBAWrapperClass points_color = (ZenvoTia.RGBAWrapperClass)(pair.Tag);
				RGBAColorPicker rgba_cp = new RGBAColorPicker(ColorSwatches);
				rgba_cp.AlphaEnabled = ColorUsesAlpha;
				rgba_cp.R = points_color.r;
				rgba_cp.G = points_color.g;
				rgba_cp.B = points_color.b;
				if (ColorUsesAlpha)
				{
					rgba_cp.A = points_color.a;
				}
				else
				{
					rgba_cp.A = 1.0f;
				}
				if (rgba_cp.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
				{
					((PointPair)(key_data.SelectedPoints[i])).Tag = new ZenvoTia.RGBAWrapperClass(rgba_cp.R, rgba_cp.G, rgba_cp.B, rgba_cp.A);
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
			return false;
		}
		
		/// <summary>
		/// Moves every selected key to its drag-start position plus the mouse's offset from StartX
		/// and StartY. The result depends only on the total movement, so snapping does not build up
		/// error from move to move. With drag_y false, as on sub graphs, keys move in time only.
		/// Holding Shift locks to the axis with the larger pixel movement. Points are not re-sorted
		/// here; Process_Key_Drag_End does that.
		/// </summary>
		private bool Process_Key_Drag(ZedGraphControl graph, GraphPane pane, PointF mouse_pt, bool drag_y, GraphContext context)
		{
			if (!EnableEditing)
			{
				return false;
			}
			DragSelect = false;
			double x, y;
			pane.ReverseTransform(mouse_pt, out x, out y);
			double x_offset = x - StartX;
			double y_offset;
			if (drag_y)
			{
				y_offset = y - StartY;
				// Moving 40 pixels across and 10 down keeps only the time offset; 10 across and 40
				// down keeps only the value offset.
				if (Control.ModifierKeys == Keys.Shift)
				{
					float diffy = mouse_pt.Y - StartMousePt.Y;
					float diffx = mouse_pt.X - StartMousePt.X;
					PointF diff = new PointF(diffx, diffy);
					double temp_diff = Math.Abs(diff.X);
					if (temp_diff >= Math.Abs(diff.Y))
					{
						y_offset = 0;
					}
					else
					{
						x_offset = 0;
					}
				}
			}
			else
			{
				y_offset = 0.0;
			}
			bool things_changed = false;
			for (int data_index = 0; data_index < context.SelectedKeyFrameData.Count; data_index += 1)
			{
				KeyFrameData data = (KeyFrameData)(context.SelectedKeyFrameData[data_index]);
				if (data.SelectedPoints != null)
				{
					for (int i = 0; i < data.SelectedPoints.Count; i += 1)
					{
						// DragStartPairs[i] must match SelectedPoints[i], which
						// Process_Key_Drag_Start ensures.
						PointPair start_pair = (PointPair)(data.DragStartPairs[i]);
						PointPair pair = new PointPair(start_pair.X + x_offset, start_pair.Y + y_offset);
						pair.Tag = start_pair.Tag;
						// With SnapAmountX 0.5, a start time of 1.0 and an offset of 0.3 give 1.3
						// / 0.5 = 2.6, which is rounded to an integer and multiplied by 0.5 again.
						if (SnapXCheck.Checked)
						{
							double temp = pair.X / (float)SnapAmountX;
							temp = (double)(Module1.Round_To_Nearest_Int((float)temp));
							pair.X = SnapAmountX * temp;
						}
						if ((data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL)
							|| (data.KeyFrameType == KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT))
						{
							pair.Y = Module1.Round_To_Nearest_Int((float)(pair.Y));
						}
						else
						{
							if (SnapYCheck.Checked)
							{
								double temp = pair.Y / (float)SnapAmountY;
								temp = (double)(Module1.Round_To_Nearest_Int((float)temp));
								pair.Y = SnapAmountY * temp;
							}
						}
						// The selected PointPair is updated in place, so the curve's own list sees
						// the change.
						PointPair orig_pair = (PointPair)(data.SelectedPoints[i]);
						if ((pair.Y != orig_pair.Y) || (pair.X != orig_pair.X))
						{
							things_changed = true;
							orig_pair.X = pair.X;
							orig_pair.Y = pair.Y;
						}
						// note that this next one uses the start_pair instead of the orig_pair, so we use
						// the Graph coordinates instead of the Control coordinates...
						if ((pair.Y != start_pair.Y) || (pair.X != start_pair.X))
						{
							KeysModified = true;
						}
					}
				}
			}
			// The pane and graph are redrawn only when a key position changed after snapping, so
			// moves within one snap step cause no redraw.
			if (things_changed)
			{
				Update_Properties_Pane((GraphContext)(AllGraphs[graph]));
				graph.Refresh();
				Process_Draw_Extras(graph);
			}
			return true;
		}
		
		/// <summary>
		/// Refreshes the graph to wipe the previous rectangle, then draws a dotted gray box between
		/// DragSelectStart and the mouse straight onto the control. The box is normalized so any
		/// drag direction works.
		/// </summary>
		private bool Process_Selection_Box_Drag(ZedGraphControl graph, GraphPane pane, PointF mouse_pt)
		{
			Rectangle selection_rect = new System.Drawing.Rectangle(0, 0, 0, 0);
			graph.Refresh();
			Graphics graphics = graph.CreateGraphics();

			if (DragSelectStart.X < mouse_pt.X)
			{
				selection_rect.X = (int)(DragSelectStart.X);
			}
			else
			{
				selection_rect.X = (int)(mouse_pt.X);
			}
			if (DragSelectStart.Y < mouse_pt.Y)
			{
				selection_rect.Y = (int)(DragSelectStart.Y);
			}
			else
			{
				selection_rect.Y = (int)(mouse_pt.Y);
			}
			selection_rect.Width = (int)(Math.Abs(mouse_pt.X - DragSelectStart.X));
			selection_rect.Height = (int)(Math.Abs(mouse_pt.Y - DragSelectStart.Y));
			Pen blue_pen = new Pen(Color.Gray);
			blue_pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			graphics.DrawRectangle(blue_pen, selection_rect);
			Process_Draw_Extras(graph);
			return true;
		}

		/// <summary>
		/// Clears the drag and box state. If any key left its start position, each selected curve
		/// is sorted by time and rebuilt, the graph and its linked swatch are repainted, and
		/// ParametersModified is raised once.
		/// </summary>
		private void Process_Key_Drag_End(ZedGraphControl graph, GraphContext context)
		{
			if (!EnableEditing)
			{
				return;
			}
			DragGraph = null;
			DragSelect = false;
			if (KeysModified)
			{
				ControlTagClass tag = (ControlTagClass)(graph.Tag);
				if (tag != null)
				{
					tag.LinkedControl.Refresh();
				}
				for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
				{
					KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
					key_data.Sort_Points();
					key_data.Update_Parameter();
				}

				graph.Refresh();

				if (ParametersModified != null)
				{
					ParametersModified(this, null);
				}
				KeysModified = false;
			}
		}
		#endregion

		#region Misc stuff
		/// <summary>
		/// Draws the overlays on top of a graph: red circles around selected keys, the current-time
		/// indicator, and red ticks for key times. They are drawn with CreateGraphics after the
		/// graph's own painting, so the Paint handler and the mouse handlers call this again after
		/// refreshes.
		/// </summary>
		public void Process_Draw_Extras(ZedGraphControl graph)
		{
			GraphContext context = (GraphContext)(AllGraphs[graph]);
			Process_Draw_Hilites(graph.CreateGraphics(), graph.GraphPane, context);
			Process_Draw_Time_Indicator(graph, CurrentTime);
			Process_Draw_Keyframe_Markers(graph);
		}
		
		/// <summary>
		/// Draws a 12-pixel red circle with a 3-pixel pen around each selected point of each
		/// visible selected curve. Circles lying horizontally outside the chart area are skipped.
		/// </summary>
		private void Process_Draw_Hilites(System.Drawing.Graphics graphics_context, GraphPane pane, GraphContext context)
		{
			if (context.SelectedKeyFrameData != null)
			{
				RectangleF chart_rect = pane.CalcChartRect(graphics_context);
				Pen selection_pen = new Pen(System.Drawing.Color.Red);
				selection_pen.Width = 3.0f;
				foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
				{
					if (key_data.Curve.IsVisible)
					{
						if (key_data.SelectedPoints != null)
						{
							for (int i = 0; i < key_data.SelectedPoints.Count; i += 1)
							{
								ZedGraph.PointPairBase pair = (ZedGraph.PointPairBase)(key_data.SelectedPoints[i]);
								PointF pos = pane.GeneralTransform(pair.X, pair.Y, CoordType.AxisXYScale);
								RectangleF rect = new RectangleF(pos.X - 6.0f, pos.Y - 6.0f, 12.0f, 12.0f);
								if ((rect.Right >= chart_rect.Left)
									&& (rect.Left < chart_rect.Right))
								{
									graphics_context.DrawEllipse(selection_pen, rect);
								}
							}
						}
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Gathers curves from every graph, so each graph shows ticks for the key times of all
		/// graphs, not only its own. Each tick is 16 pixels long, drawn from the point at
		/// chart-fraction Y 1 toward smaller Y, and only when its X lies inside the chart area.
		/// </summary>
		private void Process_Draw_Keyframe_Markers(ZedGraphControl graph)
		{
			ArrayList cached_list = new ArrayList();
			foreach (ZedGraphControl iterator_graph in AllGraphs.Keys)
			{
				GraphContext temp = (GraphContext)(AllGraphs[graph]);
				cached_list.AddRange(iterator_graph.GraphPane.CurveList);
			}
			Graphics graphics_context = graph.CreateGraphics();
			GraphPane pane = graph.GraphPane;
			RectangleF chart_rect = pane.CalcChartRect(graphics_context);
			Pen temp_pen = new Pen(Color.Red);
			temp_pen.Width = 1.0f;
			foreach (CurveItem curve in cached_list)
			{
				for (int i = 0; i < curve.Points.Count; i++)
				{
					ZedGraph.PointPairBase pair = curve.Points[i];
					PointF top_pos = pane.GeneralTransform(pair.X, 1, CoordType.XScaleYChartFraction);
					PointF bot_pos = top_pos;
					bot_pos.Y -= 16.0f;
					if ((top_pos.X >= chart_rect.Left)
						&& (top_pos.X < chart_rect.Right))
					{
						graphics_context.DrawLine(temp_pen, top_pos, bot_pos);
					}
				}
			}
		}
		
		/// <summary>
		/// Cuts a rectangle out of master_texture. u and v give the start corner and du and dv the
		/// size, all as fractions scaled by the texture's pixel size and truncated. A negative size
		/// reads pixels backward from the start, mirroring that axis. On a 256-pixel-wide texture,
		/// u 0.5 and du -0.25 give a 64-pixel-wide bitmap filled from source columns 128 down to
		/// 65. fast_master_texture must wrap master_texture, since pixels are read through it while
		/// sizes come from master_texture.
		/// </summary>
		private Bitmap Create_Bitmap_From_UV(Bitmap master_texture, FastBitmap fast_master_texture, float u, float v, float du, float dv)
		{
			float master_width = master_texture.Width;
			float master_height = master_texture.Height;
			int start_u = (int)(master_width * u);
			int start_v = (int)(master_height * v);
			int delta_u = (int)(master_width * du);
			int delta_v = (int)(master_height * dv);
			int width = Math.Abs(delta_u);
			int height = Math.Abs(delta_v);
			Bitmap bitmap = new Bitmap(width, height);
			FastBitmap fast_bitmap = new FastBitmap(bitmap);
			int i, j;
			Color new_color = new Color();
			// src_i and src_j step down by one per column and row, and are read only for mirrored
			// axes.
			int src_i = start_u;
			for (i = 0; i < width; i += 1)
			{
				int src_j = start_v;
				for (j = 0; j < height; j += 1)
				{
					// Both sizes positive read forward. A negative du alone mirrors X and a
					// negative dv alone mirrors Y. The last branch mirrors both.
					if ((delta_u > 0)
						&& (delta_v > 0))
					{
						new_color = fast_master_texture.GetPixel(i + start_u, j + start_v);
					}
					else if ((delta_u < 0)
						&& (delta_v > 0))
					{
						new_color = fast_master_texture.GetPixel(src_i, j + start_v);
					}
					else if ((delta_u > 0)
						&& (delta_v < 0))
					{
						new_color = fast_master_texture.GetPixel(i + start_u, src_j);
					}
					else
					{
						new_color = fast_master_texture.GetPixel(src_i, src_j);
					}
					fast_bitmap.SetPixel(i, j, new_color);
					src_j -= 1;
				}
				src_i -= 1;
			}
			// The wrapper is released before the bitmap is returned.
			fast_bitmap.Release();
			return bitmap;
		}

		/// <summary>
		/// Rebuilds the Key tab from the context's selection. Everything is first reset to gray,
		/// blank and disabled. Then the selected points are counted and changes of ParentName
		/// tallied. One point shows the curve's name in its color; several show "(Multiple)" in
		/// red. The time box and the value editor for the last curve's key type are filled from the
		/// last selected point. PreventRecursion is held throughout, so filling the controls does
		/// not write back into keys.
		/// </summary>
		private void Update_Properties_Pane(GraphContext context)
		{
			bool old_prevent_recursion = PreventRecursion;
			PreventRecursion = true;

			Color old_color = Color.LightGray;
			Color new_color = old_color;
			Color white_color = Color.White;
			Color white_new_color = white_color;
			ParentLabel.Text = "";
			ParentLabel.ForeColor = old_color;
			ValueGroup.Text = "";
			ValueGroup.ForeColor = old_color;
			KeyTimeUpDown.Enabled = false;
			KeyValueUpDown.Enabled = false;
			KeyValueUpDown.Visible = false;
			ColorButton.Enabled = false;
			ColorButton.Visible = false;
			UVButton.Enabled = false;
			UVButton.Visible = false;
			TextureButton.Enabled = false;
			TextureButton.Visible = false;

			TimeLabel.ForeColor = old_color;
			UVButton.BackgroundImage = null;
			TextureButton.BackgroundImage = null;
			KeyTimeUpDown.BackColor = white_color;
			KeyValueUpDown.BackColor = white_color;

			int num_selected = 0;
			int num_parents_selected = 0;
			PointPair last_selected_point = new PointPair(0,0);
			String parent_key_data_name = "";
			KeyFrameData last_key_data = null;
			foreach (KeyFrameData key_data in context.SelectedKeyFrameData)
			{
				CurveItem curve = key_data.Curve;
				last_key_data = key_data;
				// A parent is counted each time the name differs from the previous one, so parents
				// A, B, A count as three. Below, only one versus more than one matters.
				if (key_data.ParentName != parent_key_data_name)
				{
					parent_key_data_name = key_data.ParentName;
					num_parents_selected += 1;
				}
				if ((key_data.SelectedPoints != null) && (key_data.SelectedPoints.Count > 0))
				{
					num_selected += key_data.SelectedPoints.Count;
					last_selected_point = (PointPair)(key_data.SelectedPoints[key_data.SelectedPoints.Count - 1]);
				}
			}
			if ((last_key_data != null) && (num_selected != 0))
			{
				if (num_selected == 1)
				{
					old_color = Color.Black;
					ValueGroup.Text = last_key_data.Name;
					Color foreColor = last_key_data.GraphColor;
					ValueGroup.ForeColor = foreColor;
				}
				else if (num_selected > 1)
				{
					ValueGroup.Text = "(Multiple)";
					Color red_color = Color.Red;
					old_color = red_color;
					white_color = Color.Red;
					ValueGroup.ForeColor = red_color;
				}

				if (num_parents_selected == 1)
				{
					ParentLabel.Text = parent_key_data_name;
				}
				else if (num_parents_selected > 1)
				{
					ParentLabel.Text = "(Multiple)";
				}

				TimeLabel.ForeColor = old_color;
				KeyTimeUpDown.BackColor = white_color;
				ParentLabel.ForeColor = old_color;
				KeyValueUpDown.BackColor = white_color;
				if (num_selected > 0)
				{
					KeyTimeUpDown.Enabled = EnableEditing;
					decimal dec = System.Convert.ToDecimal(last_selected_point.X);
					KeyTimeUpDown.Value = dec;

					ValueGroup.Enabled = true;
					switch (last_key_data.KeyFrameType)
					{
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL:
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT:
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_FLOAT:
						{
							KeyValueUpDown.Enabled = EnableEditing;
							KeyValueUpDown.Visible = true;
							Point tmp_pt = KeyValueUpDown.Location;
							tmp_pt.Y = 0;
							dec = System.Convert.ToDecimal(last_selected_point.Y);
							KeyValueUpDown.Value = dec;
							break;
						}
						// Color keys: the button shows the point's ARGB color and keeps the
						// wrapper in its Tag to seed ColorButton_Click.
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_COLOR:
						{
							ColorButton.Enabled = EnableEditing;
							ColorButton.Visible = true;
							Point tmp_pt = ColorButton.Location;
							tmp_pt.Y = 0;
							ZenvoTia.RGBAWrapperClass final_color_wrapper = (ZenvoTia.RGBAWrapperClass)(last_selected_point.Tag);
							Color final_color = Color.FromArgb(final_color_wrapper.Get_Alpha_Byte(), final_color_wrapper.Get_Red_Byte(), final_color_wrapper.Get_Green_Byte(), final_color_wrapper.Get_Blue_Byte());
							ColorButton.BackColor = final_color;
							ColorButton.Tag = final_color_wrapper;
							break;
						}
						// UV keys: the button shows a crop of the curve's texture cut by the
						// point's UV rectangle.
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_UV:
						{
							UVButton.Enabled = EnableEditing;
							UVButton.Visible = true;
							Point tmp_pt = UVButton.Location;
							tmp_pt.Y = 0;
							ZenvoTia.Vector4WrapperClass uvs = (ZenvoTia.Vector4WrapperClass)(last_selected_point.Tag);
							Bitmap texture = last_key_data.Texture;
							FastBitmap fast_texture = new FastBitmap(texture);
							Bitmap final_uv_bitmap = Create_Bitmap_From_UV(texture, fast_texture, uvs.X, uvs.Y, uvs.Z, uvs.W);
							fast_texture.Release();
							UVButton.BackgroundImage = final_uv_bitmap;
							UVButton.Tag = uvs;
							break;
						}
						// Texture keys: the loaded bitmap is shown when it is not null, and the
						// path is kept in Tag for the file dialog.
						case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_TEXTURE:
						{
							TextureButton.Enabled = EnableEditing;
							TextureButton.Visible = true;
							Point tmp_pt = TextureButton.Location;
							tmp_pt.Y = 0;
							String tex_name = (String)(last_selected_point.Tag);
							Bitmap texture = last_key_data.Load_Bitmap_From_Texture(tex_name);
							if (texture != null)
							{
								TextureButton.BackgroundImage = texture;
							}
							TextureButton.Tag = tex_name;
							break;
						}
					}
				}
				// The flag goes back to the caller's value on both branches.
				PreventRecursion = old_prevent_recursion;
			}
			else
			{
				PreventRecursion = old_prevent_recursion;
			}
		}

		/// <summary>
		/// Paint handler shared by the main graph and every sub graph, so overlays come back after
		/// each repaint.
		/// </summary>
		private void KeyFrameGraph_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			ZedGraphControl graph = (ZedGraphControl)sender;
			if (graph != null)
			{
				Process_Draw_Extras(graph);
			}
		}
		
		/// <summary>
		/// Acts only when AlwaysFrameSelection is set and the change came from the user rather than
		/// from this class. The visible curves under all selected nodes replace every graph's
		/// selection. If none are found, the current selection stays.
		/// </summary>
		private void CurveTreeView_AfterMultiSelect(object sender, Soldalio.Tools.MultiSelectTreeViewEventArgs e)
		{
			if (!PreventRecursion)
			{
				PreventRecursion = true;
				if (AlwaysFrameSelection)
				{
					ArrayList temp_arraylist = new ArrayList();
					ArrayList node_list = new ArrayList();
					foreach (TreeNode curr_node in CurveTreeView.SelectedNodes)
					{
						temp_arraylist.AddRange(Recursive_Find_Key_Data(curr_node));
					}
					if (temp_arraylist.Count > 0)
					{
						Deselect_All_Curves_And_Keys();
						GraphContext context = (GraphContext)(AllGraphs[KeyFrameGraph]);
						Select_Curves(context, temp_arraylist);
						Update_Properties_Pane(context);
						Refresh();
						Process_Draw_Extras();
					}
				}
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// Applies visibility to a node and its whole subtree. Curve nodes set their KeyFrameData
		/// visibility and are deselected on the main graph whether shown or hidden. Node text turns
		/// black or gray and the checkbox follows. Those programmatic check changes reach
		/// CurveTreeView_AfterCheck with action Unknown and are ignored there.
		/// </summary>
		private void Set_Curve_Visible(TreeNode tree_node, bool visible)
		{
			if (tree_node != null)
			{
				TreeTagID node_id = (TreeTagID)(tree_node.Tag);
				TreeNodeTagClass tag = node_id.Tag;
				if ((tag != null) && (tag.NodeType == (int)TreeNodeTagClass.BaseNodeTypes.BASE_TREENODE_CURVE))
				{
					CurveTreeNodeTagClass curve_tag = (CurveTreeNodeTagClass)(tag);
					curve_tag.KeyData.IsVisible = visible;
					if (curve_tag.KeyData.Curve != null)
					{
						Deselect_Curves((GraphContext)(AllGraphs[KeyFrameGraph]), curve_tag.KeyData.Curve);
					}
				}
				Color fore_color = new Color();
				if (visible)
				{
					fore_color = Color.Black;
				}
				else
				{
					fore_color = Color.Gray;
				}
				tree_node.ForeColor = fore_color;
				tree_node.Checked = visible;
				for (int i = 0; i < tree_node.Nodes.Count; i += 1)
				{
					Set_Curve_Visible(tree_node.Nodes[i], visible);
				}
			}
		}
		
		/// <summary>
		/// Only check changes made by the user carry down to the subtree.
		/// </summary>
		private void CurveTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown)
			{
				TreeNode clicked_node = e.Node;
				Set_Curve_Visible(clicked_node, e.Node.Checked);
				KeyFrameGraph.Invalidate();
				Process_Draw_Extras(KeyFrameGraph);
			}
		}

		/// <summary>
		/// Hides every root node except the selected one, then shows the selected node with its
		/// subtree and selects it. If the selected node is a child, its root branch is hidden first
		/// and only the selected branch is shown again.
		/// </summary>
		private void HideAllOthersMenuItem_Click(object sender, System.EventArgs e)
		{
			TreeNode selected_node = CurveTreeView.SelectedNode;
			foreach (TreeNode node in CurveTreeView.Nodes)
			{
				if ((object)node != (object)selected_node)
				{
					Set_Curve_Visible(node, false);
				}
			}
			Set_Curve_Visible(selected_node, true);
			CurveTreeView.SelectedNode = selected_node;
			CurveTreeView.SelectedNodes.Add(selected_node);
			KeyFrameGraph.Invalidate();
			Process_Draw_Extras(KeyFrameGraph);
		}

		/// <summary>
		/// Writes through SnapAmountX, which also sets the time box increment.
		/// </summary>
		private void SnapXUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				decimal tmp = SnapXUpDown.Value;
				SnapAmountX = (float)(tmp);
			}
		}

		/// <summary>
		/// Writes through SnapAmountY, which also sets the value box increment.
		/// </summary>
		private void SnapYUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				decimal tmp = SnapYUpDown.Value;
				SnapAmountY = (float)(tmp);
			}
		}

		/// <summary>
		/// Settings must be non-null here. Checked limits wheel zoom on the main graph to Y.
		/// </summary>
		private void ZoomStyleCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				Settings.DisableXZoom = ZoomStyleCheck.Checked;
				KeyFrameGraph.IsEnableHZoom = (Settings.DisableXZoom == true)? false : true;
			}
		}

		private void SnapXCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				SnapX = SnapXCheck.Checked;
			}
		}

		private void SnapYCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				SnapY = SnapYCheck.Checked;
			}
		}

		/// <summary>
		/// Sets the time of every selected point to the box's value, so several selected keys on
		/// one curve end up at the same time. Only the first graph, in AllGraphs order, that has
		/// selected points is changed, because the loop stops there. Points are not re-sorted.
		/// </summary>
		private void TimeUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				bool did_things = false;
				foreach (ZedGraphControl graph in AllGraphs.Keys)
				{
					GraphContext context = (GraphContext)(AllGraphs[graph]);
					did_things = false;
					for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
					{
						KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
						if (key_data.SelectedPoints != null)
						{
							for (int j = 0; j < key_data.SelectedPoints.Count; j += 1)
							{
								ZedGraph.PointPair pair = (ZedGraph.PointPair)(key_data.SelectedPoints[j]);
								decimal dec = KeyTimeUpDown.Value;
								pair.X = System.Convert.ToDouble(dec);
								did_things = true;
							}
							if (did_things)
							{
								key_data.Update_Parameter();
								key_data.Set_Modified(true);
							}
						}
					}
					if (did_things)
					{
						graph.Refresh();
						if (graph.Tag != null)
						{
							((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
						}
						if (ParametersModified != null)
						{
							ParametersModified(this, null);
						}
						Process_Draw_Extras(graph);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes the box value to every selected point of the first graph that has selected
		/// points. Int curves first round the box value. Bool curves set it to 1 when the rounded
		/// value is non-zero, else 0. These corrections assign KeyValueUpDown.Value inside its own
		/// change handler.
		/// </summary>
		private void ValueUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			int y_max = 1;
			int y_min = 0;
			if (!(PreventRecursion))
			{
				bool did_things = false;
				foreach (ZedGraphControl graph in AllGraphs.Keys)
				{
					GraphContext context = (GraphContext)(AllGraphs[graph]);
					did_things = false;
					for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
					{
						KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
						decimal dec;
						switch (key_data.KeyFrameType)
						{
							case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_INT:
							{
								dec = System.Convert.ToDecimal(Module1.Round_To_Nearest_Int((float)(System.Convert.ToDouble(KeyValueUpDown.Value))));
								KeyValueUpDown.Value = dec;
								break;
							}
							case KeyFrameData.KeyFrameTypes.KEYFRAMETYPE_BOOL:
							{
								if (Module1.Round_To_Nearest_Int((float)(System.Convert.ToDouble(KeyValueUpDown.Value))) != 0)
								{
									dec = (decimal)(y_max);
									KeyValueUpDown.Value = dec;
								}
								else
								{
									dec = (decimal)(y_min);
									KeyValueUpDown.Value = dec;
								}
								break;
							}
						}
						if (key_data.SelectedPoints != null)
						{
							for (int j = 0; j < key_data.SelectedPoints.Count; j += 1)
							{
								ZedGraph.PointPair pair = (ZedGraph.PointPair)(key_data.SelectedPoints[j]);
								dec = KeyValueUpDown.Value;
								pair.Y = System.Convert.ToDouble(dec);
								did_things = true;
							}
							if (did_things)
							{
								key_data.Update_Parameter();
								key_data.Set_Modified(true);
							}
						}
					}
					if (did_things)
					{
						graph.Refresh();
						if (graph.Tag != null)
						{
							((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
						}
						if (ParametersModified != null)
						{
							ParametersModified(this, null);
						}
						Process_Draw_Extras(graph);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Subscribed to this control's own event in Init. Every edit that raises
		/// ParametersModified also refreshes the property pane for each graph with a selection.
		/// </summary>
		private void Parameters_Modified(object sender, System.EventArgs e)
		{
			foreach (ZedGraphControl graph in AllGraphs.Keys)
			{
				GraphContext context = (GraphContext)(AllGraphs[graph]);
				if (context.SelectedKeyFrameData.Count > 0)
				{
					Update_Properties_Pane(context);
				}
			}
		}

		/// <summary>
		/// Counts selected points across all graphs. If there are any, it opens a .tga dialog
		/// seeded with the path in TextureButton.Tag. The chosen path is written to the selected
		/// points of the first graph that has some, and the loop then stops.
		/// </summary>
		private void TextureButton_Click(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				int selected_point_count = 0;
				foreach (ZedGraphControl graph in AllGraphs.Keys)
				{
					GraphContext context = (GraphContext)(AllGraphs[graph]);
					for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
					{
						KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
						if (key_data.SelectedPoints != null)
						{
							selected_point_count += key_data.SelectedPoints.Count;
						}
					}
				}
				if (selected_point_count != 0)
				{
					OpenFileDialog ofd = new OpenFileDialog();
					ofd.DefaultExt = "tga";
					ofd.Filter = "tga files(*.tga)|*.tga";
					ofd.InitialDirectory = LaunchDirectory + "..\\Art\\Textures\\Game";
					if (TextureButton.Tag != null)
					{
						ofd.FileName = (String)(TextureButton.Tag);
					}
					if (ofd.ShowDialog() == DialogResult.OK)
					{
						foreach (ZedGraphControl graph in AllGraphs.Keys)
						{
							GraphContext context = (GraphContext)(AllGraphs[graph]);
							bool did_things = false;
							for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
							{
								KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
								if (key_data.SelectedPoints != null)
								{
									for (int j = 0; j < key_data.SelectedPoints.Count; j += 1)
									{
										((PointPair)(key_data.SelectedPoints[j])).Tag = ofd.FileName;
										did_things = true;
									}
									if (did_things)
									{
										key_data.Update_Parameter();
										key_data.Set_Modified(true);
									}
								}
							}
							if (did_things)
							{
								graph.Refresh();
								if (graph.Tag != null)
								{
									((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
								}
								if (ParametersModified != null)
								{
									ParametersModified(this, null);
								}
								Process_Draw_Extras(graph);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts selected points across all graphs. If there are any, it opens the picker seeded
		/// from ColorButton.Tag, or opaque white when the tag is empty, with alpha 1 when
		/// ColorUsesAlpha is false. The color is written to the selected points of the first graph
		/// that has some.
		/// </summary>
		private void ColorButton_Click(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				int selected_point_count = 0;
				foreach (ZedGraphControl graph in AllGraphs.Keys)
				{
					GraphContext context = (GraphContext)(AllGraphs[graph]);
					for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
					{
						KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
						if (key_data.SelectedPoints != null)
						{
							selected_point_count += key_data.SelectedPoints.Count;
						}
					}
				}
				if (selected_point_count != 0)
				{
					RGBAColorPicker rgba_cp = new RGBAColorPicker(ColorSwatches);
					rgba_cp.AlphaEnabled = ColorUsesAlpha;
					if (ColorButton.Tag == null)
					{
						ColorButton.Tag = new ZenvoTia.RGBAWrapperClass(1.0f, 1.0f, 1.0f, 1.0f);
					}
					ZenvoTia.RGBAWrapperClass color_wrapper = (ZenvoTia.RGBAWrapperClass)(ColorButton.Tag);
					rgba_cp.R = color_wrapper.r;
					rgba_cp.G = color_wrapper.g;
					rgba_cp.B = color_wrapper.b;
					if (ColorUsesAlpha)
					{
						rgba_cp.A = color_wrapper.a;
					}
					else
					{
						rgba_cp.A = 1.0f;
					}
					if (rgba_cp.ShowDialog(this) == DialogResult.OK)
					{
						foreach (ZedGraphControl graph in AllGraphs.Keys)
						{
							GraphContext context = (GraphContext)(AllGraphs[graph]);
							bool did_things = false;
							for (int i = 0; i < context.SelectedKeyFrameData.Count; i += 1)
							{
								KeyFrameData key_data = (KeyFrameData)(context.SelectedKeyFrameData[i]);
								if (key_data.SelectedPoints != null)
								{
									for (int j = 0; j < key_data.SelectedPoints.Count; j += 1)
									{
										((PointPair)(key_data.SelectedPoints[j])).Tag = new ZenvoTia.RGBAWrapperClass(rgba_cp.R, rgba_cp.G, rgba_cp.B, rgba_cp.A);
										did_things = true;
									}
									if (did_things)
									{
										key_data.Update_Parameter();
										key_data.Set_Modified(true);
									}
								}
							}
							if (did_things)
							{
								graph.Refresh();
								if (graph.Tag != null)
								{
									((ControlTagClass)(graph.Tag)).LinkedControl.Refresh();
								}
								if (ParametersModified != null)
								{
									ParametersModified(this, null);
								}
								Process_Draw_Extras(graph);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps the 0..100 bar position to a Y window of unchanged height inside the union of the
		/// current view and the key extents, with 0 at the top. With extents -10..30 and a view 10
		/// high there are 30 units of travel. Bar value 66 gives (1 - 0.66) * 30 - 10 = 0.2, so Y
		/// becomes 0.2..10.2.
		/// </summary>
		private void ScrollYBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (!(PreventRecursion))
			{
				PreventRecursion = true;
				double total_xmin = 0.0, total_xmax = 0.0, total_ymin = 0.0, total_ymax = 0.0;
				Get_Key_Extents(KeyFrameGraph, ref total_xmin, ref total_xmax, ref total_ymin, ref total_ymax);
				double curr_ymin = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Min);
				double curr_ymax = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Max);
				double curr_yrange = curr_ymax - curr_ymin;
				double full_ymin = Math.Min(curr_ymin, total_ymin);
				double full_yrange = Math.Max(curr_ymax, total_ymax) - full_ymin - curr_yrange;
				double full_yval = (1.0 - (double)(ScrollYBar.Value) / 100.0) * full_yrange + full_ymin;
				Set_Y_Axis_Range(KeyFrameGraph, (float)full_yval, (float)(full_yval + curr_yrange));
				KeyFrameGraph.AxisChange();
				KeyFrameGraph.Invalidate();
				Update_Scroll_Ranges();
				Refresh();
				Process_Draw_Extras();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// The same mapping for time, with 0 at the left, and the window goes to every graph.
		/// Extents 0..10 with a view 2 wide leave 8 units of travel, so bar value 25 puts the view
		/// at 2..4.
		/// </summary>
		private void ScrollXBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if (!(PreventRecursion))
			{
				PreventRecursion = true;
				double total_xmin = 0.0, total_xmax = 0.0, total_ymin = 0.0, total_ymax = 0.0;
				Get_Key_Extents(KeyFrameGraph, ref total_xmin, ref total_xmax, ref total_ymin, ref total_ymax);
				double curr_xmin = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Min);
				double curr_xmax = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Max);
				double curr_xrange = curr_xmax - curr_xmin;
				double full_xmin = Math.Min(curr_xmin, total_xmin);
				double full_xrange = Math.Max(curr_xmax, total_xmax) - full_xmin - curr_xrange;
				double full_xval = (double)(ScrollXBar.Value) / 100.0 * full_xrange + full_xmin;
				Set_X_Axis_Range_On_All((float)full_xval, (float)(full_xval + curr_xrange));
				Update_Scroll_Ranges();
				Refresh();
				Process_Draw_Extras();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// Sets each bar from the main graph's view. A bar is disabled when the view already covers
		/// the union of the view and the key extents. Otherwise Maximum is LargeChange + 99, so
		/// dragging covers 0..100, and Value is the view's offset as a percent of the travel. View
		/// 2..4 within 0..10 gives 2 / 8 * 100 = 25. Y is inverted so the top of the bar means the
		/// highest values.
		/// </summary>
		private void Update_Scroll_Ranges()
		{
			bool old_prevent_recursion = PreventRecursion;
			PreventRecursion = true;
			double total_xmin = 0.0, total_xmax = 0.0, total_ymin = 0.0, total_ymax = 0.0;
			Get_Key_Extents(KeyFrameGraph, ref total_xmin, ref total_xmax, ref total_ymin, ref total_ymax);
			double curr_xmin = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Min);
			double curr_xmax = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Max);
			double curr_ymin = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Min);
			double curr_ymax = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Max);
			double curr_xrange = curr_xmax - curr_xmin;
			double curr_yrange = curr_ymax - curr_ymin;
			double full_xmin = Math.Min(curr_xmin, total_xmin);
			double full_ymin = Math.Min(curr_ymin, total_ymin);
			double full_xrange = Math.Max(curr_xmax, total_xmax) - full_xmin;
			double full_yrange = Math.Max(curr_ymax, total_ymax) - full_ymin;
			if (curr_xrange >= full_xrange)
			{
				ScrollXBar.Enabled = false;
			}
			else
			{
				ScrollXBar.Enabled = true;
				ScrollXBar.Maximum = ScrollXBar.LargeChange + 99;
				ScrollXBar.Value = (int)((curr_xmin - full_xmin) / (full_xrange - curr_xrange) * 100.0);
			}
			if (curr_yrange >= full_yrange)
			{
				ScrollYBar.Enabled = false;
			}
			else
			{
				ScrollYBar.Enabled = true;
				ScrollYBar.Maximum = ScrollYBar.LargeChange + 99;
				ScrollYBar.Value = (int)((1.0 - (curr_ymin - full_ymin) / (full_yrange - curr_yrange)) * 100.0);
			}
			
			ScrollXBar.Invalidate();
			ScrollYBar.Invalidate();
			PreventRecursion = old_prevent_recursion;
		}

		/// <summary>
		/// Finds for each bar the largest ZoomValues entry below the view's span. ZoomXBar is
		/// reversed, so its value is 10 minus that index: span 1.2 matches 1.0 at index 2 and sets
		/// the bar to 8. ZoomYBar uses the index itself. When the span is not above 0.01, the bar
		/// keeps its value.
		/// </summary>
		private void Update_Zoom_Ranges()
		{
			bool old_prevent_recursion = PreventRecursion;
			PreventRecursion = true;
			double xmin = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Min);
			double xmax = (double)(KeyFrameGraph.GraphPane.XAxis.Scale.Max);
			double ymin = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Min);
			double xrange = xmax - xmin;
			float[] values = ZoomValues;
			int x_range_count = values.Length;
			for (int i = x_range_count - 1; i >= 0; i -= 1)
			{
				if (xrange > values[i])
				{
					ZoomXBar.Value = x_range_count - i - 1;
					break;
				}
			}
			float[] y_values = ZoomValues;
			double yrange = (double)(KeyFrameGraph.GraphPane.YAxis.Scale.Max) - ymin;
			for (int i = y_values.Length - 1; i >= 0; i -= 1)
			{
				if (yrange > y_values[i])
				{
					ZoomYBar.Value = i;
					break;
				}
			}
			PreventRecursion = old_prevent_recursion;
		}

		/// <summary>
		/// After ZedGraph zooms or pans the main graph, the visible X range becomes
		/// MinTime..MaxTime and is copied to every graph. With ClampXZero on and the left edge
		/// below 0, the window shifts to start at minus 10% of its width, so -2..8 becomes -1..9.
		/// ClampXZeroCheck calls this with null arguments, which works because only KeyFrameGraph
		/// is read.
		/// </summary>
		public void KeyFrameGraph_ZoomEvent(ZedGraphControl sender, ZedGraph.ZoomState old_state, ZedGraph.ZoomState new_state)
		{
			if (!PreventRecursion)
			{
				PreventRecursion = true;
				double xmin = (KeyFrameGraph.GraphPane.XAxis.Scale.Min);
				double xmax = (KeyFrameGraph.GraphPane.XAxis.Scale.Max);
				if (Settings.ClampXZero && (xmin < 0.0))
				{
					double range = xmax - xmin;
					double margin_size = range * 0.1f;
					xmin = (0.0f - margin_size);
					xmax = range + xmin;
				}
				MinTime = (float)(xmin);
				MaxTime = (float)(xmax);
				Set_X_Axis_Range_On_All(MinTime, MaxTime);
				Update_Scroll_Ranges();
				Update_Zoom_Ranges();
				Refresh();
				Process_Draw_Extras();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// The bar value picks from the end of ZoomValues. Value 8 gives entry 2, which is 1.0, so
		/// every graph shows -0.1..1.0, and MinTime and MaxTime become 0 and 1.
		/// </summary>
		private void ZoomXBar_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				PreventRecursion = true;
				float new_xval;
				float[] values = ZoomValues;
				double temp = values[values.Length - 1 - ZoomXBar.Value];
				new_xval = (float)temp;
				Set_X_Axis_Range_On_All((float)(-(temp * 0.1f)), new_xval);
				Update_Scroll_Ranges();
				MinTime = 0.0f;
				MaxTime = new_xval;
				Refresh();
				Process_Draw_Extras();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// The bar value indexes ZoomValues directly and sets the main graph's Y to 0..entry. Value
		/// 4 gives 0..10.
		/// </summary>
		private void ZoomYBar_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				PreventRecursion = true;
				int curr_value = ZoomYBar.Value;
				float new_yval = ZoomValues[curr_value];
				Set_Y_Axis_Range(KeyFrameGraph, 0.0f, new_yval);
				KeyFrameGraph.AxisChange();
				KeyFrameGraph.Invalidate();
				Update_Scroll_Ranges();
				Refresh();
				Process_Draw_Extras();
				PreventRecursion = false;
			}
		}

		/// <summary>
		/// Turning clamping on reapplies it to the current view at once.
		/// </summary>
		private void ClampXZeroCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				Settings.ClampXZero = ClampXZeroCheck.Checked;
				if (Settings.ClampXZero)
				{
					KeyFrameGraph_ZoomEvent(null, null, null);
				}
			}
		}

		/// <summary>
		/// A typed minimum time also reframes X on every graph around the new range.
		/// </summary>
		private void MinTimeUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				decimal dec = MinTimeUpDown.Value;
				MinTime = (float)(System.Convert.ToDouble(dec));
				Frame_X_Range();
			}
		}

		/// <summary>
		/// A typed maximum time also reframes X on every graph around the new range.
		/// </summary>
		private void MaxTimeUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				decimal dec = MaxTimeUpDown.Value;
				MaxTime = (float)(System.Convert.ToDouble(dec));
				Frame_X_Range();
			}
		}

		/// <summary>
		/// Typing a time moves the time indicator and redraws the overlays.
		/// </summary>
		private void CurrentTimeUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				decimal dec = CurrentTimeUpDown.Value;
				// The decimal is turned into a float, so the time keeps float precision.
				CurrentTime = (float)dec;
				Process_Draw_Extras();
			}
		}

		/// <summary>
		/// The scroll bar can only give whole-number times.
		/// </summary>
		private void TimeScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			if (!(PreventRecursion))
			{
				CurrentTime = (float)TimeScrollBar.Value;
				Process_Draw_Extras();
			}
		}

		/// <summary>
		/// A right click on a node selects it and opens the curve menu at the cursor. A click on
		/// empty space, or on a node being renamed, does nothing.
		/// </summary>
		private void CurveTreeView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TreeNode right_clicked_node = CurveTreeView.GetNodeAt(e.X, e.Y);
				if ((right_clicked_node != null)
					&& !(right_clicked_node.IsEditing))
				{
					CurveTreeView.SelectedNode = right_clicked_node;
					Point pt = new Point(e.X, e.Y);
					CurveContextMenuStrip.Show(CurveTreeView, pt);
				}
			}
		}

		/// <summary>
		/// Fits the view to the visible curves under the selected tree nodes. MinTime and MaxTime
		/// take their time extents, the main graph's Y fits their values, and every graph's X gets
		/// that range padded by 10% on each side. With no such curves nothing changes.
		/// </summary>
		private void FrameMenuItem_Click(object sender, EventArgs e)
		{
			ArrayList curves_to_check = new ArrayList();
			ArrayList curve_list = new ArrayList();
			foreach (TreeNode curr_node in CurveTreeView.SelectedNodes)
			{
				curves_to_check.AddRange(Recursive_Find_Key_Data(curr_node));
			}
			if (curves_to_check.Count > 0)
			{
				for (int i = 0; i < curves_to_check.Count; i += 1)
				{
					KeyFrameData key_data = (KeyFrameData)(curves_to_check[i]);
					curve_list.Add(key_data.Curve);
				}

				double xmin = 0.0, xmax = 0.0, ymin = 0.0, ymax = 0.0;
				Get_Key_Extents(KeyFrameGraph, curve_list, ref xmin, ref xmax, ref ymin, ref ymax);
				MinTime = (float)(xmin);
				MaxTime = (float)(xmax);
				float x_buffer = Math.Abs((float)(xmax - xmin)) * 0.1f;
				float y_buffer = Math.Abs((float)(ymax - ymin)) * 0.1f;
				Set_Y_Axis_Range(KeyFrameGraph, (float)(ymin - y_buffer), (float)(y_buffer + ymax));
				Set_X_Axis_Range_On_All((float)(MinTime - x_buffer), (float)(MaxTime + x_buffer));
				Update_Scroll_Ranges();
				Update_Zoom_Ranges();
				KeyFrameGraph.Invalidate();
				Process_Draw_Extras(KeyFrameGraph);
			}
		}

		/// <summary>
		/// Per-graph state held in AllGraphs: the control, its selected KeyFrameData, whether arrow
		/// Up/Down may change values, and which editor a double click opens.
		/// </summary>
		public class GraphContext
		{
			/// <summary>
			/// A new context is GRAPHTYPE_INVALID until its creator sets a type, and double clicks
			/// on such a graph do nothing.
			/// </summary>
			public enum GraphTypes
			{
				GRAPHTYPE_INVALID,
				GRAPHTYPE_LINE,
				GRAPHTYPE_COLOR,
				GRAPHTYPE_UV,
				GRAPHTYPE_TEXTURE,
				GRAPHTYPE_MAX
			}
			
			public ZedGraphControl Graph;
			/// <summary>
			/// Holds KeyFrameData items; each item's own SelectedPoints says which of its keys are
			/// selected.
			/// </summary>
			public ArrayList SelectedKeyFrameData;
			/// <summary>
			/// Sub graphs set this false, so arrow Up and Down leave their values alone.
			/// </summary>
			public bool HasYAxis;
			public GraphTypes GraphType;

			public GraphContext(ZedGraphControl graph)
			{
				Graph = graph;
				SelectedKeyFrameData = new ArrayList();
				HasYAxis = true;
				GraphType = GraphTypes.GRAPHTYPE_INVALID;
			}
		}

		/// <summary>
		/// Disposes the designer container, then the base control. The finally block still runs the
		/// base disposal if the container throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
