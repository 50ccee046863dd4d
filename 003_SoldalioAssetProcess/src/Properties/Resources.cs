namespace AssetProcessTool.Properties
{
	/// <summary>
	/// The program's resource strings.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Batch files handed to tools are named this, followed by "_" and a number.
		/// </summary>
		internal static string BATCH_FILE_NAME
		{
			get { return "AssetProcessBatch"; }
		}
	}
}
