using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Soldalio.AssetProcess
{
	internal class FileSystemException : Exception
	{
		public FileSystemException(string error) : base(error)
		{

		}
	}

	/// <summary>
	/// Caches which source files under the watched include directories have outputs, keyed by
	/// directory path ending in a separator.
	/// </summary>
	internal class FileSystem
	{
		const int FILEWATCHER_BUFFER_SIZE = 32768;

		PlatformFileHandler platformHandler;

		bool enabled;

		// A List of directories that are to be ignored completely
		// NOTE: Paths in this list are UPPER CASE!!
		List<string> globalIgnoreDirs = new List<string>();

		// A Dictionary (lookup) of directories that are to be parsed
		// NOTE: The directory string is unique and Paths keep their case,
		// see http://msdn2.microsoft.com/en-us/library/a61k0es9.aspx for more info)
		// BOOL where true means recursive, false means only the File list gets processed
		Dictionary<string, bool> includeDirs = new Dictionary<string, bool>();

		// Quick way of knowing if an include directory has changed or not
		// Only repopulate dir that need repopulating
		Dictionary<string, bool> includeDirsDirty = new Dictionary<string, bool>();

		// A List of regular eexpressions that contain multiple output files
		// When ever a requested file is below a regex
		List<Regex> multiOutputDirs = new List<Regex>();

		// A Dictionary of files by directory (much like Win32 file listing)
		// NOTE: The directory path keeps its case
		Dictionary<string, List<AssetProcessFile>> filesByDirectory = new Dictionary<string, List<AssetProcessFile>>();

		// File system watchers that watch any include paths for changes
		List<FileSystemWatcher> fileWatchers = new List<FileSystemWatcher>();

		// Used to lock threads in Refresh
		object locker = new object();

		public FileSystem(PlatformFileHandler platform_handler)
		{
			this.platformHandler = platform_handler;
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public void AddGlobalIgnoreDirectories(string[] dirs)
		{
			foreach (string dir in dirs)
			{
				globalIgnoreDirs.Add(dir);
			}
		}

		public void AddSearchPath(string path, bool recurse)
		{
			string dir_path = path.ToUpper();
			string game_dir = Path.Combine(platformHandler.RootDirectory, platformHandler.GameDir).ToUpper();

			// Contains, not StartsWith, so the game directory may appear anywhere in the path;
			// comparison is on upper-cased strings.
			if (!dir_path.Contains(game_dir))
			{
				throw new FileSystemException("All search paths must be under the game root directory");
			}

			// Only the directory part of path is kept, so a path given without a trailing
			// separator registers its parent directory.
			string directory = Path.GetDirectoryName(path) + Path.DirectorySeparatorChar;
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}

			FileSystemWatcher watcher;

			// Keeps track of all the directories that are paths
			// NOTE: These keep their case, as the file system does
			if (includeDirs.ContainsKey(directory))
			{
				// A second add of the same directory never turns recursion off, and reuses the
				// existing watcher instead of creating another.
				includeDirs[directory] |= recurse;
			}
			else
			{
				watcher = new FileSystemWatcher(directory);

				// Setup up watchers for different events in this path
				watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.CreationTime;
				// The watcher always covers subdirectories, but events only dirty the key equal to
				// watcher.Path, so the whole include directory is rebuilt.
				watcher.IncludeSubdirectories = true;
				watcher.EnableRaisingEvents = true;
				watcher.Changed += new FileSystemEventHandler(OnChanged);
				watcher.Created += new FileSystemEventHandler(OnCreated);
				watcher.Deleted += new FileSystemEventHandler(OnDeleted);
				watcher.Renamed += new RenamedEventHandler(OnRenamed);
				watcher.Error += new ErrorEventHandler(OnError);

				fileWatchers.Add(watcher);

				includeDirs[directory] = recurse;
			}

			// Marked dirty so the next Refresh rebuilds this directory even if it was already
			// registered.
			includeDirsDirty[directory] = true;
		}

		public void AddExclusionPath(string path, bool recurse)
		{
			string dir_path = path.ToUpper();
			string game_dir = Path.Combine(platformHandler.RootDirectory, platformHandler.GameDir).ToUpper();

			// Only validates the path; nothing is recorded, so exclusions here have no effect on
			// what GetFiles returns.
			if (!dir_path.Contains(game_dir))
			{
				throw new FileSystemException("All exclude paths must be under the game root directory");
			}
		}

		/// <summary>
		/// Returns a subset of all the asset process files that fall within a certain wildcard path, marked
		/// with a certain recursive flag.
		/// </summary>
		/// <param name="include">The list of path(s) that should be included in this subset (can contain wild cards)</param>
		/// <param name="exclude">The list of path(s) that should be excluded from this subset (can contain wild cards)</param>
		/// <param name="recurse">Whether or not the directory should be recursive</param>
		public AssetProcessFile[] GetFiles(string include, string exclude, bool recurse)
		{
			// Rebuilds only directories marked dirty by the watchers, so results reflect changes
			// seen since the last call.
			Refresh(false);

			List<AssetProcessFile> files = new List<AssetProcessFile>();

			string[] excludes = exclude.Split(';');
			List<Regex> ex_regexes = new List<Regex>();
			foreach (string ex in excludes)
			{
				if (!String.IsNullOrEmpty(ex))
				{
					ex_regexes.Add(Utilities.GetRegexFromFileSpec(ex, true));
				}
			}

			// Include directories are matched to the cache keys as written; file names and
			// excludes are matched by GetRegexFromFileSpec.
			string[] includes = include.Split(';');
			string game_dir = Path.Combine(platformHandler.RootDirectory, platformHandler.GameDir);

			foreach (string item in includes)
			{
				string in_file = Path.GetFileName(item);
				string in_dir  = Path.GetDirectoryName(item);

				// Relative include directories are taken under the game directory, e.g.
				// "ART\*.PSD" becomes "<ROOT\GAME>\ART\".
				if (!in_dir.StartsWith(game_dir))
				{
					in_dir = Path.Combine(game_dir, in_dir);
				}

				if (!in_dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					in_dir += Path.DirectorySeparatorChar;
				}

				Regex file_regex = Utilities.GetRegexFromFileSpec(in_file, true);

				foreach (KeyValuePair<string, List<AssetProcessFile>> files_by_dir in filesByDirectory)
				{
					bool match = files_by_dir.Key == in_dir;
					if (recurse)
					{
						// With recurse, a prefix match also picks up sibling directories whose
						// names start with in_dir's text.
						match = files_by_dir.Key.StartsWith(in_dir);
					}

					if (match)
					{
						foreach (AssetProcessFile file in files_by_dir.Value)
						{
							if (file_regex.IsMatch(file.Input.FullName))
							{
								// Check to make sure it's no excluded
								bool add_file = true;
								foreach (Regex exclude_regex in ex_regexes)
								{
									if (exclude_regex.IsMatch(file.Input.FullName))
									{
										add_file = false;
										break;
									}
								}

								if (add_file)
								{
									// Input and output info is re-read for each returned file so
									// timestamps are current when the caller compares them.
									file.RefreshInputFile();
									file.RefreshOutputFiles();

									files.Add(file);
								}
							}
						}
					}
				}
			}

			return files.ToArray();
		}

		/// <summary>
		/// all_files must hold full paths; it is changed in place and ends holding
		/// exactly the paths that were chosen for deletion.
		/// </summary>
		public int DeleteUnusedFiles(List<string> all_files)
		{
			Refresh(false);

			foreach (KeyValuePair<string, List<AssetProcessFile>> files_by_dir in filesByDirectory)
			{
				foreach (AssetProcessFile file in files_by_dir.Value)
				{
					foreach (FileInfo info in file.Output)
					{
						// Remove drops only the first occurrence, so a path listed twice in
						// all_files stays and is deleted.
						all_files.Remove(info.FullName);
					}
				}
			}

			List<string> remove_list = new List<string>();

			// In the case of multi-outputs where the committed files
			// are dynamic, remove all that fall within that match
			foreach (string file in all_files)
			{
				foreach(Regex multi_out in multiOutputDirs)
				{
					if (multi_out.IsMatch(file))
					{
						remove_list.Add(file);
						break;
					}
				}
			}
			foreach (string file in remove_list)
			{
				all_files.Remove(file);
			}
			remove_list.Clear();

			// In the case of files marked as ignored by some rule, remove any file
			// that matches that rule (ie thumbs.db)
			List<FileRule> ignored_rules = platformHandler.GetRulesFromList(String.Empty, ActionType.Ignore);
			foreach (string file in all_files)
			{
				bool break_out = false;
				foreach (FileRule rule in ignored_rules)
				{
					foreach (FileOutputRule output in rule.OutputRules)
					{
						if (output.OutputRegex.IsMatch(file))
						{
							remove_list.Add(file);
							break_out = true;
							break;
						}
					}

					if (break_out)
						break;
				}
			}
			foreach (string file in remove_list)
			{
				all_files.Remove(file);
			}
			remove_list.Clear();

			// At this point, any file left over in all_files should be delete,
			// all valid committed files have been removed.
			foreach (string file in all_files)
			{
				if (File.Exists(file))
				{
					Logging.ReportText("Deleting", file);
					// Read-only is cleared first, since File.Delete fails on read-only files.
					File.SetAttributes(file, FileAttributes.Normal);
					File.Delete(file);
				}
			}

			// Counts every remaining path, including ones that no longer existed and so were not
			// deleted.
			return all_files.Count;
		}

		public int DeleteValidOutputFiles(List<string> all_files)
		{
			Refresh(false);

			List<string> valid_files = new List<string>(all_files);
			foreach (KeyValuePair<string, List<AssetProcessFile>> files_by_dir in filesByDirectory)
			{
				foreach (AssetProcessFile file in files_by_dir.Value)
				{
					foreach (FileInfo info in file.Output)
					{
						// Removes every duplicate, so a valid output listed several times in
						// all_files is kept in full.
						while (valid_files.Remove(info.FullName))
						{
						}
					}
				}
			}

			int deleted = 0;
			foreach (string file in all_files)
			{
				if (!valid_files.Contains(file))
				{
					if (File.Exists(file))
					{
						Logging.ReportText("Deleting", file);
						File.SetAttributes(file, FileAttributes.Normal);
						File.Delete(file);
						deleted++;
					}
				}
				else // it was a valid file
				{
					// Valid outputs under a multi-output pattern are deleted too, so the converter
					// regenerates the whole set.
					foreach (Regex multi_out in multiOutputDirs)
					{
						if (multi_out.IsMatch(file))
						{
							if (File.Exists(file))
							{
								Logging.ReportText("Deleting", file);
								File.SetAttributes(file, FileAttributes.Normal);
								File.Delete(file);
								deleted++;
							}
							break;
						}
					}
				}
			}
			return deleted;
		}

		public void ForceRefreshDirectory(string dir)
		{
			Refresh(true);
		}

		public void Refresh()
		{
			Refresh(false);
		}

		public void Refresh(bool force)
		{
			if (force)
			{
				// A forced refresh drops all cached directories and multi-output patterns before
				// every include directory is rebuilt.
				multiOutputDirs.Clear();
				filesByDirectory.Clear();
			}

			// now recurse the include directories and find all the files
			// NOTE: dir is always a part of the Key
			foreach (KeyValuePair<string, bool> pair in includeDirs)
			{
				if ((force) || (includeDirsDirty[pair.Key]))
				{
					RefreshDirectory(pair.Key, pair.Value);
				}
				// Cleared whether or not a rebuild happened; a watcher event arriving during
				// RefreshDirectory can be lost by this reset.
				includeDirsDirty[pair.Key] = false;
			}
		}

		private void RefreshDirectory(string dir, bool recurse)
		{
			// One lock around the rebuild; recursive calls re-enter it on the same thread, which
			// Monitor allows.
			lock (locker)
			{
				dir = dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

				if (recurse)
				{
					// first, delete any out-dated filesByDirectory
					List<string> remove_keys = new List<string>();

					foreach (KeyValuePair<string, List<AssetProcessFile>> dirs in filesByDirectory)
					{
						// Stale subdirectory entries are removed so deleted folders disappear, but
						// other include roots nested here keep their own entries.
						if (dirs.Key.StartsWith(dir) && !includeDirs.ContainsKey(dirs.Key))
						{
							remove_keys.Add(dirs.Key);
						}
					}
					foreach (string key in remove_keys)
					{
						filesByDirectory.Remove(key);
					}
				}

				List<AssetProcessFile> process_files = new List<AssetProcessFile>();

				if (recurse && Directory.Exists(dir))
				{
					// Subdirectories are listed only when the directory still exists, so a
					// missing recursive directory is left with an empty file list.
					string[] directories = Directory.GetDirectories(dir);
					foreach (string directory in directories)
					{
						RefreshDirectory(directory, recurse);
					}
				}

				if (Directory.Exists(dir))
				{
					string[] files = Directory.GetFiles(dir, "*", SearchOption.TopDirectoryOnly);
					foreach (string file in files)
					{
						FileInfo file_info = new FileInfo(file);
						if (file_info.Exists)
						{
							AssetProcessFile asset_file = new AssetProcessFile();

							asset_file.Input = file_info;
							asset_file.Output = platformHandler.GetOutputFile(file_info.FullName);

							// Files without any output rule are left out of the cache, so they are
							// never returned or treated as owning outputs.
							if (asset_file.Output.Length != 0)
							{
								// Special case, a valid multi-output file with $ANY$ is declared invalid
								foreach (FileInfo output_file in asset_file.Output)
								{
									if (output_file.FullName.Contains("$ANY$"))
									{
										// e.g. "C:\OUT\$ANY$.DDS" becomes the spec "C:\OUT\*.DDS",
										// which guards all matching outputs from
										// DeleteUnusedFiles.
										string multi_out_regex = output_file.FullName.Replace("$ANY$", "*");
										Regex regex = Utilities.GetRegexFromFileSpec(multi_out_regex, true);

										// Patterns are compared by their regex text so each
										// distinct pattern is stored once.
										if (multiOutputDirs.Find(new RegexMatcher(regex).IsMatch) == null)
										{
											multiOutputDirs.Add(regex);
										}
									}
								}

								process_files.Add(asset_file);
							}
						}
					}
				}

				// Replaces the directory's list outright, so files deleted since the last rebuild
				// drop out.
				filesByDirectory[dir] = process_files;
			}
		}

		// Callback for file change events
		private void OnChanged(object sender, FileSystemEventArgs e)
		{
			Logging.ReportDebug("FileWatch", "Changed: {0}", e.Name);

			FileSystemWatcher watcher = sender as FileSystemWatcher;

			SetDirectoryDirty(watcher.Path);
		}

		// Callback for file creation events
		private void OnCreated(object sender, FileSystemEventArgs e)
		{
			Logging.ReportDebug("FileWatch", "Created: {0}", e.Name);

			FileSystemWatcher watcher = sender as FileSystemWatcher;

			SetDirectoryDirty(watcher.Path);
		}

		// Callback for file deletion events
		private void OnDeleted(object sender, FileSystemEventArgs e)
		{
			Logging.ReportDebug("FileWatch", "Deleted: {0}", e.Name);

			FileSystemWatcher watcher = sender as FileSystemWatcher;

			SetDirectoryDirty(watcher.Path);
		}

		// Callback for file renames events
		private void OnRenamed(object sender, RenamedEventArgs e)
		{
			Logging.ReportDebug("FileWatch", "Renamed: {0} -> {1}", e.OldName, e.Name);

			FileSystemWatcher watcher = sender as FileSystemWatcher;

			SetDirectoryDirty(watcher.Path);
		}

		// NOTE: This should only happen when an event is missed (ie missed a Create, because it
		// was created so quickly).  SOLUTION: Just blow away the directory cache and refesh it.
		// Callback for file watcher errors
		private void OnError(object sender, ErrorEventArgs e)
		{
			// Raised for internal buffer overflow among other errors; the whole include directory
			// is marked for a rebuild.
			FileSystemWatcher watcher = sender as FileSystemWatcher;
			Logging.ReportAll("FileWatch", "Buffer overflow, resetting path {0}", watcher.Path);

			SetDirectoryDirty(watcher.Path);
		}

		// Sets the cached directory to dirty so we can repopulate it
		private void SetDirectoryDirty(string dir)
		{
			// The includeDirs keys end in a separator, so watcher.Path must keep that form to be
			// found.
			if (includeDirsDirty.ContainsKey(dir))
			{
				includeDirsDirty[dir] = true;
				Logging.ReportDebug("FileWatch", "{0} is now dirty", dir);
			}
			else
			{
				Logging.ReportError("FileWatch", "Watcher path not recognized {0}", dir);
			}
		}

		public void Reset()
		{
			// For all included directories, set them to be dirty (rebuild when Refresh their name)
			foreach (KeyValuePair<string, bool> dir in includeDirs)
			{
				SetDirectoryDirty(dir.Key);
			}
		}
	}

	class RegexMatcher
	{
		public RegexMatcher(Regex other)
		{
			match = other;
		}

		public Regex Match
		{
			get { return match; }
			set { match = value; }
		}

		public Predicate<Regex> IsMatch
		{
			get { return new Predicate<Regex>(doMatch); }
		}

		private bool doMatch(Regex r)
		{
			// Equal when both regexes have the same pattern text; options are not compared.
			return (((match != null) && (r.ToString() == match.ToString())));
		}

		private Regex match;
	}
}
