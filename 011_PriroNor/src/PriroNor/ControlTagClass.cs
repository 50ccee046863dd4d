namespace PriroNor
{
	/// <summary>
	/// Tag that links a graph strip and its drag panel to each other.
	/// </summary>
	public class ControlTagClass
	{
		public System.Windows.Forms.Control LinkedControl;

		public ControlTagClass(System.Windows.Forms.Control linked_control)
		{
			LinkedControl = linked_control;
		}
	}
}
