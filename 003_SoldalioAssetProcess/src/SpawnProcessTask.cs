/*
 * Runs an external process through Utilities.SpawnProcessBlock as a task, logging file-not-found
 * and permission errors at debug level. If the task's thread is aborted during the run, the child
 * process is killed and every output of the given files is deleted, so partly written results do
 * not stay behind.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;

namespace Soldalio.AssetProcess
{
	public class SpawnProcessTask : TaskManager.Task
	{
		public SpawnProcessTask(ProcessStartInfo startInfo, AssetProcessFile[] killFiles) :
			base(SpawnProcess, new SpawnProcessTaskData(startInfo, killFiles))
		{
		}

		private static void SpawnProcess(object data)
		{
			SpawnProcessTaskData td = data as SpawnProcessTaskData;
			Process proc = new Process();
			try
			{
				Utilities.SpawnProcessBlock(td.startInfo, proc);
			}
			catch (InvalidOperationException)
			{
			}
			catch (System.ComponentModel.Win32Exception e)
			{
				// Win32 error 2 is file not found and 5 is access denied; any other Win32 error
				// code is dropped without a log.
				if (e.NativeErrorCode == 2)
				{
					Logging.ReportDebug("SpawnProcess", String.Format("{0}.  Check the path.", e.Message));
				}
				else if (e.NativeErrorCode == 5)
				{
					Logging.ReportDebug("SpawnProcess", String.Format("{0}.  You do not have permission to execute this file.", e.Message));
				}
			}
			catch (ThreadAbortException)
			{
				// Mono raises a pending abort again at the next wait, before the outputs below
				// are deleted; the abort ends the task here instead.
				Thread.ResetAbort();
				// WaitForExit after Kill makes sure the process has ended before its output files
				// are deleted.
				if (!proc.HasExited)
				{
					proc.Kill();
					proc.WaitForExit();
				}
				if (td.killFiles != null)
				{
					foreach (AssetProcessFile file in td.killFiles)
					{
						foreach (FileInfo info in file.Output)
						{
							// Each delete failure is ignored so the remaining outputs are still
							// tried.
							try { info.Delete(); }
							catch (System.Security.SecurityException) { }
							catch (IOException) { }
							catch (UnauthorizedAccessException) { }
						}
					}
				}
			}
		}

		public class SpawnProcessTaskData
		{
			public ProcessStartInfo startInfo;
			public AssetProcessFile[] killFiles;

			public SpawnProcessTaskData(ProcessStartInfo startInfo, AssetProcessFile[] killFiles)
			{
				this.startInfo = startInfo;
				this.killFiles = killFiles;
			}
		}
	}
}
