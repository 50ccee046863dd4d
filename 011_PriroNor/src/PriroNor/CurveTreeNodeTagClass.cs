namespace PriroNor
{
	/// <summary>
	/// Tree node tag that links a curve's tree node to its keyframe data.
	/// </summary>
	public class CurveTreeNodeTagClass : TreeNodeTagClass
	{
		private KeyFrameData KeyDataVar;

		public KeyFrameData KeyData
		{
			get { return KeyDataVar; }
			set { KeyDataVar = value; }
		}
	}
}
