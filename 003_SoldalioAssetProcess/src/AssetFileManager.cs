using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

using Soldalio.Tools;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Soldalio.AssetProcess
{
    /// <summary>
	/// The AssetFileManager class is responsible for the parsing and applying of the XML Asset Processing files. 
	/// Once an XML file is parsed the AssetFileManager can be used to get a list of the files to process,
	/// returning AssetProcessFile structures to conain the input file and a dependency list. The AssetFileManager
	/// can also be used to get lists of localized languages (defined in the platform section of the XML) and to
	/// get lists of tools that need to be executued.  A Z level apppication would just need to retrieve the lists
	/// and execute the files.
	/// </summary>
    class AssetFileManager
    {
		/// <summary>
		/// Settings of the active configuration, taken from the AssetProcessTool in DoAssetProcess.
		/// CleanIfRequired and RunAssetProcessRule read stored tool versions from it, so it must be
		/// assigned before either runs. DoAssetProcess writes ToolsVersionsUsed back into it at the
		/// end.
		/// </summary>
		Settings.PerConfigSettings configSettings;

		// Keep track of any tools that are used so that we can tell if there versions are out of date.
		Dictionary<string, string> ToolsVersionsUsed = new Dictionary<string, string>();

        // Overall information for the Asset File Manager
		string gameName = String.Empty;
        /// <summary>
        /// Value of the Directory attribute on the AssetProcess element, or empty when absent. It
        /// is joined under RootDirectory to build rule input, output and dependency paths, and is
        /// copied into every platform handler as GameDir.
        /// </summary>
        string gameDir = String.Empty;
		/// <summary>
		/// Handlers keyed by the Platform element's Name attribute; the key "*" marks the global
		/// platform whose settings are merged into the others after loading.
		/// </summary>
		Dictionary<string, PlatformFileHandler> platformHandlers = new Dictionary<string, PlatformFileHandler>();
		string rootDirectory = string.Empty;
		string configFile = string.Empty;
		/// <summary>
		/// Set at construction and again whenever a configuration file is opened successfully;
		/// exposed as CreationTime.
		/// </summary>
		DateTime timeStamp = DateTime.Now;

        ///Mapping from output file to the collection of input files.
        ///This help define when output files are getting clobber.
        Dictionary<string, HashSet<string>> outputToInputFiles = new Dictionary<string,HashSet<string>>();

        /// <summary>
        /// Static, so shared by every AssetFileManager in the process. Each loaded platform adds an
        /// entry of the form "\NAME\" with the name upper-cased, e.g. "pc" gives "\PC\".
        /// </summary>
        public static List<string> AllPlatformDirs = new List<string>();


		/// <summary>
		/// Constructor for an AssetFileManager with a config file name and a root directory name.
		/// </summary>
		/// <param name="config_file"></param>
		/// <param name="root_dir"></param>
        public AssetFileManager(string config_file, string root_dir)
		{
			// Initialize returns false only when the configuration file or its directory cannot be
			// found, so a missing file reaches callers as this exception rather than as a
			// half-built manager.
			if(!Initialize(config_file, root_dir, true))
			{
				throw new Exception("Unable to load configuration file");
			}
		}


		/// <summary>
		/// Initialization function for the AssetFileManager
		/// </summary>
		/// <param name="config_file">Name of the XML Asset Processing file to read</param>
		/// <param name="root_dir"></param>
		/// <param name="forceReloadConfigurations"></param>
		/// <returns></returns>
		public bool Initialize(string config_file, string root_dir, bool forceReloadConfigurations)
		{
			// The setter adds a trailing separator, so later string joins and Path.Combine calls
			// see one separator.
			RootDirectory = root_dir;
			//Need to used the root for the global definition of where taht data is.
			System.Environment.SetEnvironmentVariable("PGUserAssetRoot", root_dir, EnvironmentVariableTarget.User);
			// Passing forceReloadConfigurations as false keeps already loaded handlers, so a
			// further file can add platforms while names seen before are skipped by LoadPlatform.
			return ReadConfigurationFile(config_file, forceReloadConfigurations);
		}

        /// <summary>
        /// Parses the configuration in one forward pass with an XmlTextReader, then merges the
        /// global platform and initializes file-system locks. Returns false when the file or its
        /// directory is missing, otherwise true.
        /// </summary>
        private bool ReadConfigurationFile(string file, bool forceReloadConfigurations)
		{
			XmlTextReader commandReader = null;
			try
			{
				// Opening can throw FileNotFoundException or DirectoryNotFoundException, both
				// caught below; configFile and timeStamp are only updated once the open has
				// succeeded.
				commandReader = new XmlTextReader(file, File.OpenRead(file));
				commandReader.WhitespaceHandling = WhitespaceHandling.None;
                var fileInfo = new FileInfo(file);
				// Stored as a lower-cased full path, so a relative name is first resolved against
				// the current directory and then lower-cased.
				configFile = fileInfo.FullName.ToLower();
				timeStamp = DateTime.Now;
			}
			catch(FileNotFoundException ex)
			{
                Logging.ReportText("ReadConfigurationFile", ex.Message);
				return false;
			}
			catch (DirectoryNotFoundException ex)
			{
                Logging.ReportText("ReadConfigurationFile", ex.Message);
				return false;
			}

            // Handlers are cleared only on a forced reload. Otherwise handlers from an earlier
            // file stay, and LoadPlatform skips any Platform whose name is already present.
            if (forceReloadConfigurations)
            {
                platformHandlers.Clear();
            }

            bool success = true;
			while(commandReader.Read())
			{
				// Only content inside an AssetProcess element is interpreted; elements outside it
				// are read past.
				if(commandReader.NodeType == XmlNodeType.Element && commandReader.Name == "AssetProcess")
				{
                    gameName = commandReader.GetAttribute("Game");
                    // GetAttribute yields null for a missing attribute; normalising to empty keeps
                    // later Path.Combine calls from receiving null.
                    gameName = string.IsNullOrEmpty(gameName) ? string.Empty : gameName;
                    gameDir = commandReader.GetAttribute("Directory");
                    gameDir = string.IsNullOrEmpty(gameDir) ? string.Empty : gameDir;

					while(commandReader.Read())
					{
						if(commandReader.NodeType == XmlNodeType.EndElement && commandReader.Name == "AssetProcess")
						{
							break;
						}

                        if(commandReader.NodeType == XmlNodeType.Element)
                        {
                            switch (commandReader.Name)
                            {
                                // Plugin elements are recognised but ignored.
                                case "Plugin":
			                    break;
                                case "Platform":
                                {
                                    // LoadPlatform consumes the reader through the platform's
                                    // content, so this loop resumes after that platform block.
                                    LoadPlatform(commandReader);
                                }
                                break;
                            }
                        }
					}
				}
			}

            // The reader is closed before merging because the merge and lock setup only use the
            // handlers already built.
            commandReader.Close();


            PlatformFileHandler globalPlatform = null;
            // Merging happens only when a "*" platform was declared. Without one, handlers are
            // left as loaded and InitializeFilesystemLocks is not called here.
            platformHandlers.TryGetValue("*", out globalPlatform);
            if(globalPlatform != null)
            {
                //The list of all platforms names.
                var platformNames = new List<string>();
                foreach(var platformhandler in platformHandlers)
                {
                    var platform = platformhandler.Value;

                    // Initialized guards handlers kept from an earlier load so they are not merged
                    // a second time; the global handler is never merged into itself.
                    if(!platform.Initialized
                        && platform != globalPlatform)
                    {
                        platform.CombinePlatform(globalPlatform);
                    }

                    platformNames.Add(platform.Platform);
                    // Every handler, the global one included, gets the game directory from the
                    // AssetProcess element.
                    platform.GameDir = GameDir;
                }

                //The file system has to be loaded after we combine
                //the game dir and the global platform
                foreach(var platformhandler in platformHandlers)
                {
                    // A fresh copy per handler, because names are removed from it. Example: with
                    // handlers "*", "PC" and "Xbox", the PC handler receives only "Xbox", since
                    // its own name and the global handler's Platform value are removed.
                    var folders = new List<string>(platformNames);
                    var platform = platformhandler.Value;
                    if(platform != globalPlatform)
                    {
                        folders.Remove(platform.Platform); //don't include self.
                        folders.Remove(globalPlatform.Platform); //don't include the root.
                        // Lock setup runs after the merge loop above has finished, so it sees the
                        // combined settings and GameDir.
                        if(!platform.Initialized)
                        {
                            platform.InitializeFilesystemLocks(folders.ToArray());
                            platform.Initialized = true;
                        }
                    }
                }
            }

            return success;
		}


        /// <summary>
        /// Builds one PlatformFileHandler from a Platform element by dispatching its child
        /// sections, then registers it under its Name attribute.
        /// </summary>
        protected void LoadPlatform(XmlTextReader reader)
        {
            string name = reader.GetAttribute("Name");
            if(string.IsNullOrEmpty(name))
            {
                Logging.ReportError("Config", "Platform with no name found");
            }
            PlatformFileHandler platform = null;
            // If the name is already present, the element is read through to its end tag and the
            // method returns, leaving the existing handler untouched.
            if(platformHandlers.TryGetValue(name, out platform))
            {
                //already loaded.
                Logging.ReportDebug("Config", "Platform {0} is already loaded, skipping", name);

                while(reader.Read())
                {
                    if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "Platform")
                    {
                        return;
                    }
                }
            }

            // The "*" platform is always GLOBAL and its Type attribute is not read. For other
            // platforms a missing or unparsable Type is logged and GLOBAL is kept.
            var type = PlatformType.GLOBAL;
            if(name != "*")
            {
                string typeString = reader.GetAttribute("Type");
                if(string.IsNullOrEmpty(typeString))
                {
                    Logging.ReportError("Config", "Platform {0} has no type", name);
                }
                else
                {
                    try
                    {
                        // The parse is case-insensitive, so "pc" and "PC" name the same
                        // PlatformType member.
                        type = (PlatformType)Enum.Parse(typeof(PlatformType), typeString, true);
                    }
                    catch(ArgumentException)
                    {
                        Logging.ReportError("Config", "Platform {0} has an invalid type {1}", name, typeString);
                    }
                }
            }

            Logging.ReportDebug("Config", "Loading Platform {0}", name);
            // The handler is constructed with the RootDirectory set in Initialize, which already
            // ends in a separator.
            platform = new PlatformFileHandler(RootDirectory, name, type);
            if(!AllPlatformDirs.Contains(name))
            {
                AllPlatformDirs.Add("\\" + name.ToUpper() + "\\");
            }
            while(reader.Read() 
                && (reader.NodeType != XmlNodeType.EndElement && reader.Name != "Platform"))
            {
                // Each recognised section loader reads to its own end tag, so this loop continues
                // after that section.
                if(reader.NodeType == XmlNodeType.Element )
                {
                    switch(reader.Name)
                    {
                        case "Keywords":
                            LoadKeywords(reader, platform);
                        break;
                        case "Localization":
                            LoadLocalization(reader, platform);
                        break;
                        case "Tools":
                            LoadTools(reader, platform);
                        break;
                        case "FileSets":
                            LoadFileSets(reader, platform);
                        break;
                    }
                }
            }
            // The handler is added after its sections are loaded. Dictionary.Add throws on a
            // duplicate key, which the early return above avoids for names already present.
            platformHandlers.Add(name, platform);
            
            Logging.ReportDebug("Config", "Platform {0} loaded", name);
            Logging.ReportText("Config", "Platform {0} loaded", name);
        }

        /// <summary>
        /// Adds each Keyword's Key and Replace pair to the handler. An element missing either
        /// attribute, or with either one empty, is logged and skipped.
        /// </summary>
        private void LoadKeywords(XmlTextReader reader, PlatformFileHandler handler)
        {
            while(reader.Read()
                && (reader.NodeType != XmlNodeType.EndElement && reader.Name != "Keywords"))
            {
                if(reader.NodeType == XmlNodeType.Element 
                    && reader.Name == "Keyword")
                {
                    string key = reader.GetAttribute("Key");
                    string replace = reader.GetAttribute("Replace");

                    if(string.IsNullOrEmpty(key) || string.IsNullOrEmpty(replace))
                    {
                        Logging.ReportError("Config", "Invalid Keyword found");
                    }
                    else
                    {
                        Logging.ReportDebug("Config", "Keyword: {0} - {1}", key, replace);
                        handler.AddKeyword(key,replace);
                    }
                }
            }
        }
        /// <summary>
        /// Registers languages by element name: a Speech child adds a speech language and a Text
        /// child adds a text language, each from its Name attribute. A child without a Name is
        /// logged; a named child with any other element name is ignored.
        /// </summary>
        private void LoadLocalization(XmlTextReader reader, PlatformFileHandler handler)
        {
            while(reader.Read() 
                && (reader.NodeType != XmlNodeType.EndElement && reader.Name != "Localization"))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    string lang = reader.GetAttribute("Name");

                    if(!string.IsNullOrEmpty(lang))
                    {
                        switch(reader.Name)
                        {
                            case "Speech":
                                handler.AddSpeechLocalization(lang);
                            break;
                            case "Text":
                                handler.AddTextLocalization(lang);
                            break;
                        }
                    }
                    else
                    {
                        Logging.ReportError("Config", "Invalid Language found in localization");
                    }
                }
            }
        }
        /// <summary>
        /// Builds an AssetTool from each Tool element (Name, Path, DebugPath) plus its optional
        /// child settings, then adds it to the handler.
        /// </summary>
        private void LoadTools(XmlTextReader reader, PlatformFileHandler handler)
        {
            while(reader.Read()
                && (reader.NodeType != XmlNodeType.EndElement && reader.Name != "Tools"))
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Tool")
                {
                    string name = reader.GetAttribute("Name");
                    // The null-conditional operator keeps a missing Path as null. Backslashes are
                    // turned into the platform's separator, e.g. "Tools\tex.exe" becomes
                    // "Tools/tex.exe" where the separator is '/'. DebugPath is stored as written.
                    string path = reader.GetAttribute("Path")?.Replace('\\', Path.DirectorySeparatorChar);
                    string debugPath = reader.GetAttribute("DebugPath");
                    if(string.IsNullOrEmpty(name))
                    {
                        Logging.ReportError("Config", "Invalid tool, missing name");
                    }
                    AssetTool tool = new AssetTool(name, path, debugPath);
                    // A self-closing <Tool/> has no children and no end tag, so the child loop is
                    // skipped. Otherwise the loop reads until the next node named Tool, which is
                    // the closing tag.
                    bool emptyTool = reader.IsEmptyElement;
                    while(!emptyTool && reader.Read()
                        && reader.Name != "Tool")
                    {
                        if(reader.NodeType == XmlNodeType.Element)
                        {
                            switch(reader.Name)
                            {
                                case "BatchSize":
                                    try
                                    {
                                        // Moves onto the text node inside <BatchSize>. Any
                                        // exception, such as a missing or non-numeric value, is
                                        // logged and leaves BatchSize unchanged.
                                        reader.Read();
                                        tool.BatchSize = int.Parse(reader.Value);
                                    }
                                    catch(Exception)
                                    {
                                        Logging.ReportError("Config", "Invalid batch size for tool {0}", name);
                                    }
                                break;
                                case "BatchType":
                                    try
                                    {
                                        reader.Read();
                                        // Case-sensitive parse of the element's text content; an
                                        // unknown name is logged and Batch keeps its previous
                                        // value.
                                        tool.Batch = (AssetTool.BatchType)Enum.Parse(typeof(AssetTool.BatchType), reader.Value, false);
                                    }
                                    catch(ArgumentException)
                                    {
                                        Logging.ReportError("Config", "Invalid batch type for tool {0}", name);
                                    }
                                break;
                                case "DistributedBatchType":
                                    try
                                    {
                                        reader.Read();
                                        tool.DistributedBatch = (AssetTool.BatchType)Enum.Parse(typeof(AssetTool.BatchType), reader.Value, false);
                                    }
                                    catch(ArgumentException)
                                    {
                                        Logging.ReportError("Config", "Invalid distributed batch type for tool {0}", name);
                                    }
                                break;
                                case "AdditionalCommandLine":
                                {
                                    // Read from the Text attribute of the element, not from its
                                    // content as the batch settings above are.
                                    tool.AdditionalCommandLine = reader.GetAttribute("Text");
                                }
                                break;
                                case "DistributedAdditionalCommandLine":
                                {
                                    tool.DistributedAdditionalCommandLine = reader.GetAttribute("Text");
                                }
                                break;
                            }
                        }
                    }

                    handler.AddTool(tool);
                    Logging.ReportDebug("Config", "Loaded tool {0}", name);
                }
            }
        }
        /// <summary>
        /// Turns each FileSet's Files elements into FileRule objects and adds them to the handler
        /// under the FileSet's Name. A Files element's Input may hold several ';'-separated specs,
        /// which produce one rule per spec; all of those rules share the element's Output and
        /// Dependency children.
        /// </summary>
        private void LoadFileSets(XmlTextReader reader, PlatformFileHandler handler)
        {
            while(reader.Read() 
                && reader.Name != "FileSets")
            {
                if(reader.NodeType == XmlNodeType.Element 
                    && reader.Name == "FileSet")
                {
                    string name = reader.GetAttribute("Name");
                    if(string.IsNullOrEmpty(name))
                    {
                        Logging.ReportError("Config", "Invalid file set, missing name");
                    }
                    while(reader.Read() 
                        && reader.Name != "FileSet")
                    {
                        // These lists are created anew for each node read, so every Files element
                        // starts with empty lists. Its Output and Dependency children are all
                        // consumed within the same iteration, before the rules are added below.
                        var outputRules = new List<FileOutputRule>();
                        var depRules = new List<FileDependencyRule>();
                        var rulesList = new List<FileRule>();
                        if(reader.NodeType == XmlNodeType.Element 
                            && reader.Name == "Files")
                        {
                            FileRule rule = new FileRule();
                            rulesList.Add(rule);
                            var inputFiles = reader.GetAttribute("Input");
                            var recurse = reader.GetAttribute("Recurse");
                            var action = reader.GetAttribute("Action");
                            var excludeSpec = reader.GetAttribute("Exclude");

                            // bool.TryParse sets the out value to false on failure, so the default
                            // of true has to be restored when Recurse is absent or unparsable.
                            bool recur = true;
                            if(!bool.TryParse(recurse, out recur))
                            {
                                recur = true;
                            }
                            rule.Recurse = recur;

                            var prefs = reader.GetAttribute("IgnorePlatformFolder");
                            bool ignorePlatform;
                            if(bool.TryParse(prefs, out ignorePlatform))
                            {
                                rule.IgnorePlatformFolder = ignorePlatform;
                            }

                            try
                            {
                                // The parse is case-sensitive. A missing Action makes Enum.Parse
                                // throw ArgumentNullException, which derives from
                                // ArgumentException, so both a missing and an unknown Action fall
                                // back to Process.
                                rule.Action = (ActionType)Enum.Parse(typeof(ActionType), action);
                            }
                            catch(ArgumentException)
                            {
                                rule.Action = ActionType.Process;
                            }
                            if(string.IsNullOrEmpty(inputFiles))
                            {
                                inputFiles = string.Empty;
                                // FlushTools, Ignore, DeleteUnused and FlushDependencies work
                                // without input files, so only other actions report a missing
                                // spec.
                                if(!((rule.Action == ActionType.FlushTools) || 
                                    (rule.Action == ActionType.Ignore)
                                    || (rule.Action == ActionType.DeleteUnused)
                                    || (rule.Action == ActionType.FlushDependencies)))
                                {
                                    Logging.ReportError("Config", "Rule missing an input file spec");
                                }
                            }
                            // Set before the input specs are split, so every cloned rule inherits
                            // the exclude spec along with Action, Recurse and
                            // IgnorePlatformFolder.
                            rule.ExcludeFileSpec = excludeSpec;
                            if(rule.Action != ActionType.FlushTools 
                                && rule.Action != ActionType.DeleteUnused
                                && rule.Action != ActionType.FlushDependencies)
                            {
                                string[] multiInputs = inputFiles.Split(new Char[]{';'});
                                for(int i = 0; i < multiInputs.Length; i++)
                                {
                                    if(!string.IsNullOrEmpty(inputFiles))
                                    {
                                        if(i == 0)
                                        {
                                            rule.InputFileSpec = Path.Combine(RootDirectory, Path.Combine(GameDir, multiInputs[i]));
                                        }
                                        else
                                        {
                                            FileRule rl = rule.Clone();
                                            rl.InputFileSpec = Path.Combine(RootDirectory, Path.Combine(GameDir, multiInputs[i]));
                                            rulesList.Add(rl);
                                        }
                                    }
                                }
                            }
                            // A self-closing <Files/> has no Output or Dependency children to
                            // read.
                            if(!reader.IsEmptyElement)
                            {
                                while(reader.Read() && reader.Name != "Files")
                                {
                                    if(reader.Name == "Output")
                                    {
                                        FileOutputRule outputRule = new FileOutputRule();
                                        if(reader.NodeType == XmlNodeType.Element)
                                        {
                                            // Deploy outputs keep Spec as written; every other
                                            // action roots the spec under RootDirectory and
                                            // GameDir.
                                            if(rule.Action == ActionType.Deploy)
                                            {
                                                outputRule.OriginalSpec = reader.GetAttribute("Spec");
                                            }
                                            else
                                            {
                                                outputRule.OriginalSpec = Path.Combine(RootDirectory, Path.Combine(GameDir, reader.GetAttribute("Spec")));
                                            }
                                            outputRule.Function = reader.GetAttribute("Function");
                                            outputRule.Tool = reader.GetAttribute("Tool");
                                            outputRule.CommandLine = reader.GetAttribute("CommandLine");
                                            outputRule.WorkingDirectory = reader.GetAttribute("WorkingDirectory");
                                            string dateCheck = reader.GetAttribute("DateCheckOption");
                                            if(!string.IsNullOrEmpty(dateCheck))
                                            {
                                                outputRule.DateCheckOption = (FileOutputRule.DateCheckOptionType)Enum.Parse(typeof(FileOutputRule.DateCheckOptionType), dateCheck);
                                            }

                                            bool deleteUnused = false;
                                            if(bool.TryParse(reader.GetAttribute("DeleteUnused"), out deleteUnused))
                                            {
                                                outputRule.DeleteUnused = deleteUnused;
                                            }

                                            // A numeric Dependency attribute marks the output as a
                                            // Dependency process. A ProcessType attribute read
                                            // after it replaces that process type when it parses.
                                            int dependency = -1;
                                            if(int.TryParse(reader.GetAttribute("Dependency"), out dependency))
                                            {
                                                outputRule.Dependency = dependency;
                                                outputRule.Process = ProcessType.Dependency;
                                            }
                                            var process_type = reader.GetAttribute("ProcessType");
                                            if(process_type != null)
                                            {
                                                try
                                                {
                                                    outputRule.Process = (ProcessType)Enum.Parse(typeof(ProcessType), process_type);
                                                }
                                                catch(Exception)
                                                {
                                                    // When ProcessType does not parse, the error is only
                                                    // logged if Dependency holds -1.
                                                    if(outputRule.Dependency == -1)
                                                    {
                                                        Logging.ReportError("Config", "File output spec is missing ProcessType attribute");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Logging.ReportError("Config", "File output spec is missing ProcessType attribute");
                                            }

                                            outputRules.Add(outputRule);
                                        }
                                    }
                                    else if(reader.Name == "Dependency" 
                                        && reader.NodeType == XmlNodeType.Element)
                                    {
                                        FileDependencyRule fdr = new FileDependencyRule();
                                        if(!string.IsNullOrEmpty(reader.GetAttribute("Input")))
                                        {
                                            // Dependency inputs get the same RootDirectory +
                                            // GameDir prefix as rule inputs, with backslashes
                                            // converted to the platform separator.
                                            fdr.InputSpec = Path.Combine(RootDirectory, Path.Combine(GameDir, reader.GetAttribute("Input"))).Replace('\\', Path.DirectorySeparatorChar);
                                        }

                                        string file_list = reader.GetAttribute("InputList");
                                        if(!string.IsNullOrEmpty(file_list))
                                        {
                                            // BaseDirectory is relative to FullGameDirectory and
                                            // defaults to it; the InputList file itself is also
                                            // resolved under FullGameDirectory.
                                            string base_dir = reader.GetAttribute("BaseDirectory");
                                            if(string.IsNullOrEmpty(base_dir))
                                            {
                                                base_dir = FullGameDirectory;
                                            }
                                            else
                                            {
                                                base_dir = Path.Combine(FullGameDirectory, base_dir).Replace('\\', Path.DirectorySeparatorChar);
                                            }
                                            fdr.InputFileList = Path.Combine(FullGameDirectory, file_list).Replace('\\', Path.DirectorySeparatorChar);
                                            fdr.InputFileListBaseDir = base_dir;
                                        }

                                        var recursive = reader.GetAttribute("Recurse");
                                        bool recurse_all = false;
                                        if(bool.TryParse(recursive, out recurse_all))
                                        {
                                            fdr.Recurse = recurse_all;
                                        }

                                        depRules.Add(fdr);
                                    }
                                }
                            }
                        }

                        //Adding the dependency lists to all the file rules
                        //and copying the output rules for each file rule.
                        foreach(FileRule rule in rulesList)
                        {
                            // Each rule gets its own arrays, but rules cloned from one Files
                            // element share the FileOutputRule and FileDependencyRule objects
                            // inside them.
                            rule.DependencyRules = depRules.ToArray();
                            rule.OutputRules = outputRules.ToArray();

                            // A Process rule with no Output children is dropped; rules with any
                            // other action are kept even without outputs.
                            if(rule.OutputRules.Length > 0 
                                || rule.Action != ActionType.Process)
                            {
                                handler.AddRule(name, rule);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Get the value of a special Keyword tag from the current platform.
		/// </summary>
		/// <param name="platform">Name of a platform to lookup the tag in</param>
		/// <param name="key">Tag to retrieve</param>
		/// <returns>Value of the special tag in the specified platform, null if not found</returns>
		public string GetPlatformKeyword(string platform, string key)
		{
            // Returns null when the platform or the key is unknown.
            PlatformFileHandler type = null;
            string val;
            if(platformHandlers.TryGetValue(platform, out type) && type.KeyWords.TryGetValue(key, out val))
            {
                return val;
            }
            return null;
		}

		/// <summary>
		/// Passes the key and replacement to the handler's AddKeyword. Returns false when the
		/// platform is not loaded, true otherwise.
		/// </summary>
		public bool ModifyPlatformKeyword(string platform, string key, string replace)
		{
            PlatformFileHandler type = null;
            if(platformHandlers.TryGetValue(platform, out type))
            {
                type.AddKeyword(key, replace);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns a list of AssetProcessInfo with the specified input file spec. Tags are replaced with 
        /// information requested by the Asset File Manager.
        /// </summary>
        ///<param name="platform">Name of the platform to get files from</param>
        /// <param name="new_only">True to return only new files</param>
        /// <param name="include_spec">The string that defines the include files to match and return</param>
        /// <param name="exclude_spec">The string that defines the exclude files to match</param>
        /// <param name="recurse">true do to a recursive search</param>
        /// <param name="isRooted">
        /// True to indicated the file spec is a rooted path. This is used to get the path from the tools
        /// dir, for an automation environment the path is in the Files dir.
        /// </param>
        /// <returns>An array of AssetProcessFile containing all of the files that matched the include spec</returns>
        public AssetProcessFile[] GetFileList(string platform, bool new_only, string include_spec, string exclude_spec, bool isRooted, bool recurse)
        {
            // Delegates to the handler with the arguments reordered to match its signature, which
            // takes the exclude spec before new_only.
            PlatformFileHandler type = platformHandlers[platform];
            if(type == null)
            {
                Logging.ReportError("GetFileList", "{0} is not a valid platform" , platform);
                return null;
            }

            return type.GetFileList(include_spec, exclude_spec, new_only, isRooted, recurse);
		}

        /// <summary>
        /// Same as the overload above, with an empty exclude spec.
        /// </summary>
        public AssetProcessFile[] GetFileList(string platform, bool new_only, string include_spec, bool isRooted, bool recurse)
        {
            return GetFileList(platform, new_only, include_spec, string.Empty, isRooted, recurse);
        }

        /// <summary>
        /// Gets the root directory of the specified platform
        /// </summary>
        /// <param name="platform">Platform to get the root directory from</param>
        /// <returns>Root directory of the platform</returns>
        public string GetRootDirectory(string platform)
        {
            PlatformFileHandler type = platformHandlers[platform];
            if(type == null)
            {
                Logging.ReportError("GetRootDirectory", "{0} is not a valid platform" , platform);
                return null;
            }
            return type.GetRootDirectory();
		}

        public void ForceRefreshDirectory(string platform, string directory)
        {
            PlatformFileHandler type = platformHandlers[platform];
            if(type == null)
            {
                Logging.ReportError("ForceRefreshDirectory", "{0} is not a valid platform", platform);
                return;
            }
            type.ForceRefreshDirectory(directory);
        }
        /// <summary>
        /// Resolves the tool by name on the platform and passes empty strings for the input and
        /// output file arguments.
        /// </summary>
        public ProcessStartInfo GetToolProcessStartInfo(string platform, string toolName, bool useDebug, ProcessStartInfo startInfo, string commandLine, bool distributed) 
        {
            PlatformFileHandler type = platformHandlers[platform];
            if(type == null)
            {
                Logging.ReportError("GetToolProcessStartInfo", "{0} is not a valid platform" , platform);
                return startInfo;
            }

            return type.GetToolProcessStartInfo(type.GetTool(toolName), useDebug, startInfo, commandLine, distributed, string.Empty, string.Empty);            
        }

        /// <summary>
        /// Always passes false as the last argument of the handler's ExecuteTool.
        /// </summary>
        public bool ExecuteTool(string platform, string toolName, bool useDebug, ProcessStartInfo startInfo, string commandLine)
        {
            PlatformFileHandler type = platformHandlers[platform];
            if(type == null)
            {
                Logging.ReportError("ExecuteTool", "{0} is not a valid platform", platform);
                return false;
            }
            return type.ExecuteTool(toolName, useDebug, startInfo, commandLine, false);
        }

        /// <summary>
        /// This lookup and those that follow return an empty array, an empty list, zero or the
        /// unchanged input when the platform name is not loaded, rather than throwing.
        /// </summary>
        public AssetProcessFile[] GetDeploymentFiles(string platform, string[] deployLists)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].GetDeploymentFiles(deployLists);
            }
            return new AssetProcessFile[0];
        }

        public string[] GetProcessFileLists(string platform, ActionType processType)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].GetProcessFileLists(processType);
            }
            return new string[0];
        }

        public string[] GetProcessFileLists(string platform, ActionType processType, bool enabled_only)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].GetProcessFileLists(processType, enabled_only);
            }
            return new string[0];
        }

        public List<FileRule> BuildRulesList(string platform, string[] lists, ActionType processType)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].BuildRulesList(lists, processType);
            }
            return new List<FileRule>();
        }

        public int DeleteUnusedPlatformFiles(string platform)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].DeleteUnusedFiles();
            }
            return 0;
        }

        public int DeletePlatformOutputFiles(string platform, string[] lists)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].DeleteOutputFiles(lists);
            }
            return 0;
        }

        public LanguageInfo[] GetSpeechLanguages(string platform)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].SpeechLanguages;
            }
            return new LanguageInfo[0];
        }

        public LanguageInfo[] GetTextLanguages(string platform)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].TextLanguages;
            }
            return new LanguageInfo[0];
        }
        public string ReplaceKeywords(string platform, string input)
        {
            if (platformHandlers.ContainsKey(platform))
            {
                return platformHandlers[platform].ReplaceKeywordTags(input);
            }
            return input;
        }

		public string GameName
		{
			get
			{
				return gameName;
			}
		}

        public string GameDir
        {
            get
            {
                return gameDir;
            }
        }
        /// <summary>
        /// The setter appends a separator when one is missing, e.g. "C:\Data" becomes "C:\Data\",
        /// while "C:\Data\" is stored unchanged.
        /// </summary>
        public string RootDirectory
		{
			get
			{
				return rootDirectory;
			}
			set
			{
				rootDirectory = value;

				if (!rootDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					rootDirectory = String.Format("{0}{1}", rootDirectory, Path.DirectorySeparatorChar);
				}
			}
		}
		/// <summary>
		/// Root joined with the game directory; with an empty GameDir this is just RootDirectory.
		/// </summary>
		public string FullGameDirectory
		{
			get
			{
				return Path.Combine(RootDirectory, GameDir);
			}
		}

		/// <summary>
		/// configFile is already lower-cased when stored, so the result is lower-case either way.
		/// </summary>
		public string ConfigFile
		{
			get
			{
				return configFile.ToLower();
			}
		}
                

		/// <summary>
		/// Copies the keys into a new array, so callers cannot change the dictionary through it.
		/// The array includes "*" when a global platform was declared.
		/// </summary>
		public string[] Platforms
		{
			get
			{
                string[] names = new string[platformHandlers.Keys.Count];
                platformHandlers.Keys.CopyTo(names, 0);
				return names;
			}
		}

		public DateTime CreationTime
		{
			get
			{
				return timeStamp;
			}
		}
		/// <summary>
		/// Gets the new files from an array of AssetProcessFiles
		/// </summary>
		/// <param name="files"></param>
		/// <returns></returns>
		public AssetProcessFile[] GetNewFiles(AssetProcessFile[] files, int outidx)
		{
			// Selects the files that need work for output index outidx, or for any output when
			// outidx is -1. Example: an input written at 10:00 with its output at 09:00 is
			// selected; an input and output both written at 10:00, with the input created at
			// 08:00, is not.
			List<AssetProcessFile> updateFiles = new List<AssetProcessFile>();

			foreach(AssetProcessFile file in files)
			{
				if(outidx != -1)
				{
					//Add the file if:
					// 1. The input is newer.
					// 2. The input was created after the output was written.
					// 3. The output does not exist.
                    if ((file.Input.LastWriteTimeUtc > file.Output[outidx].LastWriteTimeUtc) || (!file.Output[outidx].Exists) || (file.Input.CreationTimeUtc > file.Output[outidx].LastWriteTimeUtc))
					{
						// In .NET a missing output reports a LastWriteTimeUtc of 1601-01-01 UTC,
						// so the first comparison already selects it.
						updateFiles.Add(file);
					}
				}
				else
				{
					foreach(FileInfo outFile in file.Output)
					{
						//Add the file if:
						// 1. The input is newer.
						// 2. The input was created after the output was written.
						// 3. The output does not exist.
                        if ((file.Input.LastWriteTimeUtc > outFile.LastWriteTimeUtc) || (!outFile.Exists) || (file.Input.CreationTimeUtc > outFile.LastWriteTimeUtc))
						{
							// The break stops at the first stale output, so a file is added at
							// most once.
							updateFiles.Add(file);
							break;
						}
					}
				}
			}
				
			return updateFiles.ToArray();
		}

		/// <summary>
		/// Returns the latest output write time among the files, for one index or for all outputs
		/// when outidx is -1, and DateTime.MinValue for an empty array. An output whose name
		/// contains $ANY$ (case-insensitive) and that raises the running maximum ends the scan with
		/// DateTime.MaxValue. That makes callers' comparisons against input times treat the outputs
		/// as up to date.
		/// </summary>
		public DateTime GetNewestOutputFile(AssetProcessFile[] files, int outidx)
		{
			DateTime date = DateTime.MinValue;
			foreach(AssetProcessFile file in files)
			{
				if(outidx == -1)
				{
					foreach(FileInfo outFile in file.Output)
					{
						if(outFile.LastWriteTimeUtc > date)
						{
							date = outFile.LastWriteTimeUtc;
							if(outFile.Name.ToUpper().Contains("$ANY$"))
							{
								return DateTime.MaxValue;
							}
						}
					}
				}
				else
				{
					if(file.Output[outidx].LastWriteTimeUtc > date)
					{
						date = file.Output[outidx].LastWriteTimeUtc;
						if(file.Output[outidx].Name.ToUpper().Contains("$ANY$"))
						{
							return DateTime.MaxValue;
						}
					}
				}
			}
			return date;
		}

        
        /// <summary>
        /// Runs processing for task_data.platform over the lists named in task_data.platformLists
        /// and reports progress on the task's tool. Throws NullReferenceException when the platform
        /// is not loaded.
        /// </summary>
        public void DoAssetProcess(DoAssetProcessTaskData task_data)
        {
            FunctionTimer timer = new FunctionTimer();
            timer.Start();

            float totalProgress = 0;

            //Just doing this here to make sure the form updates it icon
            task_data.assetProcessTool.SetProgress(totalProgress);

            // Progress is a 0..1 fraction split evenly across the platform's Process lists and
            // then across each list's rules. Example: 4 lists give 0.25 per list, and a list of 5
            // rules moves 0.05 per rule.
            float overallPercentPerRule = 1.0f;
            float percentPerRule = 1.0f;

            PlatformFileHandler platformHandler = null;
            if (!platformHandlers.TryGetValue(task_data.platform, out platformHandler))
            {
                throw new NullReferenceException("Platform does not exist");
            }
            var atool = task_data.assetProcessTool as AssetProcessTool;
            // Must be assigned before the cleaning pass, since CleanIfRequired and
            // RunAssetProcessRule read tool versions through configSettings.
            configSettings = atool.CurrentConfigSettings;

            var lists = platformHandler.GetProcessFileLists(ActionType.Process);
            if (lists.Length > 0)
            {
                overallPercentPerRule = 1.0f / lists.Length;
            }

            // The cleaning pass runs only when the keyword-expanded data directory already exists.
            string RootDataDirectory = platformHandler.ReplaceKeywordTags(@"$Root$\$data$");
            if (Directory.Exists(RootDataDirectory))
            {
                //First we need to delete all the files that are out of date
                foreach (var list in lists)
                {
                    // Lists not selected in task_data.platformLists still count toward progress.
                    if (!task_data.platformLists.Contains(list))
                    {
                        totalProgress += overallPercentPerRule;
                        continue;
                    }

                    FunctionTimer subTimer = new FunctionTimer();
                    subTimer.Start();

                    Logging.ReportText(list, "Checking...");
                    // The cleaning pass queues no tool work; it only deletes outputs so that the
                    // processing pass below rebuilds them.
                    List<FileRule> rules = platformHandler.GetRulesFromList(list, ActionType.Process);
                    if ((rules != null) && (rules.Count > 0))
                    {
                        percentPerRule = overallPercentPerRule / rules.Count;
                        int ruleCount = 0;
                        foreach (FileRule rule in rules)
                        {
                            if (rule.Action != ActionType.FlushTools
                                && rule.Action != ActionType.DeleteUnused
                                && rule.Action != ActionType.FlushDependencies)
                            {
                                var files = platformHandler.GetFileList(rule.InputFileSpec, rule.ExcludeFileSpec, false, true, rule.Recurse);

                                // The first dependency rule that reports out-of-date files causes
                                // every output of the rule to be deleted (index -1), and the
                                // remaining dependency rules are not checked.
                                if (rule.DependencyRules.Length > 0)
                                {
                                    foreach (var depRules in rule.DependencyRules)
                                    {
                                        if (depRules.AreDependenciesOutOfDate(files))
                                        {
                                            Logging.ReportDebug(list,
                                                "Rule {0} has out of date dependencies, cleaning", ruleCount);
                                            platformHandler.DeleteOutputFiles(files, rule, -1);
                                            break;
                                        }
                                    }
                                }

                                for (int outputidx = 0; outputidx < rule.OutputRules.Length; outputidx++)
                                {
                                    Logging.ReportDebug(list, "Checking rule {0}.{1}", ruleCount, outputidx);
                                    CleanIfRequired(platformHandler, files, rule, outputidx);
                                }
                                // ruleCount counts only rules that reach this check and labels log
                                // lines as "rule.output", e.g. "Checking rule 2.0".
                                ruleCount++;
                            }
                        }
                    }
                }
            }//if (Directory.Exists(RootDataDirectory))

            //Setup the output Conflicts map.
            outputToInputFiles.Clear();
            // The clobber map was cleared just above, so it covers only outputs recorded during
            // this run.
            foreach (var list in lists)
            {
                if (!task_data.platformLists.Contains(list))
                {
                    totalProgress += overallPercentPerRule;
                    continue;
                }

                FunctionTimer subTimer = new FunctionTimer();
                subTimer.Start();

                Logging.ReportText(list, "Processing...");
                List<FileRule> rulesList = platformHandler.GetRulesFromList(list, ActionType.Process);
                if ((rulesList != null) && (rulesList.Count > 0))
                {
                    percentPerRule = overallPercentPerRule / rulesList.Count;
                    // current_dep_start marks where the current FlushDependencies segment begins.
                    // fileList holds one file array for each rule in the segment that is not
                    // FlushTools, DeleteUnused or FlushDependencies, in rule order; RunLists
                    // matches them by its own counter.
                    int current_dep_start = 0;
                    int i = 0;
                    var fileList = new List<AssetProcessFile[]>();
                    for(; i < rulesList.Count; i++)
                    {
                        var rule = rulesList[i];
                        if(rule.Action == ActionType.FlushTools)
                        {
                            continue;
                        }
                        if(rule.Action == ActionType.DeleteUnused)
                        {
                            continue;
                        }
                        if(rule.Action == ActionType.FlushDependencies)
                        {
                            // Example: rules [A, B, FlushDependencies, C] run RunLists over
                            // indices 0..2 with the file arrays for A and B, then restart at 3.
                            // After the loop i equals 4, and the call below covers 3..3 with C's
                            // files. A segment's files are gathered before any of its rules run,
                            // so outputs made in one segment show up in the file lists of the
                            // next.
                            RunLists(platformHandler, task_data, rulesList, fileList, current_dep_start, i, percentPerRule);
                            current_dep_start = i + 1;
                            fileList.Clear();
                            continue;
                        }
                        var files = platformHandler.GetFileList(rule.InputFileSpec, rule.ExcludeFileSpec, false, true, rule.Recurse);
                        fileList.Add(files);
                    }

                    // True when rules follow the last FlushDependencies, or when the list has none
                    // at all.
                    if(current_dep_start < rulesList.Count)
                    {
                        RunLists(platformHandler, task_data, rulesList, fileList, current_dep_start, i-1, percentPerRule);
                    }
                }

                subTimer.End();
                Logging.ReportText(list, "Complete {0}", subTimer.ToString());

                totalProgress += overallPercentPerRule;
                // Sets the bar to the cumulative total, replacing the per-rule increments RunLists
                // added during this list.
                task_data.assetProcessTool.SetProgress(totalProgress);
            }//foreach (var list in lists)

            //Check for file clobbering. files that have been found from more then 
            //one input.
            foreach(var fileset in outputToInputFiles)
            {
                // Any output reached from more than one input through a wildcard output spec is
                // logged with all of its inputs. Processing has already finished at this point and
                // is not stopped.
                if(fileset.Value.Count > 1)
                {
                    var error_clob = string.Format("File {0} is being clobbered by {1} input files.",
                        fileset.Key,
                        fileset.Value.Count);
                    Logging.ReportError("DoAssetProcess", error_clob);
                    var clobbering_files = "Clobbering files: ";
                    foreach(var file in fileset.Value)
                    {
                        clobbering_files += file + " ";
                    }
                    Logging.ReportError("DoAssetProcess", clobbering_files);
                    Logging.ReportError("DoAssetProcess", "=======================================");
                }
            }
            //Finish any pending tools
            AssetProcessTaskManager.ExecuteQueuedExecuteToolsBlock();

            // Versions are saved after the queued tool tasks have been flushed. The next run's
            // CleanIfRequired compares each tool's file version with these stored values.
            foreach (var tool in ToolsVersionsUsed)
            {
                configSettings.SetToolVersion(tool.Key, tool.Value);
            }

            timer.End();
            Logging.ReportText(task_data.platform, "Completed Asset Process in {0}", timer.ToString());
        }//DoAssetProcess

        /// <summary>
        /// Runs the rules of one segment, from start to end inclusive. k advances only for rules
        /// that have a file array, matching how DoAssetProcess filled files.
        /// </summary>
        private void RunLists(PlatformFileHandler handler, DoAssetProcessTaskData task_data, List<FileRule> rulesList, List<AssetProcessFile[]> files,
            int start, int end, float percent_per_rule)
        {
            int k = 0;
            for(int i = start; i <= end; i++)
	        {
                var rule = rulesList[i];

                if(rule.Action == ActionType.FlushDependencies)
                {
                    continue;
                }
                if(rule.Action == ActionType.FlushTools)
                {
                    // A FlushTools rule flushes the tool tasks queued so far at this point in the
                    // list; DoAssetProcess makes the same call once all lists are done.
                    AssetProcessTaskManager.ExecuteQueuedExecuteToolsBlock();
                    continue;
                }
                if(rule.Action == ActionType.DeleteUnused)
                {
                    // DeleteUnused deletes unused files through the handler at this point in the
                    // segment.
                    handler.DeleteUnusedFiles();
                    continue;
                }

                // Process all of the outputrules)
                for(int outputidx = 0; outputidx < rule.OutputRules.Length; outputidx++)
                {
                    // files[k] is the array gathered for this rule and is used for every one of
                    // its output indexes.
                    RunAssetProcessRule(handler, files[k], rule, outputidx);
                }


                // Adds one rule's share to whatever progress the tool currently shows.
                task_data.assetProcessTool.SetProgress(task_data.assetProcessTool.GetProgress() + percent_per_rule);
                k++;

            }//for(int i ...
        }

		/// <summary>
		/// Checks if a cleaning is required of an output. This will happens when a output
		/// files has a strict dependency on a tool and the tool version has changed.
		/// Dependencies changing will not require a rebuild of the files and the date
		/// matching code will take care of that.
		/// </summary>
		/// <param name="handler"></param>
        /// <param name="files"></param>
		/// <param name="rule"></param>
		/// <param name="outputidx"></param>
        private void CleanIfRequired(PlatformFileHandler handler, AssetProcessFile[] files, FileRule rule, int outputidx)
		{
            // Deletes a rule's outputs for one index when the tool that builds them has a file
            // version different from the one recorded in configSettings. Returns at once for
            // non-tool outputs or an unknown tool.
            FileOutputRule outputRule = rule.OutputRules[outputidx];
            if(outputRule.Process != ProcessType.Tool)
			{
                return;
			}

            var tool = handler.GetTool(outputRule.Tool);
			if(tool == null)
			{
				return;
			}

			FileVersionInfo answer;
			try
			{
				// Tool paths are resolved under RootDirectory. A missing tool shows a message box
				// and skips cleaning for this output.
				answer = FileVersionInfo.GetVersionInfo(Path.Combine(RootDirectory, tool.Path));
			}
			catch (FileNotFoundException ex)
			{
				MessageBox.Show("ERROR: Could not find tool: \r\n" + ex.Message + "\r\nAsset Processing will be incomplete!");
				return;
			}

            var config = configSettings;
			String version = config.GetToolVersion(tool.Path);
			if(answer.FileVersion != version)
			{
				Logging.ReportText("AssetTool", "{0} is out of date ({1} -> {2}), reprocessing files",
								  tool.Path, version, answer.FileVersion);

                handler.DeleteOutputFiles(files, rule, outputidx);
			}

		}



		/// <summary>
		/// Do the actual work of asset processing.
		/// </summary>
		/// <param name="handler">The source of the asset processing (platform).</param>
		/// <param name="files">The input and output files.</param>
		/// <param name="rule">The rule of how to handle these files.</param>
		/// <param name="outputidx">The output index.</param>
		void RunAssetProcessRule(PlatformFileHandler handler, AssetProcessFile[] files, FileRule rule, int outputidx)
		{
            // Handles one output rule of a FileRule. It records wildcard outputs for clobber
            // detection, then copies files, queues tool tasks, or builds localized text.
            FileOutputRule outputRule = rule.OutputRules[outputidx];
            // Only specs containing '*' are tracked. Example: a.tga and b.tga both mapping to
            // out/x.dds leave two inputs under that output, which is reported after all lists run;
            // the same input reaching one output twice is logged here at once.
            if(outputRule.OriginalSpec.Contains("*"))
            {
                for(int f = 0; f < files.Length; f++)
                {
                    var input_name = files[f].Input.FullName;
                    var output_name = files[f].Output[outputidx].FullName;
                    if(outputToInputFiles.ContainsKey(output_name))
                    {
                        if(outputToInputFiles[output_name].Contains(input_name))
                        {
                            var derror = string.Format("Output File {0} is being generated from input {1} more than once.",
                                output_name, input_name);

                            //Note we still don't want to stop the process generation thou.
                            Logging.ReportError("RunAssetProcessRule", derror);
                        }
                    }
                    else
                    {
                        outputToInputFiles[output_name] = new HashSet<string>();
                    }
                    outputToInputFiles[output_name].Add(input_name);
                }//foreach(var file in files)
            }

            FileOutputRule outRule = rule.OutputRules[outputidx];

			switch(outRule.Process)
			{
				case ProcessType.Copy:
				{
					//Phyiscally copying the files from point A to B
					Utilities.CopyFiles(files, true, outputidx);
				}
				break;
				case ProcessType.Tool:
				{
                    var tool = handler.GetTool(outRule.Tool);
					if(tool == null)
					{
						// An Output that names an unknown tool does nothing and records no
						// version.
						return;
					}

					// Read here so the version can be recorded in ToolsVersionsUsed once the tasks
					// are queued.
					FileVersionInfo answer = FileVersionInfo.GetVersionInfo(Path.Combine(RootDirectory, tool.Path));

                    var config = configSettings;
                    String version = config.GetToolVersion(tool.Path);
                    // This date filtering applies only to tools whose Batch is not None; the None
                    // branch below does its own directory and date checks.
                    if (AssetTool.BatchType.None != tool.Batch)
                    {
                        switch (outRule.DateCheckOption)
                        {
                            case FileOutputRule.DateCheckOptionType.NewOnly:
								{
									// NewOnly keeps just the files whose output at this index is
									// stale.
									files = GetNewFiles(files, outputidx);
                            	}
                            break;

							//All or Nothing option means that if any files are out of date we 
						 	//will output all the files.
							case FileOutputRule.DateCheckOptionType.AllOrNothing:
							{
								// AllOrNothing keeps every file when any file is stale or when the
								// input directory or any subdirectory was written after the newest
								// output; otherwise the list is emptied. Example: newest output at
								// 12:00, latest directory write at 11:00 and no stale file leaves
								// nothing to do.
								DateTime newest = GetNewestOutputFile(files, outputidx);
                                DateTime roottimestamp = Directory.GetLastWriteTimeUtc(rule.InputDirectory);
                                string[] dirs = Directory.GetDirectories(rule.InputDirectory, "*", SearchOption.AllDirectories);
                                foreach(string dir in dirs)
                                {
                                    DateTime tmp = Directory.GetLastWriteTimeUtc(dir);
                                    roottimestamp = roottimestamp > tmp ? roottimestamp : tmp;
                                }

                                AssetProcessFile[] outofdate = GetNewFiles(files, outputidx);

                                if((newest >= roottimestamp) && (outofdate.Length == 0))
                                {
                                   //Only process files if the input directory has been modified since the oldest time
                                   files = new AssetProcessFile[0];
                                }
							}
							break;
                        }
                    }
 
                    // With nothing left to run, the method returns before the tool's version is
                    // recorded.
                    if((files.Length == 0))
                    {
                        return;
                    }

                    // Output directories are created before any tool task is queued.
                    CreateOutputDirectories(files);

                    //Assume that it is global if the batch info is none, this is because 
                    //some tools ( like texture tools ) might need to do special cases
                    //so the files will be transfered as single to them.
                    if (tool.Batch == AssetTool.BatchType.Batch)
                    {
                        // A BatchSize of 0 means one batch holding all files. Example: 25 files
                        // with BatchSize 10 give batches of 10, 10 and 5, the last from
                        // Math.Min(10, 25 - 20).
                        int batchAmount = files.Length;
                        if (tool.BatchSize != 0)
                        {
                            batchAmount = tool.BatchSize;
                        }

                        Logging.ReportDebug("AssetTool", "Tool batch job {0} files, batch size {1}", files.Length, batchAmount);

                        for (int i = 0; i < files.Length; i += batchAmount)
                        {
                            AssetProcessFile[] fileSet = new AssetProcessFile[Math.Min(batchAmount, files.Length - i)];
                            Array.Copy(files, i, fileSet, 0, fileSet.Length);

                            // Each batch writes its file pairs for this output index to the batch
                            // file under RootDirectory before its task is queued, with empty input
                            // and output path arguments.
                            WriteXMLBatchFile(AssetProcessTaskManager.BatchFileName, fileSet, outputidx);
                            ProcessStartInfo startInfo = handler.GetToolProcessStartInfo(tool, false, null, outRule.CommandLine, false, String.Empty, String.Empty);
                            if (!String.IsNullOrEmpty(outRule.WorkingDirectory))
                            {
                                startInfo.WorkingDirectory = handler.ReplaceKeywordTags(outRule.WorkingDirectory);
                            }
                            AssetProcessTaskManager.AddExecuteToolTask(startInfo, fileSet);
                        }
                    }
                    else if (tool.Batch == AssetTool.BatchType.None)
                    {
                        // A None tool gets a single task for the whole directory. If the input
                        // directory itself was written after the newest output, all outputs at
                        // this index are deleted first, so GetNewFiles then selects every file.
                        DateTime newest = GetNewestOutputFile(files, outputidx);
                        DateTime timestamp = Directory.GetLastWriteTimeUtc(rule.InputDirectory);
                        if (newest < timestamp)
                        {
                            Logging.ReportText("AssetTool", "Directory {0} out of date, deleting output", rule.InputDirectory);
                            handler.DeleteOutputFiles(files, rule, outputidx);
                        }

                        files = GetNewFiles(files, outputidx);
                        if (files.Length == 0)
                        {
                            return;
                        }

                        Logging.ReportDebug("AssetTool", "Tool directory job {0} files", files.Length);

                        // The first remaining file's input and output paths fill the command line,
                        // and the whole stale list goes with the task.
                        ProcessStartInfo startInfo = handler.GetToolProcessStartInfo(tool, false, null, outRule.CommandLine, false, files[0].Input.FullName, files[0].Output[outputidx].FullName);
                        if (!String.IsNullOrEmpty(outRule.WorkingDirectory))
                        {
                            startInfo.WorkingDirectory = handler.ReplaceKeywordTags(outRule.WorkingDirectory);
                        }
                        AssetProcessTaskManager.AddExecuteToolTask(startInfo, files);
                    }
                    else if (tool.Batch == AssetTool.BatchType.Single)
                    {
                        Logging.ReportDebug("AssetTool", "Tool single file job {0} files", files.Length);

                        foreach (AssetProcessFile file in files)
                        {
                            // One task per file, each built with that file's input and output
                            // paths.
                            ProcessStartInfo startInfo = handler.GetToolProcessStartInfo(tool, false, null, outRule.CommandLine, false, file.Input.FullName, file.Output[outputidx].FullName);
                            if (!String.IsNullOrEmpty(outRule.WorkingDirectory))
                            {
                                startInfo.WorkingDirectory = handler.ReplaceKeywordTags(outRule.WorkingDirectory);
                            }
                            AssetProcessTaskManager.AddExecuteToolTask(startInfo, files);
                        }
                    }
					
					
                    //for later tracking of what version of the file we got.
					ToolsVersionsUsed[tool.Path] = answer.FileVersion;
				}
				break;
                case ProcessType.Text:
                {
                    // Text outputs are rebuilt only when some file is stale, and then all inputs
                    // are combined again, not just the stale ones.
                    AssetProcessFile[] outOfDate = GetNewFiles(files, outputidx);
                    if(outOfDate.Length == 0)
                    {
                        return;
                    }
                    CreateOutputDirectories(files);

                    // noSort is true when CommandLine lacks NOSORT, and noDuplicates is true when
                    // it lacks ALLOWDUPLICATES. SPEECHEVENTFILE turns on the speech event output.
                    // All matching is case-insensitive.
                    bool noSort = !outRule.CommandLine.ToUpper().Contains("NOSORT");
                    bool noDuplicates = !outRule.CommandLine.ToUpper().Contains("ALLOWDUPLICATES");
                    bool createSwitch = outRule.CommandLine.ToUpper().Contains("SPEECHEVENTFILE");

                    //Create a list of the input files
                    List<FileInfo> input_files = new List<FileInfo>();
                    foreach(AssetProcessFile file in files)
                    {
                        input_files.Add(file.Input);
                    }

                    StringBuilder warningLog = new StringBuilder();
                    // All inputs go into one output: the first file's first output path. With
                    // SPEECHEVENTFILE, that file's last output receives the speech event file.
                    int totalCount = Language.LocalizeFromExcelFiles(input_files.ToArray(), 
                        files[0].Output[0].FullName, 
                        noSort, 
                        noDuplicates,
                        GetTextLanguages(handler.Platform),
                        createSwitch ? files[0].Output[files[0].Output.Length - 1].FullName : null, 
                        warningLog);
                    // Reports the count returned by LocalizeFromExcelFiles and any warnings it
                    // appended to warningLog.
                    Logging.ReportText("Text", "Processed {0} Text IDs", totalCount);
                    Logging.ReportError("Text", warningLog.ToString());
                }
                break;
            }
		}

		/// <summary>
		/// Create the output directories for an AssetProcessFile list.
		/// </summary>
		/// <param name="filelist"></param>
		public void CreateOutputDirectories(AssetProcessFile[] filelist)
		{
			// Creates the missing parent directory of every output; Directory.CreateDirectory also
			// creates any missing intermediate directories.
			foreach(AssetProcessFile file in filelist)
			{
				foreach(FileInfo outFile in file.Output)
				{
				    if (!outFile.Directory.Exists)
				    {
				        Directory.CreateDirectory(outFile.DirectoryName);
				    }
				}
			}
		}

		/// <summary>
		/// Writes an XML list of input and output paths for output index idx, shaped as
		/// Files/File/Input and Output. Logs the error and returns false when writing fails.
		/// </summary>
		public bool WriteXMLBatchFile(string filename, AssetProcessFile[] list, int idx)
		{
			XmlTextWriter writer = null;

			try
			{
				writer = new XmlTextWriter(Path.Combine(RootDirectory, filename), Encoding.UTF8);
				// The file is created or overwritten at RootDirectory joined with filename, in
				// UTF-8 with indented formatting.
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("Files");
				foreach(AssetProcessFile assetFile in list)
				{
					writer.WriteStartElement("File");

					writer.WriteStartElement("Input");
					writer.WriteValue(assetFile.Input.FullName);
					writer.WriteEndElement();

					writer.WriteStartElement("Output");
					writer.WriteValue(assetFile.Output[idx].FullName);
					writer.WriteEndElement();

					writer.WriteEndElement();
				}
				writer.WriteEndElement(); //files element
				writer.Close();
			}
			catch(Exception ex)
			{
                Logging.ReportError(this, "Batch file error {0}", ex.Message);
				return false;
			}

			return true;
		}

        /// <summary>
        /// Exposes the live dictionary, so changes made by callers affect this manager.
        /// </summary>
        public Dictionary<string, PlatformFileHandler> PlatformHandlers
        {
            get
            {
                return platformHandlers;
            }
        }

        /// <summary>
        /// Delegates to each handler's ResetFileSystem.
        /// </summary>
        public void ResetFileSystem()
        {
            foreach (KeyValuePair<string, PlatformFileHandler> pair in platformHandlers)
            {
                pair.Value.ResetFileSystem();
            }
        }
                    
        /// <summary>
        /// Uses the indexer, so an unknown platform throws KeyNotFoundException.
        /// </summary>
        public PlatformType GetPlatformType(string platform)
        {
            return platformHandlers[platform].PlatformTypeValue;
		}
		
		/// <summary>
		/// Returns null for an unknown name, unlike GetPlatformType.
		/// </summary>
		public PlatformFileHandler GetPlatform(string name)
		{
			PlatformFileHandler handler = null;
			platformHandlers.TryGetValue(name, out handler);
			
			return handler;
		}
    }
}
