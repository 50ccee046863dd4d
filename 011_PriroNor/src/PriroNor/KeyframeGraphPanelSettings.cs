namespace PriroNor
{
	/// <summary>
	/// Snap, zoom and clamp choices of a KeyframeGraphPanel; a host may keep one and hand it to
	/// Set_Settings.
	/// </summary>
	public class KeyframeGraphPanelSettings
	{
		public bool SnapX;
		public bool SnapY;
		public float SnapAmountX = 1.0f;
		public float SnapAmountY = 1.0f;
		public bool DisableXZoom;
		public bool ClampXZero;
	}
}
