namespace ZenvoTia.GUI
{
	public partial class ModelClass
	{
		/// <summary>
		/// The name of the model shown; setting it loads that model.
		/// </summary>
		public unsafe string ModelName
		{
			get
			{
				return ComponentClass.Managed_String(Module1.ModelGetModelName(Get_Model_Ptr()));
			}
			set
			{
				Module1.ModelSetModel(Get_Model_Ptr(), ComponentClass.Native_String(value), true);
			}
		}
	}
}
