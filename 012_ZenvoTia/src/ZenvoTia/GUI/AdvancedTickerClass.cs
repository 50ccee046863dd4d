using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZenvoTia.GUI 
{
	[Serializable]
	public unsafe class AdvancedTickerClass : ComponentClass
	{
		
		/// <summary>
		/// Wraps an existing native component; every property reads and writes that native ticker
		/// directly, so no value is cached on the managed side.
		/// </summary>
		public AdvancedTickerClass (GUIGenericComponentClass* component) : base (component) {}
		/// <summary>
		/// Creates a new native component of type CARD_TICKER, which is what makes the pointer cast
		/// in Get_Card_Ticker_Ptr valid.
		/// </summary>
		public AdvancedTickerClass () : base (GUIComponentType.CARD_TICKER) {}
		
		/// <summary>
		/// The numeric values must match the native GUIAdvancedTickerClass.OrientationType, because
		/// Orientation converts between the two by plain cast.
		/// </summary>
		public enum OrientationType
		{
			/// <summary>
			/// The Scrolling will operate on the y-axis.
			/// </summary>
			Vertical = 1,
			
			/// <summary>
			/// The Scrolling will operate on the x-axis.
			/// </summary>
			Horizontal = 0
		}
		
		/// <summary>
		/// Unchecked cast of the base component pointer; it is only meaningful when the wrapped
		/// component really is a card ticker.
		/// </summary>
		public GUIAdvancedTickerClass* Get_Card_Ticker_Ptr ()
		{
			return (GUIAdvancedTickerClass *) Component;
		}
		
		/// <summary>
		/// The minimum height a card can shrink to.
		/// </summary>
		public float MinScale
		{
			get {return Get_Card_Ticker_Ptr()->minScale;}
			set {Get_Card_Ticker_Ptr()->minScale = value;}
		}
		
		/// <summary>
		/// The maximum height a card can expand to.
		/// </summary>
		public float MaxScale
		{
			get {return Get_Card_Ticker_Ptr()->maxScale;}
			set {Get_Card_Ticker_Ptr()->maxScale = value;}
		}
		
		/// <summary>
		/// Affects how quickly the card scrolls in terms of % per second.
		/// </summary>
		public float SpeedFactor
		{
			get {return Get_Card_Ticker_Ptr()->speedFactor;}
			set {Get_Card_Ticker_Ptr()->speedFactor = value;}
		}
		
		/// <summary>
		/// The percentage modifier applied to the current scale factor when scrolling.
		/// </summary>
		public float ZoomStep
		{
			get {return Get_Card_Ticker_Ptr()->zoomStep;}
			set {Get_Card_Ticker_Ptr()->zoomStep = value;}
		}
		
		/// <summary>
		/// Time on average until we reach our target scale.
		/// </summary>
		public float RenderSmoothTime
		{
			get {return Get_Card_Ticker_Ptr()->renderSmoothTime;}
			// Goes through Set_Render_Smooth_Time instead of writing the field, unlike the other
			// setters, so any native side effects of that call happen too.
			set {Set_Render_Smooth_Time (Get_Card_Ticker_Ptr(), value);}
		}
		
		/// <summary>
		/// How much space each card header takes up.
		/// </summary>
		public float HeaderSpacing
		{
			get {return Get_Card_Ticker_Ptr()->headerSpacing;}
			set {Get_Card_Ticker_Ptr()->headerSpacing = value;}
		}
		public float SceneSpacing
		{
			get {return Get_Card_Ticker_Ptr()->sceneSpacing;}
			set {Get_Card_Ticker_Ptr()->sceneSpacing = value;}
		}
		public float SectionSpacing
		{
			get {return Get_Card_Ticker_Ptr()->sectionSpacing;}
			set {Get_Card_Ticker_Ptr()->sectionSpacing = value;}
		}
		/// <summary>
		/// Where the origin (within each headers frame space) to align the headers. 
		/// 0 for left/bottom, 0.5 for center, 1 for right/top
		/// </summary>
		public float Origin
		{
			get {return Get_Card_Ticker_Ptr()->origin;}
			set {Get_Card_Ticker_Ptr()->origin = value;}
		}
		
		/// <summary>
		/// The Orientation Type
		/// </summary>
		public OrientationType Orientation
		{
			// Plain enum cast, so a native value outside 0 or 1 comes back as an unnamed
			// OrientationType value and is not rejected.
			get {return (OrientationType) Get_Card_Ticker_Ptr()->orientation;}
			set {Get_Card_Ticker_Ptr()->orientation = (GUIAdvancedTickerClass.OrientationType) value;}
		}
		
		/// <summary>
		/// Overridden with only a getter that defers to the base, so the value is read-only through
		/// this type.
		/// </summary>
		public override string TextureSet
		{
			get
			{
				return base.TextureSet;
			}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// </summary>
		public int UpButtonOffset
		{
			get {return Get_Card_Ticker_Ptr()->upButtonOffset;}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// </summary>
		public int DownButtonOffset
		{
			get {return Get_Card_Ticker_Ptr()->downButtonOffset;}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// The margin between the edge of the card and the window in absolute terms.
		/// </summary>
		public float TickerMargin
		{
			get {return Get_Card_Ticker_Ptr()->tickerMargin;}
			set {Get_Card_Ticker_Ptr()->tickerMargin = value;}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// </summary>
		public float TickerPercentMargin
		{
			get {return Get_Card_Ticker_Ptr()->tickerPercentMargin;}
			set {Get_Card_Ticker_Ptr()->tickerPercentMargin = value;}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// Clicking in the middle of the list with the left moves the element there.
		/// </summary>
		public bool LeftClickScroll 
		{
			// The native field is a one-byte bool, so it is marshalled as U1 rather than the
			// four-byte default.
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Card_Ticker_Ptr()->leftClickScroll;}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Get_Card_Ticker_Ptr()->leftClickScroll = value;}
		}

		/// <summary>
		/// IF this component is a ticker...
		/// Even if left click scroll is enabled, dragging only causes us to scroll or resize if we travel at least this far.
		/// </summary>
		public int LeftClickScrollThreshold
		{
			get {return Get_Card_Ticker_Ptr()->leftClickScrollThreshold;}
			set {Get_Card_Ticker_Ptr()->leftClickScrollThreshold = value;}
		}

		/// <summary>
		/// If this component is a ticker...
		/// Prevents our mouse from leaving the boundary while dragging. 
		/// Prevents jumping from one side of the screen to the other when doing full rotation with a focusable ticker.
		/// </summary>
		public bool LockedMouseMovement
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Card_Ticker_Ptr()->lockedMouseMovement;}
			[param:MarshalAs(UnmanagedType.U1)]
			set {Get_Card_Ticker_Ptr()->lockedMouseMovement = value;}
		}

		/// <summary>
		/// If this component is a ticker...
		/// 0.0f to disable this feature. Otherwise, springs towards 0.0f rather than clamping to it. 
		/// Only works if sizes can expand.
		/// </summary>
		public float OverscrollSpringConstant
		{
			get {return Get_Card_Ticker_Ptr()->overscrollSpringConstant;}
			set {Get_Card_Ticker_Ptr()->overscrollSpringConstant = value;}
		}

		/// <summary>
		/// If this component is a ticker...
		/// The time it takes to interpolate to the locked velocity.
		/// 0.0f to snap directly to it.
		/// </summary>
		public float LockedVelocitySmoothtime
		{
			get {return Get_Card_Ticker_Ptr()->lockedVelocitySmoothtime;}
			set {Get_Card_Ticker_Ptr()->lockedVelocitySmoothtime = value;}
		}

		/// <summary>
		/// If this component is a ticker...
		/// How many percent we should remove from our velocity measure,
		/// 0.0f means we won't decay to 0. 1.0f means we automatically fake a mouse up.
		/// 0.5f means we lose 50% of our velocity every second.
		/// Note, this is not affected by time, so it might stop early at very low framerates.
		/// </summary>
		public float VelocityBrakePercentPerSec
		{
			get {return Get_Card_Ticker_Ptr()->velocityBrakePercentPerSec;}
			set {Get_Card_Ticker_Ptr()->velocityBrakePercentPerSec = value;}
		}

		/// <summary>
		/// If this component is a ticker... read-only...
		/// If we expand to fit all of our elements or not.
		/// </summary>
		public bool ShrinksToFitElements
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {return Get_Card_Ticker_Ptr()->shrinkToFitElements;}
		}
	}
}
