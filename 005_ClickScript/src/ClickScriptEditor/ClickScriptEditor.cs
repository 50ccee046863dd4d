/*
 * Starts the script editor. Main registers the built-in command rules, then reads the command line
 * into a StartupOptions value and opens the IPC channels it names. It loads the enumeration table,
 * the optional spreadsheet text IDs, the instruction set and the language set, which fill the rule
 * factories. The order matters: Load_Parameter reads TextIDs and the enumeration table, and
 * Load_Language_Set looks up names that Load_Instructions stored. After that, a batch compile runs
 * and the program exits, or the main form runs in a hand-written loop that polls the incoming
 * channel for XML messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using ZenvoTia;
using IPCChannelTypeClass = ZenvoTia.IPC.IPCChannelTypeClass;
using ClickScript;
using ClickScript.Rules;

namespace ClickScriptEditor
{
		/// <summary>
		/// Holds the paths and names taken from the command line. Main starts with the two XML
		/// defaults and null for the rest, and ParseCommandLine overwrites only the options it
		/// finds. The whole value is then passed to the main form.
		/// </summary>
		public struct StartupOptions
		{
				public string			InstructionsFilename;
				public string			LanguageSetFilename;
				public string			EnumerationsFilename;
				/// <summary>
				/// Main only passes this folder on to the form and never reads it itself.
				/// </summary>
				public string			RecompileAllScriptsFolder;
				public string			ExcelTextFolder;
				/// <summary>
				/// Any non-empty value makes Main compile in batch mode and exit before a form is
				/// created.
				/// </summary>
				public string			BatchCompileFilename;

				/// <summary>
				/// Takes the values in the same order as the fields; null means "not given" for
				/// every option except the two XML files.
				/// </summary>
				public StartupOptions(string instructionsFilename, string languageSetFilename, string enumerationsFilename, string recompileAllScriptsFolder, string excelTextFolder, string batchCompileFilename)
				{
					this.InstructionsFilename		= instructionsFilename;
					this.LanguageSetFilename		= languageSetFilename;
					this.EnumerationsFilename		= enumerationsFilename;
					this.RecompileAllScriptsFolder= recompileAllScriptsFolder;
					this.ExcelTextFolder			= excelTextFolder;
					this.BatchCompileFilename		= batchCompileFilename;
				}
		};

    static class ClickScriptEditor
    {
				/// <summary>
				/// The outgoing channel to the server. It is only opened when the matching
				/// command-line switch is present, and is otherwise handed to the form unopened.
				/// </summary>
				public static IPCChannelTypeClass ToServerChannel   = new IPCChannelTypeClass();
				/// <summary>
				/// The incoming channel. PollExternalMessages returns at once while it is not open,
				/// so the editor also runs without a server.
				/// </summary>
				public static IPCChannelTypeClass FromServerChannel	= new IPCChannelTypeClass();
				/// <summary>
				/// Stays null in batch mode. DispatchExternalMessage calls SaveFile and LoadFile on
				/// it, which only happens from the loop that runs after it is assigned.
				/// </summary>
				public static ClickScriptEditorForm MainForm				= null;
				/// <summary>
				/// Stays null unless an Excel text folder is given. Load_Parameter then gets no
				/// labels for TEXT_ enumerations from it.
				/// </summary>
				public static List<Soldalio.Tools.LocalizedTextID> TextIDs		= null;

				/// <summary>
				/// Latches after the first XML error from the server, so a repeated bad message
				/// does not open a dialog on every poll.
				/// </summary>
				private static bool ShowedIPCMessageError = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

						// --- rule factory initialization:
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csAssignmentRuleClass)));
						// The built-in command rules are registered before the language set is
						// read, so the command factory ends up holding both these and the
						// CommandRule entries from the XML.
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csBlankLineRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csChangeStateRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csCommandBlockRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csCommentRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csDoForeverRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csForEachRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csIfRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csVariableDeclarationRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csLogToFileRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csLogRuleClass)));
						csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(typeof(csBreakRuleClass)));

            // process command line arguments
						StartupOptions options = new StartupOptions(@"VMInstructions.xml", @"MapLanguageSet.xml", null, null, null, null);
            // Passed by ref so the switch handlers can write into the caller's struct; the
            // channels are opened here as a side effect.
            ParseCommandLine(ToServerChannel, FromServerChannel, ref options);

            // load the enumerations file
						if(options.EnumerationsFilename != null)
						{
							// Must come before Load_Language_Set, because parameters whose
							// EnumName has no TEXT_ prefix take their labels from this table.
							if (!Soldalio.Tools.EnumDataTable.LoadFromXML(options.EnumerationsFilename))
							{
									MessageBox.Show(@"Couldn't load the enumerations file! Can't continue until errors are fixed. Aborting.");
									return;
							}
						}


						// Load the excel text file (if passed in)
						if(options.ExcelTextFolder != null)
						{
							// Searches subfolders too, and collects every .xls file for the text
							// ID lookup.
							DirectoryInfo info = new DirectoryInfo(options.ExcelTextFolder);
							FileInfo[] files = info.GetFiles("*.xls", SearchOption.AllDirectories);

							StringBuilder builder = new StringBuilder();
							TextIDs = Soldalio.Tools.Language.GetLocalizedTextIDs(files, true, null);

							// Sorting decides the numbering of TEXT_ enumeration labels, which
							// Load_Parameter numbers by position in this list. For example,
							// TEXT_DOOR_A comes before TEXT_DOOR_B, so they get 0 and 1.
							TextIDs.Sort(delegate(Soldalio.Tools.LocalizedTextID lhs, Soldalio.Tools.LocalizedTextID rhs) {
								return lhs.TextID.CompareTo(rhs.TextID);
							});
						}

            // load the instructions xml file
						if(!Load_Instructions(options.InstructionsFilename))
						{
								MessageBox.Show(@"Couldn't load the instruction set! Can't continue until errors are fixed. Aborting.");
								return;
						}

            // load the language set xml file
						if(!Load_Language_Set(options.LanguageSetFilename))
						{
								MessageBox.Show(@"Couldn't load the language set! Can't continue until errors are fixed. Aborting.");
								return;
						}

						// do they want to run in batch mode?
						if(!String.IsNullOrEmpty(options.BatchCompileFilename))
						{
							// Batch mode needs the rules loaded above but no window. The program
							// ends after this compile.
							ClickScriptCompiler compiler = new ClickScriptCompiler(options.BatchCompileFilename);
							compiler.Compile();
							return;
						}

            // create main form: passes Channels Used for engine IPC
						MainForm = new ClickScriptEditorForm(ToServerChannel, FromServerChannel, options);

            // run the editor
						MainForm.Show();

						// Created turns false once the form is destroyed. Each pass pumps window
						// messages, handles any server data, then sleeps 1 ms so the loop does not
						// spin a full core.
						while(MainForm.Created)
						{
							Application.DoEvents();
							PollExternalMessages();
							System.Threading.Thread.Sleep(1);
						}

						Application.ExitThread(); // must do
        }


				/// <summary>
				/// Builds one parameter description from an XML node, for both rule kinds and event
				/// handlers. On any missing or unknown attribute it shows a message and returns
				/// null, and every caller treats null as "abort the whole language set".
				/// </summary>
				private static csParameterDescription Load_Parameter(XmlNode parameter_node)
				{
						XmlNode Name = parameter_node.Attributes.GetNamedItem("Name");
						if(Name == null)
						{
							MessageBox.Show("Language Set Error: Found a parameter without a name!");
							return null;
						}

						XmlNode DataType = parameter_node.Attributes.GetNamedItem("DataType");
						if(DataType == null)
						{
							MessageBox.Show("Language Set Error: Found a parameter without a DataType!");
							return null;
						}
						csValueType value = new csValueType(0);
						// The DataType text is parsed by csValueType itself; the 0 passed to the
						// constructor is overwritten here.
						value.Set_From_String(DataType.Value);

						// what type of editable field is expected? E.g. trigger, region, etc.
						csEditableValue<string>.FieldTypeEnum field_type = csEditableValue<string>.FieldTypeEnum.kNoType;
						XmlNode FieldType = parameter_node.Attributes.GetNamedItem(@"FieldType");
						if(FieldType != null)
						{
								// Only these four exact spellings are accepted; any other
								// FieldType value rejects the parameter.
								switch(FieldType.Value)
								{
									case @"kNoType":				field_type = csEditableValue<string>.FieldTypeEnum.kNoType;  break;
									case @"kTriggerIdentifier":	field_type = csEditableValue<string>.FieldTypeEnum.kTriggerIdentifier;  break;
									case @"kObjectIdentifier":	field_type = csEditableValue<string>.FieldTypeEnum.kObjectIdentifier;  break;
									case @"kTimerIdentifier":	field_type = csEditableValue<string>.FieldTypeEnum.kTimerIdentifier;  break;

									default:
											MessageBox.Show(String.Format("Unknown field type: {0} in Event Handler parameter.", FieldType.Value));
											return null;
								}
						}

						// is it a reference type?
						bool is_reference = false;
						XmlNode Reference = parameter_node.Attributes.GetNamedItem("Reference");
						// Only the exact lower-case text "true" counts; "True" or "1" leave the
						// flag false.
						if((Reference != null) && (Reference.Value == "true"))
							is_reference = true;

						csParameterDescription param = new csParameterDescription(Name.Value, value);
						param.FieldType = field_type;
						param.IsReference = is_reference;

						// is this parameter an enumeration?
						XmlNode Enum = parameter_node.Attributes.GetNamedItem("Enumeration");
						if((Enum != null) && (Enum.Value == "true"))
						{
							param.IsEnum = true;
							// The list is created empty even when no labels are found, so callers
							// see an empty list rather than null for an enumeration parameter.
							param.EnumeLabels = new List<KeyValuePair<string, int>>();

							// look up the enumeration this references
							XmlNode EnumName = parameter_node.Attributes.GetNamedItem(@"EnumName");
							if((EnumName != null) && (!String.IsNullOrEmpty(EnumName.Value)))
							{
								// A TEXT_ prefix selects labels from the loaded text IDs instead
								// of the enumeration table. Each matching ID is numbered by its
								// position among the matches, not by any stored value.
								if(EnumName.Value.StartsWith("TEXT_"))
								{
									if(TextIDs != null)
									{
										foreach(Soldalio.Tools.LocalizedTextID textID in TextIDs)
										{
											// A prefix match, so EnumName "TEXT_DOOR" also takes
											// "TEXT_DOORBELL" if that ID exists.
											if(textID.TextID.StartsWith(EnumName.Value))
												param.EnumeLabels.Add(new KeyValuePair<string, int>(textID.TextID, param.EnumeLabels.Count));
										}
									}
								}
								else
								{
									// Non-TEXT_ names take their value pairs unchanged from the
									// enumeration table, in its value-sorted order. A name that is
									// not found adds nothing.
									Soldalio.Tools.EnumDataTable.EnumData eData = Soldalio.Tools.EnumDataTable.Find(EnumName.Value);
									if(eData != null)
									{
										foreach(KeyValuePair<string, int> value_pair in eData.ValueSortedMembers)
										{
											param.EnumeLabels.Add(value_pair);
										}
									}
								}
							}

							// If we couldn't resolve it as an enume, use the in-paramater list
							if(param.EnumeLabels.Count == 0)
							{
								// iterate over the labels for the values the enumeration can equal
								foreach(XmlNode enume in parameter_node)
								{
									// Fallback labels come from the child nodes of the parameter,
									// numbered 0, 1, 2 in document order. This also runs when a
									// TEXT_ or table lookup matched nothing.
									XmlNode label_name = enume.Attributes.GetNamedItem("Name");
									if(label_name == null)
									{
										MessageBox.Show("Language Set Error: Parameter enumeration label didn't have a name.");
										return null;
									}

									param.EnumeLabels.Add(new KeyValuePair<string,int>(label_name.Value, param.EnumeLabels.Count));
								}
							}
						}

						// Is this an expression list?
						XmlNode ExpressionList = parameter_node.Attributes.GetNamedItem("ExpressionList");
						// Like the other flags, this is only set for the exact text "true".
						if((ExpressionList != null) && (ExpressionList.Value == "true"))
						{
							param.IsExpresssionList = true;
						}

						return param;
				}


				/// <summary>
				/// Returns false only when the file cannot be read or parsed. The three name tables
				/// are then filled from the document, and Load_Language_Set later checks names
				/// against them.
				/// </summary>
				private static bool Load_Instructions(string xml_filename)
				{
						// open the instruction set filea
						XmlDocument xml_doc = new XmlDocument();
						try
						{
								xml_doc.Load(xml_filename);
						}
						catch(Exception ex)
						{
								MessageBox.Show(String.Format("Unable to load the VMInstructions.XML file. Error: {0}", ex.ToString()));
								return false;
						}

						// Load the instructions, event types, and function types

						XmlNodeList OpCodeList = xml_doc.GetElementsByTagName("VMInstruction");
						// GetElementsByTagName finds elements at any depth, so these tags are
						// collected wherever they sit in the file.
						XmlNodeList EventTypeList = xml_doc.GetElementsByTagName("EventType");
						XmlNodeList FunctionIDList = xml_doc.GetElementsByTagName("FunctionID");

						csXMLEnumerations.OpCodes.Load(OpCodeList, "VMInstructions");
						csXMLEnumerations.EventsTypes.Load(EventTypeList, "EventTypes");
						csXMLEnumerations.FunctionIDs.Load(FunctionIDList, "FunctionIDs");

						return true;
				}


				/// <summary>
				/// Reads three kinds of rules in a fixed order: event handlers, then command rules,
				/// then function rules. It stops at the first error and returns false. Rules
				/// registered before the error stay in their factories, but Main aborts in that
				/// case.
				/// </summary>
				private static bool Load_Language_Set(string language_set_filename)
				{
						// open the language set file
						XmlDocument xml_doc = new XmlDocument();
						try
						{
								xml_doc.Load(language_set_filename);
						}
						catch(Exception ex)
						{
								MessageBox.Show(String.Format("Unable to load the Language Set (e.g. MapLanguageSet.xml) file. Error: {0}", ex.ToString()));
								return false;
						}

						// build sets of rules from the MapLanguageSet.xml file lists of event handler rules
						XmlNodeList EventHandlerRuleList = xml_doc.GetElementsByTagName("EventHandler");

						foreach(XmlNode EventHandler in EventHandlerRuleList)
						{
								XmlNode Name = EventHandler.Attributes.GetNamedItem("Name");
								if(Name == null)
								{
										MessageBox.Show("Language Set Error: Found an event handler without a name!");
										return false;
								}

								// what type of event triggers this event handler?
								XmlNode Event = EventHandler.Attributes.GetNamedItem("Event");
								if(Event == null)
								{
										MessageBox.Show("Language Set Error: Found an event handler without an event!");
										return false;
								}
								// Get returns -1 for a name that Load_Instructions did not load,
								// which is why the instruction set has to be loaded first.
								int event_type = csXMLEnumerations.EventsTypes.Get(Event.Value);
								if(event_type == -1)
								{
										MessageBox.Show(@"Language Set Error: Tried to register an event type that doesn't exist!");
										return false;
								}

								// should this event handler only run in a certin set of states?
								XmlNode OnlyInStates = EventHandler.Attributes.GetNamedItem("OnlyInStates");
								// The attribute must be present, but only the exact value "true"
								// restricts the handler to states; any other value means false.
								if(OnlyInStates == null)
								{
										MessageBox.Show("Language Set Error: Found an event handler without a OnlyInStates parameter!");
										return false;
								}

								// create the rule
								csEventHandlerRuleDescription rule = new csEventHandlerRuleDescription(Name.Value, event_type, (OnlyInStates.Value == "true"));

								// add the syntax elements
								foreach(XmlNode child_node in EventHandler)
								{
										// Child nodes are sorted by name. EventParameter and
										// Parameter go into two different lists on the rule, Label
										// becomes fixed syntax text, and any other child is
										// ignored.
										if(child_node.Name == "EventParameter")
										{
											csParameterDescription param = Load_Parameter(child_node);
												if(param == null)
														return false;

												rule.Add_Parameter_Element(param);
										}
										else if(child_node.Name == "Parameter")
										{
											csParameterDescription param = Load_Parameter(child_node);
												if(param == null)
														return false;

												rule.Add_Input_Parameter(param);
										}
										else if(child_node.Name == "Label")
										{
												XmlNode label_name = child_node.Attributes.GetNamedItem("Name");
												if(label_name == null)
												{
														MessageBox.Show("Language Set Error: Found a event handler label without a name!");
														return false;
												}

												rule.Add_Syntax_Element(label_name.Value);
										}
								}

								csEventHandlerRuleFactory.the.Register_Rule(rule);
						}


						// build sets of rules from the MapLanguageSet.xml file lists of command rules
						XmlNodeList GenericRuleList = xml_doc.GetElementsByTagName("CommandRule");

						foreach(XmlNode GenericRule in GenericRuleList)
						{
								XmlNode Name = GenericRule.Attributes.GetNamedItem("Name");
								if(Name == null)
								{
										MessageBox.Show("Language Set Error: Found a command rule without a name!");
										return false;
								}

								// look up the opcode we need
								XmlNode OpCode = GenericRule.Attributes.GetNamedItem("OpCode");
								if(OpCode == null)
								{
										MessageBox.Show(String.Format("Language Set Error: Found a command rule ({0}) without an opcode!", Name.Value));
										return false;
								}

								// The number is only used to confirm the opcode exists; the rule
								// itself is built from the opcode name string.
								int opcode = csXMLEnumerations.OpCodes.Get(OpCode.Value);
								if(opcode == -1)
								{
										MessageBox.Show(String.Format(@"Language Set Error: Tried to register a command rule ({0}) with an opcode that doesn't exist!", Name.Value));
										return false;
								}

								// is this command a halting command?
								XmlNode Halting = GenericRule.Attributes.GetNamedItem("Halting");
								// A missing attribute and any value other than "true" both give
								// false; the same holds for Deprecated below.
								bool halting = ((Halting != null) && (Halting.Value == "true"));

								// is this command deprecated?
								XmlNode Deprecated = GenericRule.Attributes.GetNamedItem("Deprecated");
								bool deprecated = ((Deprecated != null) && (Deprecated.Value == "true"));

								// get this command's category
								XmlNode Category = GenericRule.Attributes.GetNamedItem("Category");
								// Category is optional and stays null when absent.
								string category = null;
								if(Category != null)
										category = Category.Value;

								// create the rule
								csCommandRuleDescription command_rule = new csCommandRuleDescription(Name.Value, OpCode.Value, category, halting, deprecated);

								// add the syntax elements
								foreach(XmlNode child_node in GenericRule)
								{
										// Only Parameter and Label children count for command
										// rules; EventParameter or unknown children are skipped.
										if(child_node.Name == "Parameter")
										{
											csParameterDescription param = Load_Parameter(child_node);
												if(param == null)
														return false;

												command_rule.Add_Parameter_Element(param);
										}
										else if(child_node.Name == "Label")
										{
												XmlNode label_name = child_node.Attributes.GetNamedItem("Name");
												if(label_name == null)
												{
														MessageBox.Show(String.Format("Language Set Error: Found a command rule ({0}) label without a name!", Name.Value));
														return false;
												}

												command_rule.Add_Syntax_Element(label_name.Value);
										}
								}

								// Register a new generic rule
								csCommandRuleFactory.the.Register_Rule(command_rule);
						}


						// build sets of rules from the MapLanguageSet.xml file lists of function rules
						XmlNodeList functionRuleList = xml_doc.GetElementsByTagName("FunctionRule");

						foreach(XmlNode functionRule in functionRuleList)
						{
								XmlNode Name = functionRule.Attributes.GetNamedItem("Name");
								if(Name == null)
								{
										MessageBox.Show("Language Set Error: Found an event handler without a name!");
										return false;
								}

								// look up the opcode we need
								XmlNode ID = functionRule.Attributes.GetNamedItem("ID");
								if(ID == null)
								{
										MessageBox.Show("Language Set Error: Found a function without and ID!");
										return false;
								}

								// The ID text must name an entry in the FunctionIDs table from the
								// instruction file; -1 means it was not found there.
								int variant = csXMLEnumerations.FunctionIDs.Get(ID.Value);
								if(variant == -1)
								{
										MessageBox.Show(@"Language Set Error: Tried to register an event type that doesn't exist!");
										return false;
								}

								// what type of data does this function return?
								XmlNode ReturnType = functionRule.Attributes.GetNamedItem("ReturnType");
								if(ReturnType == null)
								{
										MessageBox.Show("Language Set Error: Found a Function without a ReturnType!");
										return false;
								}
								csValueType return_value = new csValueType(0);
								// Parsed the same way as a parameter's DataType.
								return_value.Set_From_String(ReturnType.Value);

								XmlNode Category = functionRule.Attributes.GetNamedItem("Category");
								string category = null;
								if(Category != null)
										category = Category.Value;

								// create the rule
								csFunctionRuleDescription function_rule = new csFunctionRuleDescription(Name.Value, variant, return_value, category);

								// add the syntax elements
								foreach(XmlNode parameter_node in functionRule)
								{
										// Unlike the other two rule kinds, every child node of a
										// function rule is read as a parameter, in document order,
										// with no check of its element name.
										csParameterDescription param = Load_Parameter(parameter_node);
										if(param == null)
												return false;

										function_rule.ParameterList.Add(param);
								}

								// Register a new function rule
								csFunctionRuleFactory.the.Register_Rule(function_rule);
						}

						return true;
				}

        /// <summary>
        /// Arguments have the form "-switch=value". The switch name is compared in lower case, and
        /// the value keeps its case. A switch without a value shows its usage line and is skipped,
        /// while unknown switches are reported and ignored.
        /// </summary>
        static void ParseCommandLine(IPCChannelTypeClass toServerChannel, IPCChannelTypeClass fromServerChannel, ref StartupOptions startupOptions)
        {
            // used to parse the command line
            char[] paramSeparatorChars = { '=', ',' };

            // note: zero based string arrays
            string[] args = Environment.GetCommandLineArgs();
            // Index 0 of GetCommandLineArgs is the program path, so parsing starts at 1.
            for (int i = 1; i < args.Length; i++)			// start at 1 to skip tool filename
            {
                // split the command into an array of strings using "=" and "," as separators
                string[] parts = args[i].Split(paramSeparatorChars);

                // check the command string
                switch (parts[0].ToLower())
                {
                    // -instructionsfile:<name>
                    case "-instructionsfile":
                        {
                            // Both '=' and ',' split the argument, so only the text up to the next
                            // separator is used. For example, "-batch=a,b" gives parts
                            // {"-batch","a","b"} and the value "a".
                            if (parts.Length < 2)
                            {
                                MessageBox.Show(@"Usage: -instructionsfile=<file>");
                                // Inside the switch, continue moves on to the next argument of the
                                // for loop.
                                continue;
                            }
                            // Path.Combine returns parts[1] unchanged when it is already an
                            // absolute path; otherwise the path is made relative to the current
                            // directory.
                            string xmlFilename = System.IO.Path.Combine(Environment.CurrentDirectory, parts[1]);
														startupOptions.InstructionsFilename = xmlFilename;
                        }
                        break;

										// -languagesetfile:<name>
										case "-languagesetfile":
										{
												if(parts.Length < 2)
												{
														MessageBox.Show(@"Usage: -languagesetfile=<file>");
														continue;
												}

												string xmlFilename = System.IO.Path.Combine(Environment.CurrentDirectory, parts[1]);
												startupOptions.LanguageSetFilename = xmlFilename;
										}
										break;

										// -enumerationsfile:<name>
										case "-enumerationsfile":
										{
												if(parts.Length < 2)
												{
														MessageBox.Show(@"Usage: -enumerationsfile=<file>");
														continue;
												}

												string xmlFilename = System.IO.Path.Combine(Environment.CurrentDirectory, parts[1]);
												startupOptions.EnumerationsFilename = xmlFilename;
										}
										break;

										// -toserverchannel:<channelname>
										case "-toserverchannel":
										{
												if(parts.Length < 2)
												{
														MessageBox.Show(@"Usage: -toserverchannel=<name>");
														continue;
												}
												// Both channels are opened with a 1 MB (1024 * 1024)
												// size. A failure is only reported, and the editor
												// still starts.
												if(!IPC.OpenChannel(parts[1], toServerChannel, 1024 * 1024))
														MessageBox.Show(String.Format("Error - unable to open outgoing server channel \"{0}\"", parts[1]));
										}
										break;

										// -fromserverchannel:<channelname>
										case "-fromserverchannel":
										{
												if(parts.Length < 2)
												{
														MessageBox.Show(@"Usage: -fromserverchannel=<name>");
														continue;
												}
												if(!IPC.OpenChannel(parts[1], fromServerChannel, 1024 * 1024))
														MessageBox.Show(String.Format("Error - unable to open incoming server channel \"{0}\"", parts[1]));
										}
										break;

										// -RecompileAllScripts:<folder>
										case "-recompileallscripts":
										{
											if(parts.Length < 2)
											{
													MessageBox.Show(@"Usage: -recompileallscripts=<folder>");
													continue;
											}

											string xmlFilename = System.IO.Path.Combine(Environment.CurrentDirectory, parts[1]);
											startupOptions.RecompileAllScriptsFolder = xmlFilename;
										}
										break;

										// -exceltextfolder:<folder>
										case "-exceltextfolder":
										{
											if(parts.Length < 2)
											{
													MessageBox.Show(@"Usage: -exceltextfolder=<folder>");
													continue;
											}

											string xmlFilename = System.IO.Path.Combine(Environment.CurrentDirectory, parts[1]);
											startupOptions.ExcelTextFolder = xmlFilename;
										}
										break;

										// -batch:<batchFilename>
										case "-batch":
										{
											if(parts.Length < 2)
											{
													MessageBox.Show(@"Usage: -batch=<batchfile>");
													continue;
											}

											// The batch file name is stored as given, not combined
											// with the current directory like the other paths.
											startupOptions.BatchCompileFilename = parts[1];
										}
										break;

                    default:
                        MessageBox.Show(String.Format("Unknown parameter: {0}", parts[0]));
                        break;
                }
            }
        }

				/// <summary>
				/// Called once per pass of the main loop. When data is waiting, it allocates a
				/// buffer of the reported unread size, reads into it and hands the bytes to the XML
				/// dispatcher.
				/// </summary>
				static void PollExternalMessages()
				{
						if(IPC.IsChannelOpen(FromServerChannel) == false)
								return;

						uint total_size = IPC.GetUnreadChannelBytes(FromServerChannel, 0);

						if(total_size > 0)
						{
								byte[] data = new byte[total_size];
								IPC.ReadChannel(FromServerChannel, data, UInt32.MaxValue);
								DispatchExternalMessage(data);
						}
				}


				/// <summary>
				/// Decodes the bytes as ASCII and reads them as an XML fragment, so several
				/// top-level elements can arrive in one read. Each known element is handled and any
				/// other is skipped, until the end of the data.
				/// </summary>
				static void DispatchExternalMessage(byte[] data)
				{
						ASCIIEncoding encoding = new ASCIIEncoding();

						XmlReaderSettings settings = new XmlReaderSettings();
						// Fragment level allows more than one root element. For example,
						// "<ObjectNames/><LoadScriptData>...</LoadScriptData>" is read as two
						// messages.
						settings.ConformanceLevel = ConformanceLevel.Fragment;

						try
						{
							XmlReader reader = XmlReader.Create(new StringReader(encoding.GetString(data)), settings);

							reader.MoveToContent();

							do
							{
								// The object names go to the name list of the editing fields.
								if(reader.Name == @"ObjectNames")
								{
									// Each object is sent as a child element whose element name is
									// the object name. For example,
									// "<ObjectNames><Crate/><Door/></ObjectNames>" yields
									// {"Crate","Door"}.
									List<string> currentObjectNames = new List<string>();
									
									reader.Read();
									// IsStartElement is also true for empty elements such as
									// <Crate/>. It returns false at </ObjectNames>, which the
									// following Read consumes.
									while(reader.IsStartElement())
									{
										currentObjectNames.Add(reader.Name);
										reader.Read();
									}

									reader.Read();
									// The new list replaces the whole object-name list used by the
									// editing fields.
									csObjectNameFactory.the.Set_Object_Name_List(currentObjectNames);
								}
								else if(reader.Name == @"SaveScriptData")
								{
									// ReadElementContentAsString returns the text and moves past
									// the end tag, so the loop test sees the next element.
									string save_data = reader.ReadElementContentAsString();
									MainForm.SaveFile(save_data);
								}
								else if(reader.Name == @"LoadScriptData")
								{
									string load_data = reader.ReadElementContentAsString();
									MainForm.LoadFile(load_data);
								}
								else
								{
									// Skip jumps over an unknown element and all its children, so
									// the next one can be read.
									reader.Skip();
								}
							} while(!reader.EOF);
						}
						catch(XmlException ex)
						{
								// prevent us from showing the same message over and over again
								if(!ShowedIPCMessageError)
								{
									// Only XmlException is caught here. The raw text is cut to its
									// first 500 characters so the dialog stays readable.
									string clipped_xml = encoding.GetString(data);

									// clip the string if we need to
									const int max_display_length = 500;
									clipped_xml = (clipped_xml.Length <= max_display_length) ? clipped_xml : clipped_xml.Substring(0, max_display_length);
									
									MessageBox.Show(String.Format("Error processing XML:\n{0}\n{1}", clipped_xml, ex.Message), "XML Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
									// Once set, later XML errors are silently dropped for the rest
									// of the run.
									ShowedIPCMessageError = true;
								}
						}
				}
	}
}
