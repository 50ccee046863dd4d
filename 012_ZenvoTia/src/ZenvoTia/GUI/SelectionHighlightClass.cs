/*
 * Keeps editor selection state on a quad: the component the highlight stands for, one sizing mode
 * for each of three left-mouse modifier combinations, and a junction id, each read and written
 * through a plain get/set property.
 */
using System;

namespace ZenvoTia.GUI 
{
	[Serializable]
	public unsafe class SelectionHighlightClass : QuadClass
	{
		
		protected ComponentClass RepresentsObjectVar;
		protected SizeMode LeftMouseSizingModeVar;
		protected SizeMode CtrlLeftMouseSizingModeVar;
		protected SizeMode CtrlShiftLeftMouseSizingModeVar;
		/// <summary>
		/// The constructor never assigns this field, so it starts at the ulong default of 0.
		/// </summary>
		protected ulong JunctionIDVar;
		
		public SelectionHighlightClass ()
		{
			// This flag only becomes true after every assignment in the try block has run, so the
			// finally block disposes the base only when construction failed.
			bool constructed = false;
			// Store it in case the constructor throws an exception to avoid memory leakage!	
			try
			{			
				LeftMouseSizingModeVar = SizeMode.None;
				CtrlLeftMouseSizingModeVar = SizeMode.None;
				CtrlShiftLeftMouseSizingModeVar = SizeMode.None;
				RepresentsObjectVar = null;
				constructed = true;
			}
			finally {if (!constructed) base.Dispose (true);}
		}
		
		public ComponentClass RepresentsObject
		{
			get {return RepresentsObjectVar;}
			set {RepresentsObjectVar = value;}
		}
		
		public SizeMode LeftMouseSizingMode
		{
			get {return LeftMouseSizingModeVar;}
			set {LeftMouseSizingModeVar = value;} 
		}
		
		public SizeMode CtrlLeftMouseSizingMode 
		{
			get {return CtrlLeftMouseSizingModeVar;}
			set {CtrlLeftMouseSizingModeVar = value;}
		}
		
		public SizeMode CtrlShiftLeftMouseSizingMode
		{
			get {return CtrlShiftLeftMouseSizingModeVar;}
			set {CtrlShiftLeftMouseSizingModeVar = value;}
		}
		
		public ulong JunctionID
		{
			get {return JunctionIDVar;}
			set {JunctionIDVar = value;}
		}	
	}
}
