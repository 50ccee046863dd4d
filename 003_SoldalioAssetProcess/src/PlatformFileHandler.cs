namespace Soldalio.AssetProcess
{
    using Soldalio.Tools;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Holds one platform's rules, tools, keywords and languages. Handlers for the same platform
    /// are merged with CombinePlatform, so every collection here must tolerate being filled from
    /// another handler.
    /// </summary>
    internal class PlatformFileHandler
    {
        private static TaskManager AssetFileManagerTaskManager = new TaskManager();

        private const string BankStatsString = "--MAP_SPECIFIC_RENDER_STATS--";
        private const string TextLanguageWildcard = "$TEXTLANGUAGE$";
        private const string TextLanguageWildcardShort = "$TEXTLANG$";
        private const string SpeechLanguageWildcard = "$SPEECHLANGUAGE$";
        private const string SpeechLanguageWildcardShort = "$SPEECHLANG$";

        private PlatformType platformType = PlatformType.GLOBAL; //default
        private string platform = string.Empty;
        private string rootDirectory = string.Empty;
        private string gameDir = string.Empty;
        //Process and Deploy actions have two rules lists, one keyed by the full path of the file, one by only the directory path
        private SortedDictionary<string, List<FileRule>> processRules = new SortedDictionary<string, List<FileRule>>();
        /// <summary>
        /// Deploy rules are keyed by list name too, but they have no matching FileSet entry, so
        /// deploy lists can never be disabled.
        /// </summary>
        private SortedDictionary<string, List<FileRule>> deployRules = new SortedDictionary<string, List<FileRule>>();
        //Ignore rules only have one list, and are keyed by full file path
        private List<FileRule> ignoreRules = new List<FileRule>();

        private Dictionary<string, AssetTool> assetTools = new Dictionary<string, AssetTool>();
        private Dictionary<string, string> keyWords = new Dictionary<string, string>();
        private List<LanguageInfo> langSpeech = new List<LanguageInfo>();
        private List<LanguageInfo> langText = new List<LanguageInfo>();

        private bool initialized = false;
        private FileSystem fileSystem;

        /// <summary>
        /// This holds the names of the process lists in the order they were first added, with each
        /// one's enabled flag. AddRule appends a name here only once, even when many rules share
        /// it.
        /// </summary>
        private List<FileSet> processLists = new List<FileSet>();

        /// <summary>
        /// A named process list plus its enabled flag. Clone copies both, so a merged handler never
        /// shares flag state with the handler it came from.
        /// </summary>
        private class FileSet
        {
            public FileSet Clone()
            {
                return new FileSet(Name) { Enabled = Enabled };
            }

            public string Name;
            public bool Enabled;

            public FileSet(string name)
            {
                Name = name;
                Enabled = true;
            }
        }

        /// <summary>
        /// Clean constructor
        /// </summary>
        /// <param name="root"></param>
        public PlatformFileHandler(string root, string platform_id, PlatformType platform_type)
        {
            platform = platform_id;
            RootDirectory = root;
            platformType = platform_type;
            fileSystem = new FileSystem(this);
            fileSystem.Enabled = true;
        }

        /// <summary>
        /// Registers the search paths and exclusions with the file system. Call it only after all
        /// rules are added and merged, because it reads the rules as they stand right now.
        /// </summary>
        public void InitializeFilesystemLocks(string[] reserved)
        {
            FileSystem.AddGlobalIgnoreDirectories(reserved);

            List<FileRule> rules = BuildRulesList(null, ActionType.Process);
            // The sorted rule order is reversed here, so search paths are registered from the last
            // sorted rule to the first.
            rules.Reverse();
            foreach (FileRule rule in rules)
            {
				if (rule.Action == ActionType.Process)
                {
                    FileSystem.AddSearchPath(rule.InputFileSpec, rule.Recurse);
                }
            }

            foreach (FileRule rule in ignoreRules)
            {
                // Some ignore rules match only through their output regexes and carry no input
                // spec. Only rules that do have one become exclusion paths.
                if (!String.IsNullOrEmpty(rule.InputFileSpec))
                {
                    FileSystem.AddExclusionPath(rule.InputFileSpec, rule.Recurse);
                }
            }
        }

        /// <summary>
        /// See if 2 platforms are the same, if they are, combine them
        /// </summary>
        /// <param name="other"></param>
        public void CombinePlatform(PlatformFileHandler other)
        {
            //at this point, they're the same platform
            CombineKeywords(other);
            // Keywords are merged before rules, because CombineRules ends by expanding keywords.
            // Any keyword taken from the other handler is then already present when the rules are
            // rewritten.
            CombineTools(other);
            CombineRules(other);
            CombineLanguages(other);
        }

        /// <summary>
        /// Combine 2 platform handler's rules
        /// </summary>
        /// <param name="other"></param>
        private void CombineRules(PlatformFileHandler other)
        {
            List<FileRule> some;

            //process path-specific rules
            foreach (KeyValuePair<string, List<FileRule>> kvp in other.processRules)
            {
                if (processRules.TryGetValue(kvp.Key, out some) == false)
                {
                    //no list with this key, create one
                    some = new List<FileRule>();
                    foreach (FileRule rule in kvp.Value)
                    {
                        some.Add(rule.Clone());
                    }
                    processRules[kvp.Key] = some;
                }
                else
                {
                    //list exists, see if they have the same rule (reference compare)
                    foreach (FileRule rule in kvp.Value)
                    {
                        // Contains uses FileRule equality. Rules that were cloned earlier may no
                        // longer compare equal to the other handler's originals, and would then be
                        // added a second time.
                        if (some.Contains(rule) == false)
                        {
                            //not in list, add it
                            some.Add(rule.Clone());
                        }
                    }
                    processRules[kvp.Key] = some;
                }
            }

            //complete combine the process lists
            {
                // The merged process-list order is the other handler's lists first, then any of
                // ours it lacks. When a name exists in both, the other handler's enabled flag
                // wins.
                List<FileSet> otherProcessLists = new List<FileSet>();
                //deep-copy the process lists
                foreach (FileSet processList in other.processLists)
                {
                    otherProcessLists.Add(processList.Clone());
                }

                //for each of our process lists
                {
                    foreach (FileSet processList in processLists)
                    {
                        bool foundList = false;
                        //check to see if the other list has it as well
                        foreach (FileSet otherProcessList in otherProcessLists)
                        {
                            if (otherProcessList.Name == processList.Name)
                            {
                                foundList = true;
                                break;
                            }
                        }
                        //if it doesn't, then add it
                        if (foundList == false)
                        {
                            otherProcessLists.Add(processList.Clone());
                        }
                    }
                    //update our process lists
                    processLists = otherProcessLists;
                }
            }

            //process file spec-specific rules
            foreach (KeyValuePair<string, List<FileRule>> kvp in other.deployRules)
            {
                if (deployRules.TryGetValue(kvp.Key, out some) == false)
                {
                    //no list with this key, create one
                    some = new List<FileRule>();
                    foreach (FileRule rule in kvp.Value)
                    {
                        some.Add(rule.Clone());
                    }
                    // Deploy lists are sorted right after each merge. Process lists are left
                    // unsorted here, because BuildRulesList sorts them when they are used.
                    some.Sort();
                    deployRules[kvp.Key] = some;
                }
                else
                {
                    //list exists, see if they have the same rule (reference compare on the rule)
                    foreach (FileRule rule in kvp.Value)
                    {
                        if (some.Contains(rule) == false)
                        {
                            //not in list, add it
                            some.Add(rule.Clone());
                        }
                    }
                    some.Sort();
                    deployRules[kvp.Key] = some;
                }
            }

            //add in our ignore rules
            foreach (FileRule rule in other.ignoreRules)
            {
                if (ignoreRules.Contains(rule) == false)
                {
                    ignoreRules.Add(rule.Clone());
                }
            }

            // Rules cloned from the other handler may still hold unexpanded tags. This pass
            // rewrites every rule's spec, using the keywords as they are after the merge.
            ReplaceRuleKeywords();
            ignoreRules.Sort();
        }

        /// <summary>
        /// Replaces the keywords that are contained in the rule list.  This name is misleading
        /// in that it replaces any keywords in the list, not just the ones that are currently in
        /// the KeyWords dictionary.
        /// </summary>
        protected void ReplaceRuleKeywords()
        {
            //process rules
            foreach (KeyValuePair<string, List<FileRule>> kvp in processRules)
            {
                for (int v = 0; v < kvp.Value.Count; v++)
                {
                    //replace keywords
                    kvp.Value[v].InputFileSpec = ReplaceKeywordTags(kvp.Value[v].InputFileSpec);
                    for (int i = 0; i < kvp.Value[v].OutputRules.Length; i++)
                    {
                        // Output specs are always rebuilt from OriginalSpec, so re-running this
                        // after a keyword changes gives the new value. The input spec, however, is
                        // replaced in place. A tag in it that has already been expanded cannot be
                        // expanded again with a new value.
                        kvp.Value[v].OutputRules[i].FileSpec = ReplaceKeywordTags(kvp.Value[v].OutputRules[i].OriginalSpec);
                    }
                }
            }

            //deploy rules
            foreach (KeyValuePair<string, List<FileRule>> kvp in deployRules)
            {
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    //replace keywords
                    kvp.Value[i].InputFileSpec = ReplaceKeywordTags(kvp.Value[i].InputFileSpec);
                    for (int j = 0; j < kvp.Value[i].OutputRules.Length; j++)
                    {
                        kvp.Value[i].OutputRules[j].FileSpec = ReplaceKeywordTags(kvp.Value[i].OutputRules[j].OriginalSpec);
                    }
                }
            }

            //ignore rules
            for (int v = 0; v < ignoreRules.Count; v++)
            {
                //replace keywords
                ignoreRules[v].InputFileSpec = ReplaceKeywordTags(ignoreRules[v].InputFileSpec);

                // Ignore rules may have no output rules. The process and deploy loops above read
                // OutputRules.Length without checking it.
                if (ignoreRules[v].OutputRules != null)
                {
                    for (int i = 0; i < ignoreRules[v].OutputRules.Length; i++)
                    {
                        ignoreRules[v].OutputRules[i].FileSpec = ReplaceKeywordTags(ignoreRules[v].OutputRules[i].OriginalSpec);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a rule to the proper locations.
        /// </summary>
        /// <param name="rule"></param>
        public void AddRule(string list, FileRule rule)
        {
            //check for ignores
            if (rule.Action == ActionType.Ignore)
            {
                // Ignore rules use their output rules as regexes, so the regexes are built at the
                // moment the rule is added. Process and deploy rules are not given this step here.
                for (int i = 0; i < rule.OutputRules.Length; i++)
                {
                    rule.OutputRules[i].GenerateRegex(rule.Recurse);
                }
                //this rule is an ignore rule, so we just add it and don't worry about adding it to any data structures
                ignoreRules.Add(rule);
                return;
            }

            //check for process and deploy action types
            SortedDictionary<string, List<FileRule>> targetRuleList = null;
            // FlushTools, DeleteUnused and FlushDependencies rules share the process lists. So
            // BuildRulesList(…, Process) returns them mixed in with the true Process rules.
            if (rule.Action == ActionType.Process || rule.Action == ActionType.FlushTools || rule.Action == ActionType.DeleteUnused || rule.Action == ActionType.FlushDependencies)
            {
                targetRuleList = processRules;
                bool found = false;
                for (int i = 0; i < processLists.Count; i++)
                {
                    if (processLists[i].Name == list)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    // Every new process list starts enabled. Adding more rules to an existing list
                    // keeps whatever flag that list already has.
                    this.processLists.Add(new FileSet(list));
                }
            }
            else
            {
                targetRuleList = deployRules;
            }

            List<FileRule> ruleList;
            if (targetRuleList.TryGetValue(list, out ruleList) == false)
            {
                //no exact list by that name, create it
                ruleList = new List<FileRule>();
            }

            //add the rule into the list
            ruleList.Add(rule);
            targetRuleList[list] = ruleList;
        }

        /// <summary>
        /// Combines 2 platform handler's set of tools
        /// </summary>
        /// <param name="other"></param>
        private void CombineTools(PlatformFileHandler other)
        {
            AssetTool otherTool;
            AssetTool myTool;
            foreach (var kvp in other.assetTools)
            {
                if (assetTools.ContainsKey(kvp.Key))
                {
                    myTool = assetTools[kvp.Key];
                    otherTool = kvp.Value;
                    
                    //we want to append the command lines together
                    myTool.AdditionalCommandLine = myTool.AdditionalCommandLine + " " + otherTool.AdditionalCommandLine; 
                    myTool.DistributedAdditionalCommandLine = myTool.DistributedAdditionalCommandLine + " " + otherTool.DistributedAdditionalCommandLine;
                    // BatchSize always takes the other tool's value, even when that value is 0.
                    // Batch types, Path and DebugPath instead keep our value unless ours is unset.
                    myTool.BatchSize = otherTool.BatchSize;
                    if (myTool.Batch == AssetTool.BatchType.Invalid)
                        myTool.Batch = otherTool.Batch;
                    if (myTool.DistributedBatch == AssetTool.BatchType.Invalid)
                        myTool.DistributedBatch = otherTool.DistributedBatch;

                    if (String.IsNullOrEmpty(myTool.Path))
                        myTool.Path = otherTool.Path;

                    if (String.IsNullOrEmpty(myTool.DebugPath))
                        myTool.DebugPath = otherTool.DebugPath;
                }
                else
                {
                    // A tool object that exists only in the other handler is added by reference,
                    // not cloned. Later merges that change it also change what the other handler
                    // sees.
                    assetTools.Add(kvp.Value.Name, kvp.Value);
                }
            }

            Logging.ReportDebug("CombineTools", "{0} Tools", Platform);
            foreach (var kvp in assetTools)
            {
                Logging.ReportDebug("CombineTools", "\t{0} - {1}, {2}, {3}, {4}, {5}", kvp.Value.Name, kvp.Value.Path, kvp.Value.AdditionalCommandLine,
                    kvp.Value.DistributedAdditionalCommandLine, kvp.Value.Batch.ToString(), kvp.Value.DistributedBatch.ToString()); 
            }
        }

        /// <summary>
        /// Adds a tool (by key)
        /// </summary>
        /// <param name="tool"></param>
        public void AddTool(AssetTool tool)
        {
            // Dictionary.Add throws if a tool with the same name was already added.
            assetTools.Add(tool.Name, tool);
        }

        public void AddSpeechLocalization(string language)
        {
            // The language may be given by full name or by abbreviation. An unknown language is
            // silently ignored, and a repeated one is added only once.
            LanguageInfo info = Language.LanguageFromName(language);
            if (info == null)
            {
                info = Language.LanguageFromAbbrev(language);
            }
            if ((info != null) && (!langSpeech.Contains(info)))
            {
                langSpeech.Add(info);
            }
        }

        public void AddTextLocalization(string language)
        {
            LanguageInfo info = Language.LanguageFromName(language);
            if (info == null)
            {
                info = Language.LanguageFromAbbrev(language);
            }
            if ((info != null) && (!langText.Contains(info)))
            {
                langText.Add(info);
            }
        }

        private void CombineLanguages(PlatformFileHandler other)
        {
            foreach (LanguageInfo lang in other.langSpeech)
            {
                if (!this.langSpeech.Contains(lang))
                {
                    this.langSpeech.Add(lang);
                }
            }

            foreach (LanguageInfo lang in other.langText)
            {
                if (!this.langText.Contains(lang))
                {
                    this.langText.Add(lang);
                }
            }

            Logging.ReportDebug("CombineLanguages", "Speech Localization {0}", Platform);
            // Only the other handler's languages are logged here, not the merged result.
            foreach (LanguageInfo lang in other.langSpeech)
            {
                Logging.ReportDebug("CombineLanguages", "\t{0}", lang.FullName);
            }

            Logging.ReportDebug("CombineLanguages", "Text Localization {0}", Platform);
            foreach (LanguageInfo lang in other.langText)
            {
                Logging.ReportDebug("CombineLanguages", "\t{0}", lang.FullName);
            }
        }

        /// <summary>
        /// Combines 2 platform's keywords
        /// </summary>
        /// <param name="other"></param>
        private void CombineKeywords(PlatformFileHandler other)
        {
            foreach (KeyValuePair<string, string> kvp in other.keyWords)
            {
                // On a key collision, our own keyword value is kept over the other handler's.
                if (keyWords.ContainsKey(kvp.Key) == false)
                {
                    keyWords[kvp.Key] = kvp.Value;
                }
            }

            Logging.ReportDebug("CombineKeywords", "{0} Keywords", Platform);
            foreach (KeyValuePair<string, string> kvp in keyWords)
            {
                Logging.ReportDebug("CombineKeywords", "\t{0} - {1}", kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Adds or Replaces a key word
        /// When they're replaced, then you have to update the rules
        /// </summary>
        /// <param name="key"></param>
        /// <param name="replace"></param>
        public void AddKeyword(string key, string replace)
        {
            // Setting a keyword re-expands all rules at once. Under the in-place rule above, only
            // output specs pick up a changed value.
            keyWords[key] = replace;
            ReplaceRuleKeywords();
        }

        /// <summary>
        /// Search for a list of files from the given directory(s)
        /// </summary>
        /// <param name="include"></param>
        /// <param name="exclude"></param>
        /// <param name="recurse"></param>
        /// <returns></returns>
        public AssetProcessFile[] GetFileList(string include, string exclude, bool new_only, bool isRooted, bool recurse)
        {
            FunctionTimer timer = new FunctionTimer();
            timer.Start();

            AssetProcessFile[] files = FileSystem.GetFiles(include, exclude, recurse);

            timer.End();
            if (!String.IsNullOrEmpty(exclude))
            {
                Logging.ReportDebug("BuildFileList", "include: {0} exclude: {1} ({2})", include, exclude, timer);
            }
            else
            {
                Logging.ReportDebug("BuildFileList", "include: {0} ({1})", include, timer);
            }

            return files;
        }

        public string GetRootDirectory()
        {
            //Game\Data
            return Path.Combine(RootDirectory, GameDir);
        }
        
        /// <summary>
        /// Cause the directory to be re-"read" on the next GetFiles call
        /// </summary>
        public void ForceRefreshDirectory(string directory)
        {
            FileSystem.ForceRefreshDirectory(directory);
        }

        #region GetFiles
        
        /// <summary>
        /// Given an input filename, calculate the name of the output file
        /// If no output rule matches the input filename, then a warning must be raised
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public FileInfo[] GetOutputFile(string filename)
        {
            // Uses all process lists, whether enabled or not, because GetProcessFileLists defaults
            // enabled_only to false.
            return GetOutputFile(filename, BuildRulesList(null, ActionType.Process));
        }

        public FileInfo[] GetOutputFile(string filename, List<FileRule> rules)
        {
            List<FileInfo> output_file_list = new List<FileInfo>();

            // Example: platform "pc" gives "\\PC\\". Filename matching is on upper case; output
            // names keep the case of the input and the output spec.
            string cur_platform = String.Format("\\{0}\\", Platform).ToUpper();
            string intermediate_platform = cur_platform;
            // If the filename contains the folder of some other platform, that folder becomes the
            // intermediate platform. When several match, the last one in AllPlatformDirs wins.
            foreach (string platformDir in AssetFileManager.AllPlatformDirs)
            {
                if (platformDir == cur_platform) continue; // don't bother checking
                if (filename.Contains(platformDir))
                {
                    intermediate_platform = platformDir;
                }
            }
            bool isOnIntermediatePlatform = filename.Contains(intermediate_platform);
            // look for a change of scenery -- if the current platform is FOO and we found that the filename references
            // platform directory BAR; it's possible that a process rule exists for that platform dir (which would get
            // deployed to the current platform);  *but* if the process rule specifcally indicates that it should not be carried over
            // when deploying to a different platform, we need to skip this file

            foreach (FileRule rule in rules)
            {
                if (rule.InputRegex != null)
                {
                    if (rule.InputRegex.IsMatch(filename))
                    {
                        // Check if the rule has an exclusion-regex which matches this file.
                        // If it has and it matches, we can skip this rule.
                        if (rule.ExcludeRegex != null && rule.ExcludeRegex.IsMatch(filename))
                            continue;

                        // NOTE: processing rules do not transfer over between platform directories
                        if (isOnIntermediatePlatform)
                        {
                            // The first matching rule that applies to a file in another platform's
                            // folder, and does not ignore platform folders, ends the whole lookup
                            // with no outputs. Any outputs from earlier rules are thrown away.
                            if (!rule.IgnorePlatformFolder && (cur_platform != intermediate_platform))
                            {
                                return new FileInfo[] { };
                            }
                        }

                        // Every matching rule adds outputs, so one input can yield outputs from
                        // several rules.
                        for (int i = 0; i < rule.OutputRules.Length; i++)
                        {
                            string replaced = rule.InputRegex.Replace(filename, rule.OutputRules[i].ReplaceString);
                            if (isOnIntermediatePlatform)
                            {
                                // Removes the other platform's folder from the output path. For
                                // example, "\\X\\FOO\\XBOX360\\A.B" becomes "\\X\\FOO\\A.B".
                                replaced = replaced.Replace(intermediate_platform, "\\");
                            }

                            string[] localizedFiles = null;
                            // The generic tags are checked in lower case and expand against every
                            // language. The text and speech tags are upper case and expand against
                            // this platform's own languages.
                            if (replaced.Contains("$language$") || replaced.Contains("$lang$"))
                            {
                                localizedFiles = Language.GetLocalizedFileNames(replaced);
                            }
                            else if (replaced.Contains(TextLanguageWildcard) || replaced.Contains(TextLanguageWildcardShort))
                            {
                                localizedFiles = Language.GetLocalizedFileNames(replaced, TextLanguageWildcard, TextLanguageWildcardShort, langText.ToArray());
                            }
                            else if (replaced.Contains(SpeechLanguageWildcard) || replaced.Contains(SpeechLanguageWildcardShort))
                            {
                                localizedFiles = Language.GetLocalizedFileNames(replaced, SpeechLanguageWildcard, SpeechLanguageWildcardShort, langSpeech.ToArray());
                            }
                            if (localizedFiles != null)
                            {
                                foreach (string localizedFileName in localizedFiles)
                                {
                                    FileInfo output = new FileInfo(localizedFileName);
                                    output_file_list.Add(output);
                                }
                            }
                            else
                            {
                                FileInfo output = new FileInfo(replaced);
                                output_file_list.Add(output);
                            }
                        }
                    }
                }
            }
            return output_file_list.ToArray();
        }
        #endregion

        /// <summary>
        /// No platforms should override this.  It looks for files that have a deployment rule, then finds the output files.
        /// </summary>
        /// <returns></returns>
        public AssetProcessFile[] GetDeploymentFiles(string[] deployLists)
        {
            // Passing null deploy lists means every deploy list is used.
            List<FileRule> rules = BuildRulesList(deployLists, ActionType.Deploy);
            FunctionTimer timer = new FunctionTimer();
            timer.Start();

            List<string> lists = new List<string>();
            foreach (FileRule rule in rules)
            {
                string[] foundFiles = null;
                string searchPattern = rule.InputSearchPattern;
                if (searchPattern.Contains("$language$") || searchPattern.Contains("$lang$"))
                {
                    foundFiles = Language.GetLocalizedFileNames(searchPattern);
                }
                else if (searchPattern.Contains(TextLanguageWildcard) || searchPattern.Contains(TextLanguageWildcardShort))
                {
                    foundFiles = Language.GetLocalizedFileNames(searchPattern, TextLanguageWildcard, TextLanguageWildcardShort, langText.ToArray());
                }
                else if (searchPattern.Contains(SpeechLanguageWildcard) || searchPattern.Contains(SpeechLanguageWildcardShort))
                {
                    foundFiles = Language.GetLocalizedFileNames(searchPattern, SpeechLanguageWildcard, SpeechLanguageWildcardShort, langSpeech.ToArray());
                }
                else
                {
                    // A pattern without a language tag is searched as it is. A tagged pattern is
                    // searched once for each language variant.
                    foundFiles = new string[] { searchPattern };
                }
                for (int i = 0; i < foundFiles.Length; i++)
                {
                    lists.AddRange(Utilities.GetAllFilesFromDirectory(rule.InputDirectory, foundFiles[i], true));
                }
            }
            
            List<AssetProcessFile> output = new List<AssetProcessFile>();
            FileInfo[] myOutputFiles;
            foreach (string filename in lists)
            {
                // Files are mapped through the deploy rules, not the process rules. A found file
                // with no output is dropped.
                myOutputFiles = GetOutputFile(filename, rules);
                if (myOutputFiles.Length > 0)
                {
                    output.Add(new AssetProcessFile(new FileInfo(filename), myOutputFiles));
                }
            }
            timer.End();
            Logging.ReportDebug("GetDeploymentFiles", "{0}: {1} deployment files found ({2})", this.Platform, output.Count, timer);
            return output.ToArray();
        }

        public string[] GetProcessFileLists(ActionType processType, bool enabled_only)
        {
            switch (processType)
            {
                case ActionType.Process:
                    {
                        List<string> lists = new List<string>();
                        foreach (FileSet processList in processLists)
                        {
                            // When enabled_only is false, disabled lists are still returned.
                            if (processList.Enabled || !enabled_only)
                            {
                                lists.Add(processList.Name);
                            }
                        }
                        return lists.ToArray();
                    }
                case ActionType.Deploy:
                    {
                        string[] lists = new string[deployRules.Keys.Count];
                        deployRules.Keys.CopyTo(lists, 0);
                        return lists;
                    }
                case ActionType.Ignore:
                default:
                    return new string[] { };
            }
        }

        public string[] GetProcessFileLists(ActionType processType)
        {
            return GetProcessFileLists(processType, false);
        }

        public List<FileRule> BuildRulesList(string[] lists, ActionType processType)
        {
            // The live ignore list is returned, not a copy, so callers that sort it or add to it
            // change this handler.
            if (processType == ActionType.Ignore)
            {
                return ignoreRules;
            }
            SortedDictionary<string, List<FileRule>> targetRuleList = null;
            if (processType == ActionType.Process)
            {
                targetRuleList = processRules;
            }
            else
            {
                targetRuleList = deployRules;
            }

            List<FileRule> rules = new List<FileRule>();

            if (lists == null)
            {
                lists = GetProcessFileLists(processType);
            }

            //build out the rules lists
            foreach (string list in lists)
            {
                List<FileRule> sub_list;
                // List names with no rules are skipped without any error.
                if (targetRuleList.TryGetValue(list, out sub_list))
                {
                    rules.AddRange(sub_list);
                }
            }

            //sort the rules based on priority and urgency, then pump them
            rules.Sort();

            return rules;
        }

        #region DeleteFilesMethods

        /// <summary>
        /// Hands the files of the data directory, and of the deletable output directories outside of it,
        /// to the file system for removal of unused files.
        /// </summary>
        /// <returns></returns>
        public int DeleteUnusedFiles()
        {
            // Unused files can only be recognised when every file has been processed, so a partial
            // run deletes nothing.
            if (Program.Instance.PartialProcess)
            {
                Logging.ReportText("DeleteUnusedFiles", "Partial process in progress, no deletes can take place");
                return 0;
            }

            FunctionTimer timer = new FunctionTimer();
            timer.Start();

            //first, build a list of files in the $Root$\Data
            List<string> halflife = new List<string>();
            // This is the data root as given by the keywords. The output directories below are
            // compared to it without regard to case.
            string full_root = ReplaceKeywordTags("$Root$" + "\\" + "$data$");

            halflife.AddRange(Utilities.GetAllFilesFromDirectory(full_root, "*.*", true));
            //next, add the files of the deletable output directories
            List<FileRule> rules = BuildRulesList(null, ActionType.Process);

            foreach (FileRule spec in rules)
            {
                for (int i = 0; i < spec.OutputRules.Length; i++)
                {
                    // only store the file information for files that are not already in the Data
                    // and that are allowed to be deleted
                    if (!spec.OutputRules[i].Directory.ToUpper().Contains(full_root.ToUpper()) && spec.OutputRules[i].DeleteUnused)
                    {
                        halflife.AddRange(Utilities.GetAllFilesFromDirectory(spec.OutputRules[i].Directory, "*.*", true));
                    }
                }
            }

            int count = FileSystem.DeleteUnusedFiles(halflife);
            timer.End();
            Logging.ReportText("DeleteUnusedFiles", "{0}: Deleted {1} files ({2})", this.Platform, count, timer);
            // Always returns 0. The real count is only logged.
            return 0;
        }

        /// <summary>
        /// Shortfuse delete of all platform files.
        /// </summary>
        /// <returns></returns>
        public int DeleteOutputFiles()
        {
            return DeleteOutputFiles(GetProcessFileLists(ActionType.Process));
        }

        public int DeleteOutputFiles(string[] lists)
        {
            FunctionTimer timer = new FunctionTimer();
            timer.Start();

            //build a list of files generated
            List<string> filesToDelete = new List<string>();

            List<FileRule> rules = BuildRulesList(lists, ActionType.Process);

            foreach (FileRule spec in rules)
            {
                for (int i = 0; i < spec.OutputRules.Length; i++)
                {
                    filesToDelete.AddRange(Utilities.GetAllFilesFromDirectory(spec.OutputRules[i].Directory, spec.OutputRules[i].SearchPattern, true));
                }
            }
            int count = FileSystem.DeleteValidOutputFiles(filesToDelete);
            timer.End();
            Logging.ReportText("DeleteOutputFiles", "{0}: Deleted {1} files ({2})", this.Platform, count, timer);

            // Always returns 0. The real count is only logged.
            return 0;
        }

        public int DeleteOutputFiles(AssetProcessFile[] files, FileRule rule, int output_index)
        {
            FunctionTimer timer = new FunctionTimer();
            timer.Start();
            int final_file_count = 0;
            foreach (AssetProcessFile file in files)
            {
                for (int i = 0; i < file.Output.Length; i++)
                {
                    // Example: output_index -1 selects every output. Otherwise it selects output i
                    // itself, plus any output whose rule marks it as dependent on output_index.
                    if (output_index == -1 || output_index == i ||
                        (rule != null && rule.OutputRules.Length>i && rule.OutputRules[i].Dependency == output_index))
                    {
                        // An output path with the $any$ tag cannot name a single file. Everything
                        // matching the rule's output search pattern is deleted instead. This
                        // branch reads rule, so rule must be non-null here.
                        if (file.Output[i].FullName.ToLower().Contains("$any$"))
                        {
                            List<String> filesToDelete = Utilities.GetAllFilesFromDirectory(rule.OutputRules[i].Directory, 
                                rule.OutputRules[i].SearchPattern, true);
                            foreach (String filename in filesToDelete)
                            {
                                Logging.ReportDebug("DeleteFile", filename);
                                try
                                {
                                    File.Delete(filename);
                                }
                                catch (Exception ex)
                                {
                                    Logging.ReportError(this, "DeleteFile error {0}", ex.Message);
                                    // A failed delete is logged and left out of the count, and the
                                    // loop moves on.
                                    continue;
                                }
                                final_file_count++;
                            }
                        }
                        else
                        {
                            // Refresh updates Exists, so a file deleted earlier through another
                            // output entry is skipped.
                            file.Output[i].Refresh();
                            if (file.Output[i].Exists)
                            {
                                Logging.ReportDebug("DeleteFile", file.Output[i].FullName);
                                try
                                {
                                    // Read-only files would make Delete throw, so that flag is
                                    // cleared first.
                                    file.Output[i].Attributes = file.Output[i].Attributes & (~FileAttributes.ReadOnly);
                                    file.Output[i].Delete();
                                }
                                catch (Exception ex)
                                {
                                    Logging.ReportError(this, "DeleteFile error {0}", ex.Message);
                                    continue;
                                }
                                final_file_count++;
                            }
                        }
                    }
                }
            }

            timer.End();
            Logging.ReportText("DeleteOutputFiles", "{0}: Deleted {1} files ({2})", this.Platform, final_file_count, timer);

            return final_file_count;
        }

        #endregion

        #region ToolsAndBuilds

        public string ReplaceKeywordTags(string cmdline)
        {
            if (cmdline == null) return String.Empty;
            // $Root$ and $BatchFile$ are replaced before the user keywords, so a keyword value may
            // contain them without being expanded. Replace is case-sensitive. Backslashes in the
            // config become this system's separator.
            string ret_val = cmdline.Replace("$Root$", Path.Combine(RootDirectory, GameDir));
            ret_val = ret_val.Replace("$BatchFile$", Path.Combine(RootDirectory, AssetProcessTaskManager.BatchFileName));
            foreach (var kvp in keyWords)
            {
                ret_val = ret_val.Replace(kvp.Key, kvp.Value);
            }

            return ret_val.Replace('\\', Path.DirectorySeparatorChar);
        }

        public string ReplaceKeywordTags(string cmdline, string infile, string outfile)
        {
            string ret_val = ReplaceKeywordTags(cmdline);
            ret_val = ret_val.Replace("$InFile$", infile);
            ret_val = ret_val.Replace("$OutFile$", outfile);
            // $InDir$ and $OutDir$ are only replaced when a file is given. Otherwise those tags
            // stay in the command line.
            if (!String.IsNullOrEmpty(infile))
            {
                ret_val = ret_val.Replace("$InDir$", Path.GetDirectoryName(infile));
            }
            if (!String.IsNullOrEmpty(outfile))
            {
                ret_val = ret_val.Replace("$OutDir$", Path.GetDirectoryName(outfile));
            }

            return ret_val;
        }

        public string BuildPlatformCommandline(AssetTool tool, string commandLine, bool distributed, string infile, string outfile)
        {
            if (distributed)
            {
                return ReplaceKeywordTags(commandLine + " " + tool.DistributedAdditionalCommandLine, infile, outfile);
            }
            else
            {
                return ReplaceKeywordTags(commandLine + " " + tool.AdditionalCommandLine, infile, outfile);
            }
        }

        public ProcessStartInfo GetToolProcessStartInfo(AssetTool tool, bool useDebug, ProcessStartInfo startInfo, 
            string commandLine, bool distributed, string infile, string outfile)
        {
            string strCommandLine = BuildPlatformCommandline(tool, commandLine, distributed, infile, outfile);
            ProcessStartInfo processStartInfo = (startInfo != null) ? startInfo : (new ProcessStartInfo());

            // The debug tool path is used when asked for. AssetTool falls back to the release path
            // when no debug path is set.
            string toolPath = Path.Combine(RootDirectory, useDebug ? tool.DebugPath : tool.Path);

            string realPath = toolPath;

            //set up process start info to tool
            //redirect stderr...if it's written to directly, we won't see it
            processStartInfo.RedirectStandardOutput = false;
            // Standard error is redirected. Whatever starts the process must read it, or the tool
            // can block once the pipe fills.
            processStartInfo.RedirectStandardError = true;
            processStartInfo.FileName = realPath;
            processStartInfo.Arguments = strCommandLine;
            // EnvironmentVariables may be changed only when UseShellExecute is false.
            processStartInfo.UseShellExecute = false;
            processStartInfo.CreateNoWindow = true;

            //set properties of the process
            processStartInfo.EnvironmentVariables["PATH"] = processStartInfo.EnvironmentVariables["PATH"] + Path.PathSeparator + RootDirectory + @"\..\Tools\Bin";

            return processStartInfo;
        }

        public bool ExecuteTool(string toolName, bool useDebug, ProcessStartInfo inputStartInfo, string commandLine, bool distributed)
        {
            // GetTool returns null for an unknown name, so a wrong tool name fails when the start
            // info is built.
            AssetTool tool = GetTool(toolName);

            ProcessStartInfo info = GetToolProcessStartInfo(tool, useDebug, inputStartInfo, commandLine, distributed, String.Empty, String.Empty);

            if (info != null)
            {
                Utilities.SpawnProcessBlock(info);
            }
            // Always returns false, whether the tool runs or not.
            return false;
        }

        public AssetTool GetTool(string name)
        {
            AssetTool myTool = null;
            if (assetTools.TryGetValue(name, out myTool))
            {
                return myTool;
            }

            return null;
        }
        #endregion

        #region PlatformProperties

        /// <summary>
        /// This is the platform name, used for _only_ checking logic and to make sure where you are
        /// Don't set it, use the factory class (AssetFileManager) to create a new platform
        /// </summary>
        public string Platform
        {
            get { return platform; }
            set { platform = value; }
        }

        /// <summary>
        /// This is the full game path, NOT including the Data directory
        /// </summary>
        public string RootDirectory
        {
            get { return rootDirectory; }
            set
            {
                rootDirectory = value;
                // Trailing separators are removed so that Path.Combine and string appends don't
                // produce doubled separators.
                rootDirectory = rootDirectory.TrimEnd(new char[] { Path.DirectorySeparatorChar });
            }
        }

        public string GameDir
        {
            get
            {
                return gameDir;
            }
            set
            {
                gameDir = value;
            }
        }

        public LanguageInfo[] SpeechLanguages
        {
            get
            {
                return langSpeech.ToArray();
            }
        }

        public LanguageInfo[] TextLanguages
        {
            get
            {
                return langText.ToArray();
            }
        }

        public Dictionary<string, string> KeyWords
        {
            get { return keyWords; }
        }


        public FileSystem FileSystem
        {
            get { return fileSystem; }
        }

        public bool Initialized
        {
            get { return initialized; }
            set { initialized = value; }
        }

        /// <summary>
        /// Returns null when the named list does not exist, or when the action is not Process,
        /// Ignore or Deploy.
        /// </summary>
        public List<FileRule> GetRulesFromList(string list, ActionType action)
        {
            List<FileRule> rules = null;

            switch (action) 
            {
                case ActionType.Process:
                    processRules.TryGetValue(list, out rules);
                    break;
                case ActionType.Ignore:
                    rules = ignoreRules;
                    break;
                case ActionType.Deploy:
                    deployRules.TryGetValue(list, out rules);
                    break;
                default:
                    break;
            }

            return rules;
        }

        #endregion

        #region Hacks
        public void ResetFileSystem()
        {
            //hack, yeah I know
            if (fileSystem != null)
            {
                fileSystem.Reset();
            }
        }
        #endregion

        public PlatformType PlatformTypeValue
        {
            get
            {
                return platformType;
            }
        }


        public bool IsFileSetEnabled(string list)
        {
            for (int i = 0; i < processLists.Count; i++)
            {
                if (processLists[i].Name == list)
                {
                    return processLists[i].Enabled;
                }
            }
            // An unknown list reports as disabled, and so do deploy lists.
            return false;
        }

        public void EnableFileSet(string list, bool enabled)
        {
            for (int i = 0; i < processLists.Count; i++)
            {
                if (processLists[i].Name == list)
                {
                    processLists[i].Enabled = enabled;
                    // Only the first list with a matching name is changed. An unknown name is
                    // ignored.
                    return;
                }
            }
        }

        public void EnableAllFileSets(bool enabled)
        {
            for (int i = 0; i < processLists.Count; i++)
            {
                processLists[i].Enabled = enabled;
            }
        }
    }
}
