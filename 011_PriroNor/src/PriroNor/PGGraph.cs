namespace PriroNor
{
	/// <summary>
	/// The graph control of a KeyframeGraphPanel: its main key frame graph and the added strips.
	/// </summary>
	public class PGGraph : ZedGraph.ZedGraphControl
	{
	}
}
