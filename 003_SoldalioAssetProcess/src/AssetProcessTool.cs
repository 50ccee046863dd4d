/*
 * Hosts the asset tool's window and implements IAssetProcess, the set of calls a running asset
 * process uses to list and copy files, queue tools and report progress. The constructor registers
 * the form's report methods with Logging and loads the config, whose folder becomes the working
 * folder. Only platforms that the environment settings leave enabled are listed. Button clicks
 * either act at once on the UI thread or queue a job with AssetProcessTaskManager, which
 * PollExternalMessages hands on one at a time. Worker threads and the UI thread share two things:
 * the messages list, guarded by its own lock, and the volatile progress value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Soldalio.Tools;

namespace Soldalio.AssetProcess
{
	/// <summary>
	/// The main window: loads a config file, and processes, deploys, cleans or deletes the unused
	/// files of the chosen platform and file sets. Processing runs on a task thread; its log lines
	/// and progress are queued and shown by PollExternalMessages, which Program calls in its loop.
	/// </summary>
	public partial class AssetProcessTool : Form, IAssetProcess
	{
		/// <summary>
		/// The default config is looked up beside the program, while the other two names are
		/// combined with the loaded config's folder.
		/// </summary>
		const string DefaultConfigFile = "AssetProcess.xml";
		const string EnvironmentSettingsFile = "AssetProcessEnvironment.xml";
		const string DebugLogFile = "AssetProcessDebug.log";

		/// <summary>
		/// This is static, so it must be set before the form is constructed for the constructor to
		/// use it.
		/// </summary>
		static string commandLineConfigOverride = String.Empty;

		/// <summary>
		/// This is null when the config failed to load, and PollExternalMessages then keeps the job
		/// buttons disabled.
		/// </summary>
		AssetFileManager assetFileManager;
		Settings.PerConfigSettings currentConfigSettings;
		/// <summary>
		/// This stays null until a platform is selected, which also keeps the job buttons disabled.
		/// </summary>
		string currentPlatform;
		/// <summary>
		/// This is set before the config is parsed, so load errors also reach the debug log. Before
		/// that, debug lines are dropped.
		/// </summary>
		string debugLogFile;
		/// <summary>
		/// A worker thread writes this through SetProgress and the UI thread reads it. A value of 0
		/// to 1 maps onto the progress bar.
		/// </summary>
		volatile float progress;
		/// <summary>
		/// Any thread adds to this in AddMessage, and the UI thread drains it. The list is also its
		/// own lock.
		/// </summary>
		List<string> messages = new List<string>();

		/// <summary>
		/// The config file given on the command line; empty for the one beside the program.
		/// </summary>
		public static string CommandLineConfigOverride
		{
			get { return commandLineConfigOverride; }
			set { commandLineConfigOverride = value; }
		}

		public AssetProcessTool()
		{
			InitializeComponent();

			// The handlers are added before loading so a config error is queued and shown by the
			// poll below.
			Logging.AddReportTextHandler(ReportText);
			Logging.AddReportErrorHandler(ReportError);
			Logging.AddReportDebugHandler(ReportDebug);

			// A relative override is resolved against the current directory at startup, before
			// LoadConfiguration changes it.
			LoadConfiguration(String.IsNullOrEmpty(CommandLineConfigOverride) ? Path.Combine(Application.StartupPath, DefaultConfigFile) : CommandLineConfigOverride);
			// This first poll shows any load errors and sets the buttons' enabled state.
			PollExternalMessages();
		}

		/// <summary>
		/// The asset root is the config file's folder. It is also the working folder, where tools'
		/// batch files are written and deleted.
		/// </summary>
		void LoadConfiguration(string configFile)
		{
			configFile = Path.GetFullPath(configFile);
			string root = Path.GetDirectoryName(configFile);
			debugLogFile = Path.Combine(root, DebugLogFile);
			// The working folder is process-wide. The batch file cleanup in
			// AssetProcessTaskManager searches Environment.CurrentDirectory.
			Environment.CurrentDirectory = root;
			try
			{
				// If either step throws, the manager is left null and no platform is listed.
				assetFileManager = new AssetFileManager(configFile, root);
				currentConfigSettings = Settings.Load(configFile);
			}
			catch (Exception ex)
			{
				assetFileManager = null;
				Logging.ReportError("Config", "{0}: {1}", configFile, ex.Message);
				return;
			}
			Text = String.Format("Asset Process Tool - {0} ({1})", assetFileManager.GameName, configFile);

			// The environment settings switch platforms and file sets on or off on this machine.
			EnvironmentSettings.LoadEnvironmentSettings(Path.Combine(root, EnvironmentSettingsFile));
			foreach (string platform in assetFileManager.Platforms)
			{
				EnvironmentSettings.PerPlatformSettings settings = EnvironmentSettings.GetEnvironmentSettings(platform);
				// The "*" entry is never offered as a platform, and neither is a disabled one. A
				// platform missing from the environment file gets the enabled default.
				if (platform == "*" || !settings.Enabled)
					continue;

				foreach (EnvironmentSettings.EnvListSetting list in settings.ProcessLists)
				{
					// Ignore entries switch a set off and Process entries switch it on. They are
					// applied in file order, so a later entry for the same set wins.
					assetFileManager.GetPlatform(platform).EnableFileSet(list.ListName, list.Action == ActionType.Process);
				}
				platformComboBox.Items.Add(platform);
			}
			// With no listed platform nothing is selected, currentPlatform stays null and the
			// buttons stay off.
			if (platformComboBox.Items.Count > 0)
				platformComboBox.SelectedIndex = 0;
		}

		public Settings.PerConfigSettings CurrentConfigSettings
		{
			get { return currentConfigSettings; }
		}

		/// <summary>
		/// True when some file sets of the platform are not chosen; unused files are then not deleted.
		/// </summary>
		public bool PartialProcess
		{
			get
			{
				// Example: 3 lists from the call with true against 5 in all gives true, and equal
				// counts give false.
				return assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Process, true).Length
					< assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Process).Length;
			}
		}

		public bool Asset_Process_In_Progress()
		{
			// Busy covers jobs still waiting here as well as any unfinished task in the main
			// manager.
			return AssetProcessTaskManager.QueuedAssetTasksCount > 0 || !AssetProcessTaskManager.AssetProcessTasksComplete;
		}

		/// <summary>
		/// Shows the queued log lines and the progress, and starts the next queued asset process
		/// once the last one is done.
		/// </summary>
		public void PollExternalMessages()
		{
			string[] lines;
			// The lines are swapped out under the lock and appended outside it, so reporting
			// threads never wait on the text box.
			lock (messages)
			{
				lines = messages.ToArray();
				messages.Clear();
			}
			if (lines.Length > 0)
				logTextBox.AppendText(String.Join(Environment.NewLine, lines) + Environment.NewLine);

			// One job is handed on per poll, and only once the previous one has finished. Jobs
			// therefore run one at a time in click order.
			if (AssetProcessTaskManager.QueuedAssetTasksCount > 0 && AssetProcessTaskManager.AssetProcessTasksComplete)
				AssetProcessTaskManager.NextAssetProcessTask();

			// Example: progress 0.5 with Maximum 100 gives 50. A value of 1.2 is clamped to 100
			// and a negative one to 0.
			progressBar.Value = Math.Max(0, Math.Min(progressBar.Maximum, (int)Math.Round(progress * progressBar.Maximum)));

			bool busy = Asset_Process_In_Progress();
			bool ready = assetFileManager != null && currentPlatform != null && !busy;
			processButton.Enabled = deployButton.Enabled = cleanButton.Enabled = deleteUnusedButton.Enabled = ready;
			abortButton.Enabled = busy;
		}

		#region Job buttons

		private void platformComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This is only reached once a platform was listed, which requires a successful config
			// load.
			currentPlatform = (string)platformComboBox.SelectedItem;
			PlatformFileHandler handler = assetFileManager.GetPlatform(currentPlatform);

			fileSetsListBox.Items.Clear();
			foreach (string list in assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Process))
			{
				fileSetsListBox.Items.Add(list, handler.IsFileSetEnabled(list));
			}
			// Mono may paint a refilled list with some of the old check marks until it is redrawn.
			fileSetsListBox.Invalidate();
		}

		private void fileSetsListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the item's state changes, so the new state is taken from
			// e.NewValue.
			assetFileManager.GetPlatform(currentPlatform).EnableFileSet((string)fileSetsListBox.Items[e.Index], e.NewValue == CheckState.Checked);
		}

		private void processButton_Click(object sender, EventArgs e)
		{
			// The chosen sets are copied at click time, so checking boxes afterwards does not
			// change a queued job.
			List<string> lists = new List<string>(assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Process, true));
			progress = 0;
			// The job waits in the queue, and the poll below starts it at once if nothing else is
			// running.
			AssetProcessTaskManager.AddAssetProcessTask(new TaskManager.Task(DoAssetProcessTask,
				new DoAssetProcessTaskData(this, currentPlatform, lists, false)));
			PollExternalMessages();
		}

		void DoAssetProcessTask(object data)
		{
			try
			{
				// This runs on a thread of AssetProcessTaskManager's main manager.
				assetFileManager.DoAssetProcess((DoAssetProcessTaskData)data);
			}
			catch (ThreadAbortException)
			{
				// Abort was pressed; the abort goes on once this block ends.
			}
			catch (Exception ex)
			{
				// Other failures are logged, so the thread ends normally and its task counts as
				// finished.
				Logging.ReportError("AssetProcess", "Asset Process failed: {0}", ex.Message);
			}
		}

		private void deployButton_Click(object sender, EventArgs e)
		{
			// Deploying runs synchronously on the UI thread, copying only newer files with index
			// -1.
			AssetProcessFile[] files = assetFileManager.GetDeploymentFiles(currentPlatform,
				assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Deploy));
			Logging.ReportText("Deploy", "{0}: Deployed {1} files", currentPlatform, Utilities.CopyFiles(files, true, -1));
		}

		private void cleanButton_Click(object sender, EventArgs e)
		{
			assetFileManager.DeletePlatformOutputFiles(currentPlatform,
				assetFileManager.GetProcessFileLists(currentPlatform, ActionType.Process, true));
		}

		private void deleteUnusedButton_Click(object sender, EventArgs e)
		{
			// The count of deleted files is not used here.
			assetFileManager.DeleteUnusedPlatformFiles(currentPlatform);
		}

		private void abortButton_Click(object sender, EventArgs e)
		{
			// Queued jobs and tool tasks are dropped and both managers abort their running
			// threads. Both managers are then empty, so the following poll finds nothing in
			// progress.
			AssetProcessTaskManager.ClearAssetProcessTasks();
			AssetProcessTaskManager.AbortAssetProcessTasks();
			AssetProcessTaskManager.ClearSpawnTasks();
			AssetProcessTaskManager.AbortSpawnTasks();
			Logging.ReportText(currentPlatform, "Asset Process aborted");
			PollExternalMessages();
		}

		#endregion

		#region Progress Reporting

		public void ReportStatus(object sender, int status)
		{
			// A status is shown as an ordinary text line, for example "Status 3".
			ReportText(sender, "Status {0}", status);
		}

		public void ReportText(object sender, string format, params object[] message)
		{
			AddMessage(String.Empty, sender, format, message);
		}

		public void ReportError(object sender, string format, params object[] message)
		{
			AddMessage("ERROR ", sender, format, message);
		}

		/// <summary>
		/// Debug lines, errors among them, go to a log file beside the config.
		/// </summary>
		public void ReportDebug(object sender, string format, params object[] message)
		{
			// Formatting is applied only when arguments are given, so text with braces and no
			// arguments is written as is.
			if (debugLogFile != null)
				Logging.Log(debugLogFile, "[{0}] {1}", sender, message.Length == 0 ? format : String.Format(format, message));
		}

		void AddMessage(string prefix, object sender, string format, object[] message)
		{
			string text = message.Length == 0 ? format : String.Format(format, message);
			// A message that formats to an empty string is dropped.
			if (String.IsNullOrEmpty(text))
				return;
			lock (messages)
			{
				// Example: prefix "ERROR ", sender "Config" and text "a.xml: bad" give "ERROR
				// [Config] a.xml: bad".
				messages.Add(String.Format("{0}[{1}] {2}", prefix, sender, text));
			}
		}

		#endregion

		#region File Manipulation

		public AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, bool recurse)
		{
			// Each shorter overload passes an empty exclusion pattern and/or false for isRooted to
			// the full form below.
			return GetFileList(platform, new_only, pattern, String.Empty, false, recurse);
		}

		public AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, bool isRooted, bool recurse)
		{
			return GetFileList(platform, new_only, pattern, String.Empty, isRooted, recurse);
		}

		public AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern, bool recurse)
		{
			return GetFileList(platform, new_only, pattern, exclusionPattern, false, recurse);
		}

		public AssetProcessFile[] GetFileList(string platform, bool new_only, string pattern, string exclusionPattern, bool isRooted, bool recurse)
		{
			AssetProcessFile[] files = assetFileManager.GetFileList(platform, new_only, pattern, exclusionPattern, isRooted, recurse);
			// With new_only set, the matches are filtered again through GetNewFiles with index -1.
			return new_only ? assetFileManager.GetNewFiles(files, -1) : files;
		}

		public string GetRootDirectory(string platform)
		{
			return assetFileManager.GetRootDirectory(platform);
		}

		public void ForceRefreshDirectory(string platform, string directory)
		{
			assetFileManager.ForceRefreshDirectory(platform, directory);
		}

		public bool CopyFile(AssetProcessFile file, bool onlyNewer)
		{
			// This returns true when the one file was actually copied.
			return CopyFiles(new AssetProcessFile[] { file }, onlyNewer) > 0;
		}

		public bool CopyFile(AssetProcessFile file, bool onlyNewer, int idx)
		{
			return CopyFiles(new AssetProcessFile[] { file }, onlyNewer, idx) > 0;
		}

		public int CopyFiles(AssetProcessFile[] files, bool onlyNewer)
		{
			return Utilities.CopyFiles(files, onlyNewer, -1);
		}

		public int CopyFiles(AssetProcessFile[] files, bool onlyNewer, int idx)
		{
			return Utilities.CopyFiles(files, onlyNewer, idx);
		}

		/// <summary>
		/// Queues the tool; ExecuteQueuedExecuteToolsBlock runs it. The kill files' outputs are
		/// deleted when the run is aborted.
		/// </summary>
		public bool ExecuteTool(string platform, string toolName, bool useDebug, ProcessStartInfo startInfo, AssetProcessFile[] killFiles, string commandLine)
		{
			// This returns true once the tool is queued. The tool's own result is not reported
			// here.
			AssetProcessTaskManager.AddExecuteToolTask(assetFileManager.GetToolProcessStartInfo(platform, toolName, useDebug, startInfo, commandLine, false), killFiles);
			return true;
		}

		public int DeleteUnusedPlatformFiles(string platform)
		{
			return assetFileManager.DeleteUnusedPlatformFiles(platform);
		}

		/// <summary>
		/// True when a dependency's input is newer than an output of the dependents, or that output
		/// is missing.
		/// </summary>
		public bool AreDependentsOutOfDate(AssetProcessFile[] dependents, AssetProcessFile[] dependencies)
		{
			// Example: dependency inputs written at 10:00 and 11:00 give 11:00, so an output
			// written at 10:30 is out of date. With no dependencies, only a missing output counts.
			DateTime newest = DateTime.MinValue;
			foreach (AssetProcessFile dependency in dependencies)
			{
				if (dependency.Input.LastWriteTimeUtc > newest)
					newest = dependency.Input.LastWriteTimeUtc;
			}
			foreach (AssetProcessFile dependent in dependents)
			{
				foreach (FileInfo output in dependent.Output)
				{
					if (!output.Exists || output.LastWriteTimeUtc < newest)
						return true;
				}
			}
			// This is also the result when there are no dependents.
			return false;
		}

		public void ExecuteQueuedExecuteToolsBlock()
		{
			AssetProcessTaskManager.ExecuteQueuedExecuteToolsBlock();
		}

		public void RefreshFileOutputsList(AssetProcessFile[] files)
		{
			foreach (AssetProcessFile file in files)
			{
				file.RefreshOutputFiles();
			}
		}

		public LanguageInfo[] GetTextLanguages(string platform)
		{
			return assetFileManager.GetTextLanguages(platform);
		}

		public LanguageInfo[] GetSpeechLanguages(string platform)
		{
			return assetFileManager.GetSpeechLanguages(platform);
		}

		public bool WriteXMLBatchFile(string filename, AssetProcessFile[] files, int outputIdx)
		{
			return assetFileManager.WriteXMLBatchFile(filename, files, outputIdx);
		}

		#endregion

		#region GUI Accessors / Events

		public void SetProgress(float progress)
		{
			this.progress = progress;
		}

		public float GetProgress()
		{
			return progress;
		}

		#endregion
	}
}
