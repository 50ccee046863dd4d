using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Soldalio.AssetProcess
{
	/// <summary>
	/// File spec helpers: a spec is a path whose file part (or, recursively, the rest of the path)
	/// holds the wildcards * and ?; several specs may be joined with ';'. Either slash separates.
	/// </summary>
	internal static class Utilities
	{
		public static Regex GetRegexFromFileSpec(string spec, bool ignoreCase)
		{
			return GetRegexFromFileSpec(spec, ignoreCase, true);
		}

		/// <summary>
		/// Each wildcard becomes a group, numbered from 1 in the order written, so that the string from
		/// GetReplaceStringFromFileSpec maps an input on to its output. A recursive * also spans folders.
		/// A rooted spec matches whole paths, any other one the end of a path; an empty spec matches nothing.
		/// </summary>
		public static Regex GetRegexFromFileSpec(string spec, bool ignoreCase, bool recursive)
		{
			List<string> parts = new List<string>();
			foreach (string part in (spec == null ? String.Empty : spec).Split(';'))
			{
				if (String.IsNullOrEmpty(part))
					continue;

				string path = part.Replace('\\', Path.DirectorySeparatorChar);
				StringBuilder regex = new StringBuilder(Path.IsPathRooted(path) ? "^" : "(?:^|" + Regex.Escape(Path.DirectorySeparatorChar.ToString()) + ")");
				string anyChar = recursive ? "." : "[^" + Regex.Escape(Path.DirectorySeparatorChar.ToString()) + "]";
				foreach (char c in path)
				{
					if (c == '*')
						regex.Append("(" + anyChar + "*)");
					else if (c == '?')
						regex.Append("(" + anyChar + ")");
					else
						regex.Append(Regex.Escape(c.ToString()));
				}
				parts.Add(regex.Append("$").ToString());
			}

			if (parts.Count == 0)
				parts.Add("(?!)");

			return new Regex(String.Join("|", parts.ToArray()), ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
		}

		/// <summary>
		/// The replacement that gives an output spec's file for an input matched by a spec's regex:
		/// the n-th wildcard of the output takes what the n-th wildcard of the input matched.
		/// </summary>
		public static string GetReplaceStringFromFileSpec(string spec)
		{
			StringBuilder replace = new StringBuilder();
			int group = 0;
			foreach (char c in spec.Replace('\\', Path.DirectorySeparatorChar))
			{
				if (c == '*' || c == '?')
					replace.Append("${" + (++group) + "}");
				else if (c == '$')
					replace.Append("$$");
				else
					replace.Append(c);
			}
			return replace.ToString();
		}

		/// <summary>
		/// Full paths of the files in a folder (and its subfolders when recursive) whose names match
		/// the pattern, in any letter case; "*.*" matches every name. A missing folder gives none.
		/// </summary>
		public static List<string> GetAllFilesFromDirectory(string directory, string pattern, bool recursive)
		{
			List<string> files = new List<string>();
			if (String.IsNullOrEmpty(directory) || !Directory.Exists(directory))
				return files;

			Regex name = GetRegexFromFileSpec(pattern.Replace("*.*", "*"), true, false);
			foreach (string file in Directory.GetFiles(directory, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
			{
				if (name.IsMatch(Path.GetFileName(file)))
					files.Add(Path.GetFullPath(file));
			}
			return files;
		}

		/// <summary>
		/// Copies each file's input to its output idx (all outputs when idx is -1), creating folders.
		/// With onlyNewer, an output that exists and is not older than its input is left alone.
		/// Returns the number of copies made.
		/// </summary>
		public static int CopyFiles(AssetProcessFile[] files, bool onlyNewer, int idx)
		{
			int count = 0;
			foreach (AssetProcessFile file in files)
			{
				for (int i = 0; i < file.Output.Length; i++)
				{
					if (idx != -1 && idx != i)
						continue;

					FileInfo output = file.Output[i];
					output.Refresh();
					if (onlyNewer && output.Exists && file.Input.LastWriteTimeUtc <= output.LastWriteTimeUtc)
						continue;

					try
					{
						Directory.CreateDirectory(output.DirectoryName);
						if (output.Exists)
							output.Attributes &= ~FileAttributes.ReadOnly;
						Logging.ReportDebug("CopyFile", "{0} -> {1}", file.Input.FullName, output.FullName);
						file.Input.CopyTo(output.FullName, true);
						count++;
					}
					catch (Exception ex)
					{
						Logging.ReportError("CopyFile", "Could not copy {0} to {1}: {2}", file.Input.FullName, output.FullName, ex.Message);
					}
				}
			}
			return count;
		}

		public static void SpawnProcessBlock(ProcessStartInfo startInfo)
		{
			SpawnProcessBlock(startInfo, new Process());
		}

		/// <summary>
		/// Runs the process to its end. Each line it writes to stderr is reported as an error, and so
		/// is an exit code other than 0.
		/// </summary>
		public static void SpawnProcessBlock(ProcessStartInfo startInfo, Process proc)
		{
			string tool = Path.GetFileName(startInfo.FileName);
			proc.StartInfo = startInfo;
			proc.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				if (!String.IsNullOrEmpty(e.Data))
					Logging.ReportError(tool, e.Data);
			};

			Logging.ReportDebug("SpawnProcess", "{0} {1}", startInfo.FileName, startInfo.Arguments);
			proc.Start();
			if (startInfo.RedirectStandardError)
				proc.BeginErrorReadLine();
			proc.WaitForExit();

			if (proc.ExitCode != 0)
				Logging.ReportError(tool, "{0} {1} exited with code {2}", startInfo.FileName, startInfo.Arguments, proc.ExitCode);
		}
	}
}
