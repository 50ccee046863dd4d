/*
 * Tree node tag that marks its node as a curve node and carries the KeyFrameData that node stands
 * for.
 */
namespace PriroNor
{
	public class CurveTreeNodeTagClass : TreeNodeTagClass
	{
		private KeyFrameData KeyDataVar;

		public CurveTreeNodeTagClass(System.Windows.Forms.TreeNode node, KeyFrameData key_data) : base(node) { NodeTypeVar = (int)BaseNodeTypes.BASE_TREENODE_CURVE; KeyDataVar = key_data; }

		public KeyFrameData KeyData
		{
			get { return KeyDataVar; }
			set { KeyDataVar = value; }
		}
	}
}
