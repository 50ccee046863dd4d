using System.Diagnostics;
using Soldalio.Tools;
namespace Soldalio.AssetProcess
{
	/// <summary>
	/// Defines the services that asset processing calls on. These cover reporting status, text,
	/// errors and debug output; listing input/output file pairs per platform; copying files and
	/// checking staleness; running external tools, either directly or queued; and looking up text
	/// and speech languages.
	/// </summary>
	public interface IAssetProcess
	{
		void ReportStatus(object sender, int status);
		void ReportText(object sender, string format, params object[] message);
		void ReportError(object sender, string format, params object[] message);
		void ReportDebug(object sender, string format, params object[] message);
		/// <summary>
		/// The overloads differ only in an optional exclusion pattern and an optional rooted flag.
		/// </summary>
		AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern);
		AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, bool isRooted);
		AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern);
		AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern, bool isRooted);
		string GetRootDirectory(string platform);
		void ForceRefreshDirectory(string platform, string directory);
		bool[] IsBankOutOfDate(string platform, AssetProcessFile bank);
		bool CopyFile(AssetProcessFile file, bool onlyNewer);
		bool CopyFile(AssetProcessFile file, bool onlyNewer, int idx);
		int CopyFiles(AssetProcessFile[] files, bool onlyNewer);
		int CopyFiles(AssetProcessFile[] files, bool onlyNewer, int idx);
		bool ExecuteTool(string platform, string toolName, bool useDebug, ProcessStartInfo startInfo, AssetProcessFile[] killFiles, params string[] commandLine);
		/// <summary>
		/// `BaseGameAssembly.EndAssetProcess` calls this and discards the returned count.
		/// </summary>
		int DeleteUnusedPlatformFiles(string platform);
		bool AreDependentsOutOfDate(AssetProcessFile[] dependents, AssetProcessFile[] dependencies);
		/// <summary>
		/// Takes the same parameters as `ExecuteTool`, so a caller can switch between immediate and
		/// queued tool runs without changing its arguments.
		/// </summary>
		bool AddExecuteToolTask(string platform, string toolName, bool useDebug, ProcessStartInfo startInfo, AssetProcessFile[] killFiles, params string[] commandLine);
		void ExecuteQueuedExecuteToolsBlock();
		void RefreshFileOutputsList(AssetProcessFile[] files);
		LanguageInfo[] GetTextLanguages(string platform);
		LanguageInfo[] GetSpeechLanguages(string platform);
	}
}
