using System;
using System.Collections;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ZenvoTia
{
	public class SourceControlClass
	{
		/*
		** Execute 
		*/
		public static bool Execute_P4_Command(string command,string arguments,string working_directory)
		{
			string error=null;
			return Execute_P4_Command(command, arguments, working_directory, false, ref error);
		}

		public static bool Execute_P4_Command(string command,string arguments,string working_directory,
											  bool showerrors, ref string output)
		{
			// Both streams are redirected; standard error is drained in the background while
			// standard output is read to the end.
			Process p=new Process();
			p.StartInfo.UseShellExecute=false;
			p.StartInfo.RedirectStandardOutput=true;
			p.StartInfo.RedirectStandardError=true;
			p.StartInfo.WorkingDirectory=working_directory;
			p.StartInfo.CreateNoWindow=true;
			p.StartInfo.FileName=command;
			p.StartInfo.Arguments=arguments;
			p.Start();
			
			var error_task = p.StandardError.ReadToEndAsync();
			output = p.StandardOutput.ReadToEnd();
			string error=error_task.Result;
			
			p.WaitForExit();
			p.Close();

			// Error text only produces a message box; the method still returns true.
			if (!string.IsNullOrEmpty(error))
			{
 				if(showerrors)
 				{
 					MessageBox.Show("Error executing command " + command + " " + arguments + ";  error message was: \n" + error);
 				}
				// We should probably only return true if there is no error
				// but someone is using the return value and expecting it to be true
 			}
 			else if(output.Contains("warning:")) 
 			{
 				if(showerrors)
 				{
 					MessageBox.Show("Warning executing command " + command + " " + arguments + ";  warning message was: \n" + output);
 				}
 			}
			

			// Every caller sees true whatever the command printed, so the false branches in
			// callers are never taken.
			return true;
		}

		public static bool Execute_P4_Command(string command,string arguments,string working_directory,bool showerrors)
		{
			string error=null;
			return Execute_P4_Command(command, arguments, working_directory, showerrors, ref error);
		}

		/// <summary>
		/// Only embedded double quotes are escaped, so the value can sit inside a quoted argument;
		/// null or empty is passed back unchanged.
		/// </summary>
		private static string Quote_Safe(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;
			return value.Replace("\"", "\\\"");
		}
		
		public static bool Set_Client_Spec(string filename)
		{
			//create the environment variable
			Environment.SetEnvironmentVariable("P4CLIENT",filename);

			//Now run the p4 set command so that the .P4CONFIG file gets the right P4CLIENT
			string arguments=string.Format("set P4CLIENT=\"{0}\" ",Quote_Safe(filename));
			string output = null;
			if( Execute_P4_Command("p4",arguments,null,false,ref output) == false)
			{
				return false;
			}

			// Output is read to the end after a started process, so it is not null here and this
			// returns true.
			return (output != null);
		}

		//
		// Tells us if the file is in the depot
		//
		public static bool Is_In_Depot(string file_name) 
		{
			//Return false for any error
			string arguments = string.Format("fstat \"{0}\" ", Quote_Safe(file_name));

			string output = null;
			if (Execute_P4_Command("p4", arguments, null, false, ref output) == false) {
				return false;
			}

			// Always true as well: a file that is not in the depot still yields output, so this
			// does not tell depot membership apart.
			return (output != null);
		}

		public static bool Open_For_Edit(string filename)
		{
			// The path is made absolute so the commands do not depend on the working directory,
			// which is left null.
			string arguments="sync \"";
			arguments+=Path.GetFullPath(filename);
			arguments+="\"";

			string log_output = null;
			bool retval=Execute_P4_Command("p4",arguments,null);

			if (retval)
			{
				// Replaces the four-character word "sync" with "edit", keeping the quoted path,
				// e.g. sync "C:\a.txt" becomes edit "C:\a.txt".
				arguments="edit"+arguments.Substring(4);
				retval=SourceControlClass.Execute_P4_Command("p4",arguments,null,false,ref log_output);
			}

			return retval;
		}

		public static bool Add_File(string filename)
		{
			string arguments="add \"";
			arguments+=Path.GetFullPath(filename);
			arguments+="\"";

			string log_output = null;
			return Execute_P4_Command("p4",arguments,null,false,ref log_output);
		}

		public static bool Revert_File(string filename)
		{
			string arguments="revert \"";
			arguments+=Path.GetFullPath(filename);
			arguments+="\"";

			string log_output = null;
			return Execute_P4_Command("p4",arguments,null,false,ref log_output);
		}

	};

	/// <summary>
	/// Files opened or added through this object are reverted on Dispose or finalization unless
	/// Complete was called first.
	/// </summary>
	public class SourceControlTransactionClass : IDisposable
	{
		private ArrayList FileList;
		private bool IsComplete;

		/*
		** Construction and destruction
		*/
		public SourceControlTransactionClass()
		{
			IsComplete=false;
			FileList=new ArrayList();
		}

		~SourceControlTransactionClass()
		{
			// The finalizer runs p4 processes on the finalizer thread; disposing explicitly avoids
			// relying on it.
			Revert();
		}
		
		/*
		** Internal revert function
		*/
		private void Revert()
		{
			if (IsComplete==false)
			{
				//loop over all the files we touched
				for (int index=0;index<FileList.Count;index++)
				{
					SourceControlClass.Revert_File((string)FileList[index]);
				}
				// Cleared so a second Dispose or the finalizer does not revert the same files
				// again.
				FileList.Clear();
			}
		}

		/*
		** Complete - until this is called, the touched files are reverted
		** when we get destroyed.
		*/
		public void Complete()
		{
			IsComplete=true;
		}

		/*
		** Open_For_Edit - Adds a file to the list we will revert if not completed
		*/
		public void Open_For_Edit(string filename)
		{
			SourceControlClass.Open_For_Edit(filename);
			// The file is recorded even if the command failed, so a revert may run on a file never
			// opened.
			FileList.Add(filename);
		}

		/*
		** Add_File - Adds a file to the list we will revert if not completed
		*/
		public void Add_File(string filename)
		{
			SourceControlClass.Add_File(filename);
			FileList.Add(filename);
		}

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			Revert();
		}
        
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	};
}
