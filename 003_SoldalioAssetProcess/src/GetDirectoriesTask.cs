/*
 * Lists the direct subdirectories of one directory as a task. The result goes into the data
 * object's dirs field, which stays null if the listing throws.
 */
using System;
using System.IO;

namespace Soldalio.AssetProcess
{
	public class GetDirectoriesTask : TaskManager.Task
	{
		public GetDirectoriesTask(DirectoryInfo dirInfo) : base(GetDirectories, new GetDirectoryTaskData(dirInfo))
		{
		}

		private static void GetDirectories(object data)
		{
			GetDirectoryTaskData td = data as GetDirectoryTaskData;
			try
			{
				// Any exception is swallowed and leaves dirs null, so readers must check for null
				// rather than an empty array.
				td.dirs = td.dirInfo.GetDirectories();
			}
			catch (Exception)
			{
			}
		}

		public class GetDirectoryTaskData
		{
			public DirectoryInfo dirInfo;
			public DirectoryInfo[] dirs;

			public GetDirectoryTaskData(DirectoryInfo dirInfo)
			{
				this.dirInfo = dirInfo;
			}
		}
	}
}
