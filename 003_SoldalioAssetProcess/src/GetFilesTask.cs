/*
 * Lists the files in one directory that match a search pattern as a task. The pattern is passed
 * straight to DirectoryInfo.GetFiles, and the result is stored in the data object's files field.
 */
using System;
using System.IO;

namespace Soldalio.AssetProcess
{
	public class GetFilesTask : TaskManager.Task
	{
		public GetFilesTask(DirectoryInfo dirInfo, string search) : base(GetFiles, new GetFileTaskData(dirInfo, search))
		{
		}

		private static void GetFiles(object data)
		{
			GetFileTaskData td = data as GetFileTaskData;
			try
			{
				// Any failure leaves files null, which callers must tell apart from a search that
				// matched nothing.
				td.files = td.dirInfo.GetFiles(td.search);
			}
			catch (Exception)
			{
			}
		}

		public class GetFileTaskData
		{
			public DirectoryInfo dirInfo;
			public FileSystemInfo[] files;
			public string search;

			public GetFileTaskData(DirectoryInfo dirInfo, string search)
			{
				this.dirInfo = dirInfo;
				this.search = search;
			}
		}
	}
}
