/*
 * Abstract base for game-specific asset processing. Subclasses implement `BeginAssetProcess` with
 * the `IAssetProcess` tool given at construction. `EndAssetProcess` then has that tool delete
 * unused platform files, and it returns true regardless of the deleted count.
 */
namespace Soldalio.AssetProcess
{
	public abstract class BaseGameAssembly
	{
		private IAssetProcess assetProcessTool;
		protected IAssetProcess AssetProcessTool
		{
			get
			{
				return this.assetProcessTool;
			}
		}
		public abstract bool BeginAssetProcess(string platform, params object[] args);
		public BaseGameAssembly(IAssetProcess assetProcess)
		{
			this.assetProcessTool = assetProcess;
		}
		public static BaseGameAssembly CreateInstance(IAssetProcess assetProcess)
		{
			return null;
		}
		public bool EndAssetProcess(string platform)
		{
			this.assetProcessTool.DeleteUnusedPlatformFiles(platform);
			return true;
		}
	}
}
