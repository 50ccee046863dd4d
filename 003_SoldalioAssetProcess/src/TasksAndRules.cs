using System;
using System.Collections.Generic;
using System.Threading;

namespace Soldalio.AssetProcess
{
    /// <summary>
    /// A simple thread pool with a limit that can be changed during execution.
    /// Tasks can be added or removed at any time, to have more finite queuing
    /// the AddTask method returns the task used in queuing, this task can be 
    /// used with any other method to check to see if the task has completed
    /// or if we need to wait for it to finish.
    /// </summary>
    public class TaskManager
    {
        /// <summary>
        /// A structure that represents a task to be processed by the TaskManager and ThreadPool.
        /// </summary>
        public class Task
        {
            internal WaitCallback callback;
            internal object data;
            internal ManualResetEvent autoResetEvent;
            internal TaskManager parentTaskManager;
            internal ExecutionContext executionContext;//For lack of a better terme...

            //Set them up.
            public Task(WaitCallback callback, object data)
            {
                this.callback = callback;
                this.data = data;
            }
        }

        /// <summary>
        /// Queues a task to the given task manager and returns it.
        /// </summary>
        /// <param name="task">The task to be added to a task manager</param>
        /// <param name="parentManager">The task manager this is supposed to be added to</param>
        protected static Task InternalQueueUserWorkItem(Task task, TaskManager parentManager)
        {
            if (task == null)
            {
                throw new ArgumentNullException("task");
            }
            if (parentManager == null)
            {
                throw new ArgumentNullException("parent");
            }
            task.parentTaskManager = parentManager;
            // The execution context is captured on the queuing thread so that HandleItem can run
            // the callback under that context on the new worker thread.
            task.executionContext = ExecutionContext.Capture();
            task.autoResetEvent = new ManualResetEvent(false);
            // The manager instance is the lock for both task collections. Every caller of
            // ScheduleTasks holds it, and HandleItem takes it to remove a finished task.
            lock (parentManager)
            {
                parentManager.queuedTasks.Add(task);
                parentManager.ScheduleTasks();
            }
            return task;
        }

        /// <summary>
        /// Handles a Task item that is beeing run.
        /// </summary>
        protected static void HandleItem(object state)
        {
            Task task = (Task)state;
            try
            {
                ContextCallback context = e =>
                {
                    task.callback(task.data);
                };
                ExecutionContext.Run(task.executionContext, context, null);
            }
            finally
            {
                //We do a locked remove, so that we don-t cause the contents to be enumerated as they are changed.
                lock (task.parentTaskManager)
                {
                    // The finished task is removed before rescheduling so its slot counts as free
                    // and the next queued task can start in its place.
                    task.parentTaskManager.threads.Remove(task);
                    task.parentTaskManager.ScheduleTasks();
                }
                // The event is set only after the task has left the running set, so a released
                // waiter never sees the finished task as still running. It stays set, so every
                // later query or wait sees the completion.
                task.autoResetEvent.Set();
            }
        }

        #region Properties

        /// <summary>
        /// The maximum number of processes to spawn simulaniusly with this manager instance.
        /// </summary>
        public int MaxActiveThreads
        {
            set
            {
                maxActiveThreads = value;
                // Raising the limit starts queued tasks at once. Lowering it never stops running
                // threads; it only holds back new starts until the running count drops below the
                // new limit.
                lock (this) ScheduleTasks();
            }
            get { return maxActiveThreads; }
        }
        #endregion

        #region Constructors
        //Create the base members.
        public TaskManager() { }

        static TaskManager() { }

        //When unloaded, we must abort all threads.
        ~TaskManager()
        {
            // The finalizer aborts any threads still recorded as running and drops the queued
            // tasks.
            ForceAbortAll();
        }
        #endregion

        #region Tasks
        //This system has two kinds of tasks:
        //Queued (waiting) tasks: stored in a List we add to at the back and take from the front.
        //Alive (in progress) tasks: stored in a dictionary since we need to iterate over these with fast removal as they finish
        
        protected List<Task> queuedTasks = new List<Task>();
        /// <summary>
        /// The default limit is one worker thread per logical processor.
        /// </summary>
        protected int maxActiveThreads = Environment.ProcessorCount;
        protected Dictionary<Task, Thread> threads = new Dictionary<Task, Thread>();

        /// <summary>
        /// Add a task to the manager for processing.
        /// </summary>
        /// <param name="task">The task to add using this manager.</param>
        public bool AddTask(Task task)
        {
            // InternalQueueUserWorkItem throws on null instead of returning null, so this returns
            // true or throws.
            return (InternalQueueUserWorkItem(task, this) != null);
        }
        /// <summary>
        /// Adds the array of tasks to be processed.
        /// </summary>
        public bool AddTasks(Task[] tasks)
        {
            bool result = true;
            // A null array queues nothing and reports true. A null element inside the array throws
            // and leaves the rest unqueued.
            if (tasks != null)
                foreach (Task t in tasks)
                    result &= AddTask(t);
            return result;
        }

        /// <summary>
        /// Checks to see if the task queue is up-to-date...
        /// </summary>
        protected void ScheduleTasks()
        {
            //Spawn a non including multiple nonoverlapping stops of a thread pool that ensures the correct number of threads are spawned
            //simpler than having events fire from such things or polling such things.
            for (int i = threads.Count; i < MaxActiveThreads; i++)
            {
                //Can't really spawn a thread without a task.
                if (queuedTasks.Count == 0) break;
                //Create the thread that will handle this task....
                Task t = queuedTasks[0];
                queuedTasks.RemoveAt(0);
                Thread newthread = new Thread(HandleItem);
                //Start the thread...
                newthread.Start(t);
                // The thread is started before it is added to the dictionary. This still works
                // because the caller holds the manager lock, so the new thread's Remove in
                // HandleItem waits until this Add is done.
                threads.Add(t, newthread);
            }
        }

        #endregion

        #region Waiting for tasks

        /// <summary>
        /// This will return true if the given task is finished.
        /// </summary>
        /// <param name="task">The task to wait for</param>
        public bool QueryIsFinishedOne(Task task)
        {
            // A null task, or one that was never queued (no event yet), counts as finished.
            if ((task == null) || (task.autoResetEvent == null))
                return true;
            return task.autoResetEvent.WaitOne(0, false);
        }

        /// <summary>
        /// This will return true if any of the given tasks is finished.
        /// </summary>
        /// <param name="tasks">The tasks to wait for</param>
        public bool QueryIsFinishedAny(Task[] tasks)
        {
            WaitHandle[] handles = new WaitHandle[tasks.Length];
            for (int i = 0; i < tasks.Length; i++)
            {
                if ((tasks[i] == null) || (tasks[i].autoResetEvent == null))
                    return true;
                handles[i] = tasks[i].autoResetEvent;
            }
            // A timeout of 0 makes this a poll. A null or unqueued task ends the check early with
            // true.
            return (WaitHandle.WaitAny(handles, 0, false) != WaitHandle.WaitTimeout);
        }

        /// <summary>
        /// This will return true if every task is finished.
        /// </summary>
        /// <param name="tasks">The tasks to wait for</param>
        public bool QueryIsFinishedAll(Task[] tasks)
        {
            //The WaitAll does not work with 64+ tasks to wait for, so we do a bunch of WaitAll's of 64 items or less.
            WaitHandle[][] handleSets = new WaitHandle[(int)Math.Ceiling(tasks.Length / 64.0f)][];
            int startIndex, endIndex;
            for (int i = 0; i < handleSets.GetLength(0); i++)
            {
                startIndex = i * 64;
                endIndex = Math.Min((i + 1) * 64, tasks.Length);
                handleSets[i] = new WaitHandle[endIndex - startIndex];
                // Every task here must already be queued, because its event is what gets waited
                // on.
                for (int j = startIndex; j < endIndex; j++)
                    handleSets[i][j - startIndex] = tasks[j].autoResetEvent;
            }
            bool result = true;
            for (int i = 0; i < handleSets.GetLength(0); i++)
                result &= WaitHandle.WaitAll(handleSets[i], 0, false);
            return result;
        }

        /// <summary>
        /// This will return true if every task is finished.
        /// </summary>
        public bool QueryIsFinishedAll()
        {
            List<Task> qta = new List<Task>();
            //We need the tasks...
            lock (this)
            {
                // An empty manager counts as finished without touching any event.
                if ((queuedTasks.Count == 0) && (threads.Count == 0))
                    return true;
                // The task lists are copied under the lock and waited on outside it. A finishing
                // thread needs this same lock to remove itself, so waiting while holding it would
                // block that thread.
                Task[] ts = new Task[threads.Keys.Count];
                threads.Keys.CopyTo(ts, 0);

                //Get all tasks and track them
                qta.AddRange(queuedTasks);
                qta.AddRange(ts);
            }
            return QueryIsFinishedAll(qta.ToArray());
        }

        /// <summary>
        /// This will block until the given task is finished.
        /// </summary>
        /// <param name="task">The task to wait for</param>
        public void BlockUntilFinishedOne(Task task)
        {
            if ((task == null) || (task.autoResetEvent == null))
                return;
            // This waits with no timeout.
            task.autoResetEvent.WaitOne();
        }

        /// <summary>
        /// This will block until any of the given tasks is finished.
        /// </summary>
        /// <param name="tasks">The tasks to wait for</param>
        public void BlockUntilFinishedAny(Task[] tasks)
        {
            WaitHandle[] handles = new WaitHandle[tasks.Length];
            for (int i = 0; i < tasks.Length; i++)
            {
                if ((tasks[i] == null) || (tasks[i].autoResetEvent == null))
                    return;
                handles[i] = tasks[i].autoResetEvent;
            }
            // This returns at once if any task is null or unqueued. Otherwise it waits with no
            // timeout for the first completion.
            WaitHandle.WaitAny(handles);
        }

        /// <summary>
        /// This will block until every task is finished.
        /// </summary>
        /// <param name="tasks">The tasks to wait for</param>
        public void BlockUntilFinishedAll(Task[] tasks)
        {
            //The WaitAll does not work with 64+ tasks to wait for, so we do a bunch of WaitAll's of 64 items or less.
            WaitHandle[][] handleSets = new WaitHandle[(int)Math.Ceiling(tasks.Length / 64.0f)][];
            for (int i = 0; i < handleSets.GetLength(0); i++)
            {
                int startIndex = i * 64;
                int endIndex = Math.Min((i + 1) * 64, tasks.Length);
                handleSets[i] = new WaitHandle[endIndex - startIndex];
                for (int j = startIndex; j < endIndex; j++)
                    handleSets[i][j - startIndex] = tasks[j].autoResetEvent;
            }
            for (int i = 0; i < handleSets.GetLength(0); i++)
                WaitHandle.WaitAll(handleSets[i]);
        }

        /// <summary>
        /// This will block until every task is finished.
        /// </summary>
        public void BlockUntilFinishedAll()
        {
            List<Task> qta = new List<Task>();
            //We need the tasks...
            lock (this)
            {
                // When nothing is queued or running, this returns at once.
                if ((queuedTasks.Count == 0) && (threads.Count == 0))
                    return;

                // This takes a snapshot under the lock so the wait can happen without holding it.
                // Tasks added after the snapshot are not waited for.
                Task[] ts = new Task[threads.Keys.Count];
                threads.Keys.CopyTo(ts, 0);

                //Get all tasks and track them
                qta.AddRange(queuedTasks);
                qta.AddRange(ts);
            }

            //Block until that work is finished...
            BlockUntilFinishedAll(qta.ToArray());
        }
        #endregion

        #region Aborting Tasks

        /// <summary>
        /// Causes all the tasks being processed TO ABORT WITHOUT CLEAN-UP and
        /// causes all the queued tasks to be discarded...
        /// NOTE: This is not the typical method for task terminaton...
        /// </summary>
        public void ForceAbortAll()
        {
            // Both collections are emptied under the lock, and the threads are aborted after it is
            // released.
            Thread[] ttas = null;
            lock (this)
            {
                queuedTasks.Clear();
                ttas = new Thread[threads.Values.Count];
                threads.Values.CopyTo(ttas, 0);
                // Clearing the running set first means a thread that is being aborted finds
                // nothing to remove when its finally block runs.
                threads.Clear();
            }

            //Abort all the threads processing tasks, we don't need to shut them
            //down calmly as they can't contain anything.
            foreach (Thread t in ttas)
                t.Abort();
        }
        #endregion
    }
}
namespace Soldalio.AssetProcess
{
    using System.Xml;
    using System.IO;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class EnvironmentSettings
    {
        public class EnvListSetting
        {
            public EnvListSetting(ActionType action, string list)
            {
                Action = action;
                ListName = list;
            }
            public ActionType Action;
            public string ListName;
        }
        #region Per Platform Settings
        public class PerPlatformSettings
        {
            public List<EnvListSetting> ProcessLists { get { return processLists; } }
            public bool Enabled = true;
            List<EnvListSetting> processLists = new List<EnvListSetting>();
        }
        #endregion Per Platform Settings

        static Dictionary<string, PerPlatformSettings> Settings = new Dictionary<string, PerPlatformSettings>();

        public static void LoadEnvironmentSettings(string settings_file)
        {
            // Old settings are cleared first, so a missing file leaves no platform entries and
            // every platform falls back to defaults.
            Settings.Clear();
            XmlTextReader xmlReader = null;
            try
            {
                xmlReader = new XmlTextReader(settings_file);
                xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                while (xmlReader.Read())
                {
                    // Only Platform elements are handled at this level, and everything else in the
                    // file is skipped.
                    if ((xmlReader.NodeType == XmlNodeType.Element) && (xmlReader.Name == "Platform"))
                        LoadPlatformSettings(xmlReader);
                }
            }
            catch (FileNotFoundException)
            {
                //Don't announce this, it shouldn't matter to most builds.
                return;
            }
        }

        static void LoadPlatformSettings(XmlTextReader reader)
        {
            String platform = reader.GetAttribute("name");
            // A Platform element without a name is not recorded.
            if (!string.IsNullOrEmpty(platform))
            {
                PerPlatformSettings plat = new PerPlatformSettings();
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.EndElement && (reader.Name == "Platform"))
                    {
                        // The platform is stored only when its end tag is reached. If a platform
                        // name appears twice, Dictionary.Add throws.
                        Settings.Add(platform, plat);
                        return;
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "Enabled":
                                string enabled = reader.ReadString();
                                if (!string.IsNullOrEmpty(enabled))
                                {
                                    // Only the text "false", in any letter case, disables a
                                    // platform. Any other value leaves it enabled.
                                    if (enabled.ToLower() == "false") plat.Enabled = false;
                                }
                                break;
                            case "ProcessFileSet":
                                string process = reader.ReadString();
                                if (!string.IsNullOrEmpty(process))
                                {
                                    // Process and ignore entries share one list and keep the order
                                    // in which they appear in the file.
                                    plat.ProcessLists.Add(new EnvListSetting(ActionType.Process, process));
                                }
                                break;
                            case "IgnoreFileSet":
                                string ignore = reader.ReadString();
                                if (!string.IsNullOrEmpty(ignore))
                                {
                                    plat.ProcessLists.Add(new EnvListSetting(ActionType.Ignore, ignore));
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the settings of a platform enviroment.
        /// The settings are done on a per platform status basis.  One platform
        /// may be disabled and one may be enabled, the fact that a settings file
        /// exists does not implicitly mean it is enabled.
        /// </summary>
        /// <returns>The platform's settings, or default settings if none were loaded.</returns>
        public static PerPlatformSettings GetEnvironmentSettings(string platform)
        {
            if (Settings.ContainsKey(platform))
                return Settings[platform];
            // An unknown platform gets a new default each time: enabled, with no lists. It is not
            // stored.
            return new PerPlatformSettings();
        }
    }
}
namespace Soldalio.AssetProcess
{
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Contains the .ini style configuration grammer for AssetProcess.  This is all AssetProcess FileRules.
    /// </summary>
    class FileRule : System.IComparable
    {
        #region FileRule functions
        //Working vars...
        string inputDirectory = string.Empty;
        string inputFileSpec = string.Empty;
        string inputSearchPattern = string.Empty;
        string excludeFileSpec = string.Empty;
        bool recurse = false;
        bool ignorePlatformFolder = false;

        //Actual data vars...
        ActionType action;
        Regex inputRegex;
        FileOutputRule[] outputRules;

        Regex excludeRegex;

        FileDependencyRule[] depRules;

        public FileRule Clone()
        {
            FileRule newR = new FileRule();
            // Recurse is copied before Action because the Action setter recomputes the input regex
            // using Recurse. The regex itself is then overwritten with the source's.
            newR.Recurse = Recurse;
            newR.Action = Action;
            newR.IgnorePlatformFolder = IgnorePlatformFolder;
            newR.inputDirectory = inputDirectory;
            newR.inputFileSpec = inputFileSpec;
            newR.inputSearchPattern = inputSearchPattern;
            newR.inputRegex = inputRegex;
            // Each clone gets its own output rules, since every platform expands their specs with
            // its own keywords.
            if (outputRules != null)
                newR.OutputRules = System.Array.ConvertAll(outputRules, rule => rule.Clone());
            if(depRules != null)
                newR.DependencyRules = (FileDependencyRule[])depRules.Clone();
            newR.excludeFileSpec = excludeFileSpec;
            newR.excludeRegex = excludeRegex;
            return newR;
        }
        public string InputDirectory { get { return inputDirectory; } }
        public string InputFileSpec
        {
            get { return inputFileSpec; }
            set
            {
                inputFileSpec = value;
                // Example: "Tex/*.png" gives directory "Tex/" (trailing separator kept) and search
                // pattern "*.png". A spec ending in a separator gives an empty pattern.
                int dirIndex = value.LastIndexOf(Path.DirectorySeparatorChar);

                //If this is true, then we need to extract relative directory info.
                if (dirIndex >= 0)
                {
                    //Extract the directory info from the search string...
                    inputDirectory = value.Substring(0, dirIndex + 1);

                    //The search will contain things like * and ? and no directory info.
                    inputSearchPattern = "";
                    if (dirIndex < (value.Length - 1))
                        inputSearchPattern = value.Substring(dirIndex + 1);
                }
                else
                {
                    inputSearchPattern = value;
                    inputDirectory = string.Empty;
                }
                // Matching is recursive unless the action is Deploy and Recurse is off. Since
                // Recurse has no setter logic, set it before InputFileSpec or Action for it to
                // take effect.
                inputRegex = Utilities.GetRegexFromFileSpec(value, true, Action != ActionType.Deploy || Recurse);
            }
        }
        public Regex InputRegex { get { return inputRegex; } }
        public string InputSearchPattern { get { return inputSearchPattern; } }
        public ActionType Action
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
                // Reassigning the spec rebuilds the input regex, which depends on Action.
                InputFileSpec = inputFileSpec;  // Recompute regex
            }
        }
        public FileOutputRule[] OutputRules
        {
            get { return outputRules; }
            set { outputRules = value; }
        }
        public FileDependencyRule[] DependencyRules
        {
            get { return depRules; }
            set { depRules = value; }
        }
        public override string ToString()
        {
            return inputRegex.ToString();
        }

        public int CompareTo(object o)
        {
            // Longer input specs sort first and equal lengths compare as equal. Casting a
            // non-FileRule throws.
            FileRule other = (FileRule)o;
            if (InputFileSpec.Length > other.InputFileSpec.Length)
                return -1;
            if (InputFileSpec.Length < other.InputFileSpec.Length)
                return 1;
            return 0;
        }

        public string ExcludeFileSpec
        {
            get { return excludeFileSpec; }
            set
            {
                // A null value becomes an empty string, so the exclude regex is always rebuilt
                // from a non-null spec.
                excludeFileSpec = (value == null) ? String.Empty : value;
                // This uses the same recursion rule as the input regex, read at the moment the
                // spec is set.
                excludeRegex = Utilities.GetRegexFromFileSpec(excludeFileSpec, true, Action != ActionType.Deploy || Recurse);
            }
        }
        public bool Recurse { get { return recurse; } set { recurse = value; } }
        public bool IgnorePlatformFolder { get { return ignorePlatformFolder; } set { ignorePlatformFolder = value; } }
        public Regex ExcludeRegex { get { return excludeRegex; } }
        #endregion FileRule functions
    }
}
namespace Soldalio.AssetProcess
{
    using System.IO;
    using System;
    using System.Text.RegularExpressions;

    public class FileOutputRule
    {
        public enum DateCheckOptionType
        {
            NoDateCheck = 0,
            NewOnly = 1,
            AllOrNothing = 2,
        }

        private string directory;
        private string fileSpec;
        private string replaces;
        private string searchPattern;
        private string originalSpec;
        private string tool;
        private string commandLine;
        private string function;
        private ProcessType process;
        /// <summary>
        /// The value -1 means no dependency index has been assigned.
        /// </summary>
        private int depend = -1;
        private string workingDirectory = string.Empty;
        /// <summary>
        /// By default only new outputs are date-checked, and unused outputs are deleted.
        /// </summary>
        private DateCheckOptionType dateCheckOption = DateCheckOptionType.NewOnly;
        private bool deleteUnused = true;
        private Regex outputRegex;

        public FileOutputRule Clone()
        {
            return (FileOutputRule)MemberwiseClone();
        }

        #region Internals
        public string Directory { get { return directory; } }
        public string FileSpec
        {
            get { return fileSpec; }
            set
            {
                // Null is ignored, and the previous spec and derived values stay in place.
                if (value != null)
                {
                    fileSpec = value;
                    // Without a separator, Directory and SearchPattern keep whatever they held
                    // before, null at first. Only the replace string is recomputed.
                    int dirIndex = fileSpec.LastIndexOf(Path.DirectorySeparatorChar);

                    //If this is true, then we need to extract relative directory info.
                    if (dirIndex >= 0)
                    {
                        //Extract the directory info from the search string...
                        directory = fileSpec.Substring(0, dirIndex + 1);

                        //The search will contain things like * and ? and no directory info.
                        searchPattern = "";
                        if (dirIndex < (fileSpec.Length - 1))
                        {
                            // Example: "out/$ANY$.DDS" gives directory "out/" (case kept) and
                            // search pattern "*.dds".
                            searchPattern = fileSpec.Substring(dirIndex + 1).ToLower();
                            searchPattern = searchPattern.Replace("$any$", "*");
                        }
                    }

                    replaces = Utilities.GetReplaceStringFromFileSpec(fileSpec);
                }
            }
        }
        public string ReplaceString { get { return replaces; } }
        public string SearchPattern { get { return searchPattern; } }
        public string OriginalSpec { get { return originalSpec; } set { originalSpec = value; } }
        public string Tool { get { return tool; } set { tool = value; } }
        public string CommandLine { get { return commandLine; } set { commandLine = value == null ? string.Empty : value; } }
        public string Function { get { return function; } set { function = value; } }
        public ProcessType Process { get { return process; } set { process = value; } }
        public int Dependency { get { return depend; } set { depend = value; } }
        public string WorkingDirectory { get { return workingDirectory; } set { workingDirectory = value; } }
        public DateCheckOptionType DateCheckOption { get { return dateCheckOption; } set { dateCheckOption = value; } }
        #endregion Internals

        public void GenerateRegex(bool match_recursively)
        {
            // The regex is built from OriginalSpec, not FileSpec, so OriginalSpec must be set
            // first.
            outputRegex = Utilities.GetRegexFromFileSpec(originalSpec, true, match_recursively);
        }

        public Regex OutputRegex { get { return outputRegex; } }
        public bool DeleteUnused { get { return deleteUnused; } set { deleteUnused = value; } }
    }
}
namespace Soldalio.AssetProcess
{
    using System.IO;
    using System.Collections.Generic;

    /// <summary>
    /// Handles an asset file that must be checked to determine if it's out of date or not
    /// based on "INI style" rules.  This typically goes into a recursive search if the base
    /// input is from a directory.
    /// </summary>
    public class FileDependencyRule
    {
        private string inputSpec = string.Empty;
        private bool recurse = false;

        private FileInfo inputFileList;
        private DateTime inputFileListTime = DateTime.MinValue;
        private string inputFileListBaseDir = string.Empty;
        private List<string> inputListFiles = new List<string>();

        public string InputSpec { get { return inputSpec; } set { inputSpec = value; } }
        public bool Recurse { get { return recurse; } set { recurse = value; } }
        /// <summary>
        /// Setting a list file resets its recorded time so that the next check rereads it.
        /// </summary>
        public string InputFileList { get { return inputFileList.FullName; } set { inputFileList = new FileInfo(value); inputFileListTime = DateTime.MinValue; } }
        public string InputFileListBaseDir { get { return inputFileListBaseDir; } set { inputFileListBaseDir = value; } }

        public bool AreDependenciesOutOfDate(AssetProcessFile[] files)
        {
            //We get the input file times, not recording every single one, just the most recent time...
            List<string> localFiles = new List<string>();
            // An empty file-name part of InputSpec means no directory search, and only list files
            // count.
            if (!string.IsNullOrEmpty(InputSearchPattern))
            {
                localFiles = Utilities.GetAllFilesFromDirectory(InputDirectory, InputSearchPattern, recurse);
            }

            RefreshInputListFiles();
            if (inputListFiles != null)
            {
                localFiles.AddRange(inputListFiles);
            }

            // Only the newest input write time is kept.
            DateTime dependentTime = DateTime.MinValue;
            FileInfo fi;
            foreach (string s in localFiles)
            {
                fi = new FileInfo(s);
                if (fi.LastWriteTimeUtc > dependentTime)
                {
                    dependentTime = fi.LastWriteTimeUtc;
                }
            }

            //We get the outfile times, checking every time now, because every output file time must be checked.
            DateTime outFileTime = DateTime.MaxValue;
            foreach (AssetProcessFile afile in files)
            {
                foreach (FileInfo f in afile.Output)
                {
                    // The text $ANY$ is matched regardless of case.
                    if (f.Name.ToUpper().Contains("$ANY$"))
                    {
                        // For wildcard dep outputs, we will check the enclosing directory date
                        // rather than checking the outputs of the individual dependencies.  Usually
                        // this is appropriate.
                        if (f.Directory.LastWriteTimeUtc < outFileTime)
                        {
                            outFileTime = f.Directory.LastWriteTimeUtc;
                        }
                    }
                    else if ((f.LastWriteTimeUtc < outFileTime) && (f.Exists))
                    {
                        outFileTime = f.LastWriteTimeUtc;
                    }
                }
            }

            //If true, we need to process something...
            return (dependentTime > outFileTime);
        }

        string InputDirectory { get { return Path.GetDirectoryName(InputSpec); } }
        string InputSearchPattern { get { return Path.GetFileName(InputSpec); } }
        void RefreshInputListFiles()
        {
            if (inputFileList != null)
            {
                inputFileList.Refresh();
                // The list is reread only when it has been written since the last successful read.
                if (inputFileList.LastWriteTimeUtc > inputFileListTime)
                {
                    inputListFiles.Clear();
                    try
                    {
                        using (StreamReader sr = File.OpenText(inputFileList.FullName))
                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine();

                            if (!string.IsNullOrEmpty(line))
                            {
                                // Each line is a path relative to InputFileListBaseDir. Missing
                                // files are reported and left out.
                                FileInfo fi = new FileInfo(Path.Combine(inputFileListBaseDir, line.Replace('\\', Path.DirectorySeparatorChar)));
                                if (fi.Exists)
                                {
                                    inputListFiles.Add(fi.FullName);
                                }
                                else
                                {
                                    Logging.ReportError(this, "Could not open dependency file {0} from list {1}", fi.FullName, inputFileList.FullName);
                                }
                            }
                        }
                        // The time is recorded only after a full read. After an exception the list
                        // is retried on the next call, with whatever lines were gathered before
                        // the failure.
                        inputFileListTime = inputFileList.LastWriteTimeUtc;
                    }
                    catch (System.Exception)
                    {
                        Logging.ReportError(this, "Could not read input list {0}", inputFileList.FullName);
                    }
                }
            }
        }
    }
}
namespace Soldalio.AssetProcess
{
    using System.Diagnostics;
    using System.IO;
    using System.Collections.Generic;

    public class AssetProcessTaskManager
    {
        public static string BatchFileName
        {
            // The suffix is the queued spawn count at the moment of reading, so names read after
            // each enqueue differ.
            get { return global::AssetProcessTool.Properties.Resources.BATCH_FILE_NAME + "_" + SpawnTaskCount.ToString(); }
        }
        static TaskManager ToolTaskManager = new TaskManager();
        static TaskManager MainTaskManager = new TaskManager();

        public static void AddExecuteToolTask(ProcessStartInfo si, AssetProcessFile[] killfiles)
        {
            queuedSpawnProcessTasks.Add(new SpawnProcessTask(si, killfiles));
        }

        public static void ExecuteQueuedExecuteToolsBlock()
        {
            if (queuedSpawnProcessTasks.Count > 0)
            {
                FunctionTimer timer = new FunctionTimer();
                timer.Start();

                // This blocks until every tool task queued so far has finished, then clears the
                // queue.
                ToolTaskManager.AddTasks(queuedSpawnProcessTasks.ToArray());
                ToolTaskManager.BlockUntilFinishedAll();

                timer.End();
                queuedSpawnProcessTasks.Clear();
                //Just cleanup crap...
                string[] files = Directory.GetFiles(Environment.CurrentDirectory, global::AssetProcessTool.Properties.Resources.BATCH_FILE_NAME + "_*");
                foreach (string s in files)
                    File.Delete(s);
            }
        }

        public static void AbortSpawnTasks()
        {
            ToolTaskManager.ForceAbortAll();
        }

        public static void ClearSpawnTasks()
        {
            queuedSpawnProcessTasks.Clear();
        }

        public static int SpawnTaskCount
        {
            get { return queuedSpawnProcessTasks.Count; }
        }

        public static int ThreadCount
        {
            get { return ToolTaskManager.MaxActiveThreads; }
            set { ToolTaskManager.MaxActiveThreads = value; }
        }


        private static List<TaskManager.Task> queuedAssetProcessTasks = new List<TaskManager.Task>();
        private static List<SpawnProcessTask> queuedSpawnProcessTasks = new List<SpawnProcessTask>();
        public static void AddAssetProcessTask(TaskManager.Task task)
        {
            queuedAssetProcessTasks.Add(task);
        }

        public static int QueuedAssetTasksCount
        {
            get { return queuedAssetProcessTasks.Count; }
        }

        public static void AbortAssetProcessTasks()
        {
            MainTaskManager.ForceAbortAll();
        }

        public static void ClearAssetProcessTasks()
        {
            queuedAssetProcessTasks.Clear();
        }

        public static void NextAssetProcessTask()
        {
            if (queuedAssetProcessTasks.Count > 0)
            {
                // Each call hands over one task, oldest first, to the main manager.
                MainTaskManager.AddTask(queuedAssetProcessTasks[0]);
                queuedAssetProcessTasks.RemoveAt(0);
            }
        }

        public static bool AssetProcessTasksComplete
        {
            // The result covers only tasks already handed to the main manager, not those still
            // waiting in this queue.
            get { return MainTaskManager.QueryIsFinishedAll(); }
        }
    }
}
namespace Soldalio.AssetProcess
{
    internal class Logging
    {
        public delegate void StringLogger(object sender, string fmt, params object[] arg);
        private static StringLogger reportText;
        private static StringLogger reportError;
        private static StringLogger reportDebug;

        public static void ReportText(object sender, string fmt, params object[] arg)
        {
            if (reportText != null)
                reportText(sender, fmt, arg);
        }

        public static void ReportError(object sender, string fmt, params object[] arg)
        {
            if (reportError != null)
                reportError(sender, fmt, arg);
            // Errors also go to the debug handlers, so debug output holds both streams.
            if (reportDebug != null)
                reportDebug(sender, fmt, arg);
        }

        public static void ReportDebug(object sender, string fmt, params object[] arg)
        {
            if (reportDebug != null)
                reportDebug(sender, fmt, arg);
        }

        public static void AddReportTextHandler(StringLogger s)
        {
            reportText += s;
        }

        public static void AddReportErrorHandler(StringLogger s)
        {
            reportError += s;
        }

        public static void AddReportDebugHandler(StringLogger s)
        {
            reportDebug += s;
        }

        public static void ReportAll(object sender, string fmt, params object[] arg)
        {
            ReportText(sender, fmt, arg);
            // Debug handlers receive a ReportAll message twice: once through ReportError and once
            // directly.
            ReportError(sender, fmt, arg);
            ReportDebug(sender, fmt, arg);
        }

        static List<string> logs = new List<string>();
        public static void Log(string filename, string fmt, params object[] arg)
        {
            System.IO.TextWriter writer;
            // One lock serializes log writes for every file across all threads.
            lock (logs)
            {
                // The first write to a file name in this process deletes any existing file. Later
                // writes append to it.
                if (!logs.Contains(filename))
                {
                    if (System.IO.File.Exists(filename))
                    {
                        System.IO.File.Delete(filename);
                    }
                    logs.Add(filename);
                }
                // Write failures are swallowed, so logging never throws to the caller.
                try
                {
                    writer = new System.IO.StreamWriter(filename, true);
                    writer.WriteLine(string.Format(fmt, arg));
                    writer.Close();
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
