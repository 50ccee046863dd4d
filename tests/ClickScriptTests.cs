/*
 * Tests the ClickScript compiler and its editor rules in two ways. Some tests run the built editor
 * under mono with the shipped instruction, language set and enumeration files and a -batch list
 * written into a temporary folder. They then compare the .CLB and .CLSYM files it writes with
 * words built by Words. The rest work in-process: Started registers the command rules and loads
 * the same XML once per process into shared singletons. Parse, Byte_Code and Show then use those
 * singletons to parse source, write byte code and lay a script out for the error checks.
 * ClickScriptEditorTests reads Started through reflection to get the same start data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ClickScript;
using ClickScript.Edit;
using ClickScript.Rules;
using ClickScript.Sym;
using Xunit;

namespace Tests
{
    public class ClickScriptTests : IDisposable
    {
        /// <summary>
        /// Four folders up from the test assembly's folder is the folder holding 005_ClickScript
        /// and tests/data.
        /// </summary>
        static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ClickScriptTests).Assembly.Location), "..", "..", "..", ".."));
        static readonly string Part = Path.Combine(Root, "005_ClickScript");
        /// <summary>
        /// A fresh folder per test instance; it is also the editor's working directory, so the
        /// batch paths written into it are relative.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "clickscript-tests-" + Guid.NewGuid().ToString("N"));

        // Opcode numbers: positions in 005_ClickScript/VMInstructions.xml.
        const int VMDone = 0, VMIntegerConstant = 1, VMFloatConstant = 2, VMStringConstant = 4, VMRetrieveVariable = 5,
            VMAssignVariable = 7, VMBinaryOperator = 9, VMPlaySound = 18, VMShowText = 20, kTimer = 2;

        public ClickScriptTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>Runs the README command: the editor with the shipped start data and the given options.</summary>
        string Run_Editor(params string[] options)
        {
            string exe = Path.Combine(Part, "bin", "Debug", "net48", "ClickScriptEditor.exe");
            // The three start files are passed as options, and any extra options are appended
            // after them.
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" -instructionsfile={1} -languagesetfile={2} -enumerationsfile={3} {4}",
                exe, Path.Combine(Part, "VMInstructions.xml"), Path.Combine(Part, "MapLanguageSet.xml"), Path.Combine(Part, "Enumerations.xml"), string.Join(" ", options)))
            {
                UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = dir
            };
            using (Process process = Process.Start(start))
            {
                // Standard error is read to the end before waiting, so a full pipe can't stall the
                // child. The exit code must be 0 even when a script has errors, which only show up
                // in the returned text.
                string errors = process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
                return errors;
            }
        }

        /// <summary>
        /// Writes each script as s0.txt, s1.txt and so on and lists each with an output stem
        /// out/s0, out/s1. Returns the option naming the batch file; the asserts look for the
        /// outputs as S0.CLB and S0.CLSYM.
        /// </summary>
        string Batch(params string[] scripts)
        {
            var batch = new StringBuilder("<Batch>");
            for (int i = 0; i < scripts.Length; i++)
            {
                File.WriteAllText(Path.Combine(dir, "s" + i + ".txt"), scripts[i]);
                batch.AppendFormat("<File><Input>s{0}.txt</Input><Output>out/s{0}</Output></File>", i);
            }
            File.WriteAllText(Path.Combine(dir, "batch.xml"), batch + "</Batch>");
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            return "-batch=batch.xml";
        }

        /// <summary>
        /// Builds expected little-endian words. Ints and floats take four bytes each. A string
        /// takes a word count, its ASCII bytes and zero padding to a word boundary, always with at
        /// least one zero byte. For example, "hum" gives count 1, three bytes and one zero, and
        /// "Lamp" gives count 2, four bytes and four zeros.
        /// </summary>
        static byte[] Words(params object[] values)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (object value in values)
            {
                if (value is string)
                {
                    byte[] text = Encoding.ASCII.GetBytes((string)value);
                    writer.Write(text.Length / 4 + 1);
                    writer.Write(text);
                    writer.Write(new byte[4 - text.Length % 4]);
                }
                else if (value is float)
                    writer.Write((float)value);
                else
                    writer.Write((int)value);
            }
            return stream.ToArray();
        }

        const string Lamp = "ClickScript Lamp\r\nevents\r\n\tglobal integer count ;\r\n\tonTimer 7\r\n\tbegin\r\n" +
            "\t\tcount = count + 1 ;  # one more\r\n\t\tplaySound \"hum\" on SPEECH ;\r\n\tend\r\nend\r\nend\r\n";

        // Jobs 1 and 2: the start reads the options and the three XML files; -batch writes each script's
        // byte code (.CLB) and symbols (.CLSYM), as the instruction set, language set and enumerations imply.
        [Fact]
        public void Batch_Compiles_A_Script_To_CLB_And_CLSYM()
        {
            Run_Editor(Batch(Lamp));

            // The 17 counts the handler's words from VMRetrieveVariable to VMDone: 3 + 2 + 2 + 3
            // for the increment, 3 for the string "hum", 2 for the integer constant, 1 for
            // VMPlaySound and 1 for VMDone.
            byte[] blob = Words(12357, 1, 0, 1,
                0, 0, kTimer, 17, 1, 7,
                VMRetrieveVariable, 0, 0, VMIntegerConstant, 1, VMBinaryOperator, (int)csOperatorType.kPlus, VMAssignVariable, 0, 0,
                VMStringConstant, "hum", VMIntegerConstant, 2, VMPlaySound, VMDone,
                0, 1, csValueType.kInteger);
            // The .CLB file puts a word 1, the blob's byte length and the script name ahead of the
            // blob.
            byte[] expected = Words(1, blob.Length, "Lamp").Concat(blob).ToArray();
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(dir, "out", "S0.CLB")));

            var symbols = new XmlDocument();
            symbols.Load(Path.Combine(dir, "out", "S0.CLSYM"));
            Assert.Equal("Lamp", symbols.SelectSingleNode("/ClickScriptSymbols/ClickScript/@Name").Value);
            Assert.Equal("onTimer", symbols.SelectSingleNode("//EventHandlers/EventHandler/@Name").Value);
            // 68 is the byte position of VMAssignVariable in blob: 16 for the first four words, 24
            // for the next six, then 12, 8 and 8 for the retrieve, the constant and the operator.
            Assert.Equal("68", symbols.SelectSingleNode("//CodeOffset[@Name='VMAssignVariable']/@Offset").Value);
            Assert.Equal("count", symbols.SelectSingleNode("//GlobalVariables/Variable[@Type='integer']/@Name").Value);
        }

        // Job 2: a script with an error is reported and writes nothing; the next file still compiles.
        [Fact]
        public void Batch_Reports_A_Script_With_Errors_And_Writes_Nothing()
        {
            string errors = Run_Editor(Batch(Lamp.Replace("count + 1", "missing + 1"), Lamp));

            Assert.Contains("s0.txt(6): Variable name \"missing\" has not been declared.", errors);
            Assert.False(File.Exists(Path.Combine(dir, "out", "S0.CLB")));
            Assert.False(File.Exists(Path.Combine(dir, "out", "S0.CLSYM")));
            Assert.True(File.Exists(Path.Combine(dir, "out", "S1.CLB")));
        }

        // Job 5: TEXT_ parameters take their labels from the text IDs of the .xls files under
        // -exceltextfolder, numbered in TextID order.
        [Fact]
        public void Excel_Text_IDs_Are_The_Labels_Of_TEXT_Parameters()
        {
            string script = "ClickScript Sign\r\nevents\r\n\tonTimer 1\r\n\tbegin\r\n\t\tshowText TEXT_SPEECH_GREETING ;\r\n\tend\r\nend\r\nend\r\n";
            // The .xls files with the TextID column are read from tests/data/tools.
            Run_Editor(Batch(script), "-exceltextfolder=" + Path.Combine(Root, "tests", "data", "tools"));

            byte[] code = Words(VMIntegerConstant, 1, VMShowText, VMDone, 0, 0);
            byte[] clb = File.ReadAllBytes(Path.Combine(dir, "out", "S0.CLB"));
            // Only the end of the file is compared: the handler code followed by the two trailing
            // words.
            Assert.Equal(code, clb.Skip(clb.Length - code.Length).ToArray());
        }

        // ---- in-process: the rules and the compiler's byte code writer, with the shipped start data ----

        static readonly Lazy<bool> Started = new Lazy<bool>(() =>
        {
            // Registers the twelve command rule classes by type name from the editor assembly. It
            // then loads the enumerations, and the instruction and language set files through the
            // editor's private static loaders. Lazy runs this once per process, so every test
            // after the first reuses the loaded singletons.
            Assembly editor = typeof(csScriptRuleClass).Assembly;
            foreach (string rule in new[] { "csAssignmentRuleClass", "csBlankLineRuleClass", "csChangeStateRuleClass", "csCommandBlockRuleClass",
                "csCommentRuleClass", "csDoForeverRuleClass", "csForEachRuleClass", "csIfRuleClass", "csVariableDeclarationRuleClass",
                "csLogToFileRuleClass", "csLogRuleClass", "csBreakRuleClass" })
                csCommandRuleFactory.the.Register_Rule(new csCommandRuleDescription(editor.GetType("ClickScript.Rules." + rule)));
            Assert.True(Soldalio.Tools.EnumDataTable.LoadFromXML(Path.Combine(Part, "Enumerations.xml")));
            Type main = editor.GetType("ClickScriptEditor.ClickScriptEditor");
            foreach (string load in new[] { "Load_Instructions:VMInstructions.xml", "Load_Language_Set:MapLanguageSet.xml" })
            {
                // Each entry is a loader name and a file name, split at the colon, and each loader
                // must return true.
                string[] parts = load.Split(':');
                Assert.True((bool)main.GetMethod(parts[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Path.Combine(Part, parts[1]) }));
            }
            return true;
        });

        static List<csScriptRuleClass> Parse(string source)
        {
            Assert.True(Started.Value);
            // The error list and the tokenizer are shared singletons, so both are reset before
            // every parse; Next reads the first token ahead of the parser.
            csError.the.Clear();
            csTokenizer.the.Setup("test", new MemoryStream(Encoding.ASCII.GetBytes(source)));
            csTokenizer.the.Next();
            var scripts = new List<csScriptRuleClass>();
            // A source can hold several scripts, so parsing repeats until the token after a script
            // is end of file. A null script fails the test with every recorded error shown as
            // line: text.
            do
            {
                csScriptRuleClass script = csScriptRuleClass.Parse_Source_Code(false);
                Assert.True(script != null, string.Join("; ", csError.the.ErrorList.Select(e => e.Line + ": " + e.Error)));
                scripts.Add(script);
            } while (csTokenizer.the.Get().Code != csTokenCodeEnum.tcEOF);
            return scripts;
        }

        static byte[] Byte_Code(csScriptRuleClass script)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<ClickScriptSymbols/>");
            var stream = new MemoryStream();
            // Symbols go into a new ClickScriptSymbols document that is then dropped; only the
            // byte stream is returned.
            script.Write_Byte_Code(new BinaryWriter(stream), null, doc, doc.DocumentElement);
            return stream.ToArray();
        }

        /// <summary>Shows the script as the editor does: a panel on a tab page, the display set up and laid out.</summary>
        static csEditContextClass Show(csScriptRuleClass script)
        {
            var page = new TabPage();
            var panel = new Panel { AutoScroll = true, Size = new System.Drawing.Size(600, 400) };
            page.Controls.Add(panel);
            // Builds a panel on a tab page, with a tooltip and a methods tree node, for the
            // script's display; SetupDisplay and then RequestDisplayUpdate lay it out.
            var context = new csEditContextClass(panel, new ToolTip(), new TreeNode("methods"), script);
            script.SetupDisplay(context);
            context.RequestDisplayUpdate();
            return context;
        }

        const string Door = @"# every construct
ClickScript Door
methods
	method openDoor ( parameter in integer speed parameter in float scale )
	begin
		variable integer count = speed * 2 ;
		variable float size ;
		size = scale / 2.5 ;
		log ""opening"", count, size ;
	end
	blank_line
	comment: methods end here
end
events
	global integer opened ;
	global integerList marks ;
	global boolean lit ;
	onTimer 3
	begin
		opened = opened + 1 ;
		lit = true ;
		openDoor( 5, 1.0 ) ;
		setTimer 3 to 1.5 ;
		playSound ""creak"" on EFFECTS ;
		showText NO_TEXT ;
		forEach m in marks do
			if m > 2 and not lit then
				break ;
			else
				log m, marks[ m - 1 ] ;
			end
		end
		doForever
			if opened == 10 or random( 1, 6 ) <= 3 then
				break ;
			end
			wait -0.5 ;
		end
		logToFile ""door.log"" print opened, getHealth( ) ;
		begin
			opened = ( opened - 1 ) * 2 ;
		end
		changeState Closed ;
	end
	onTrigger ""gate"" ( parameter in boolean entered )
	begin
		if entered != false then
			lit = entered ;
		end
	end
end
states
	state Closed
	events
		onEnterState
		begin
			log ""closed"" ;
		end
	end
	state Open
	events
		onLeaveState
		begin
			changeState Closed ;
		end
	end
end
end
ClickScript Empty
end
";

        // Job 3: every construct parses into its rule tree, is written back as source text (as the
        // editor saves it), and that text parses to the same byte code.
        [Fact]
        public void Every_Construct_Round_Trips_Through_Source_To_The_Same_Byte_Code()
        {
            List<csScriptRuleClass> scripts = Parse(Door);
            Assert.Equal(new[] { "Door", "Empty" }, scripts.Select(s => s.Name));

            // Byte code is taken from the first parse, before any script is shown or written back.
            List<byte[]> byte_code = scripts.Select(Byte_Code).ToList();
            var source = new StringWriter();
            int line = 1;
            foreach (csScriptRuleClass script in scripts)
            {
                // Each script is shown before its source is written. The line counter carries on
                // across scripts by ref, and a line break separates them.
                Show(script);
                script.Write_Source_Code(source, 0, ref line);
                source.Write("\r\n");
            }
            List<csScriptRuleClass> again = Parse(source.ToString());

            // The round trip must give the same script count and, script by script, the same byte
            // code as before.
            Assert.Equal(scripts.Count, again.Count);
            for (int i = 0; i < scripts.Count; i++)
                Assert.Equal(byte_code[i], Byte_Code(again[i]));
            // Door's byte code must exceed 600 bytes, so two near-empty blobs can't pass the
            // comparison.
            Assert.True(byte_code[0].Length > 600);
            Assert.Contains("forEach m in marks do", source.ToString());
        }

        // Job 3, byte code of each construct in a handler's code section (opcodes numbered as in
        // VMInstructions.xml; locals of a handler's block are in scope 2, a loop's in 3; jumps count
        // words from their operand).
        [Theory]
        [InlineData("variable integer a = 2 ; a = a * 3 ;", new[] { 1, 2, 7, 0, 2, 5, 0, 2, 1, 3, 9, 3, 7, 0, 2, 0 })]
        [InlineData("doForever break ; end", new[] { 15, 3, 15, -3, 0 })]
        [InlineData("variable integerList l ; forEach e in l do log e ; end",
            new[] { 1, 0, 7, 1, 3, 1, 0, 1, 2, 17, 1, 3, 2, 3, 9, 5, 2, 3, 1, 1, 13, 15, -17, 0 })]
        [InlineData("playSound \"a\" on MUSIC ;", new[] { 4, 1, 97, 1, 0, 18, 0 })]
        [InlineData("log random( 1, 6 ) ;", new[] { 1, 1, 1, 6, 10, 0, 1, 1, 13, 0 })]
        public void Each_Construct_Writes_Its_Byte_Code(string commands, int[] code)
        {
            // The commands go into a single onTimer 1 handler, with no states section.
            byte[] blob = Byte_Code(Parse(string.Format(Checked, commands, ""))[0]);
            // Reads the blob as little-endian ints. Word 7 holds the handler's code length, and
            // the code starts at word 10, after four header words and six handler words, as in the
            // batch test's Lamp blob.
            int[] words = Enumerable.Range(0, blob.Length / 4).Select(i => BitConverter.ToInt32(blob, i * 4)).ToArray();
            Assert.Equal(code.Length, words[7]);
            Assert.Equal(code, words.Skip(10).Take(words[7]).ToArray());
        }

        // Job 3: what the tokenizer and the new rules refuse while parsing.
        [Theory]
        [InlineData("log 1 $ ;", "Unexpected character \"$\"")]
        [InlineData("log 1 { ;", "Unknown symbol \"{\"")]
        [InlineData("break ;", "\"break\" is only allowed inside a loop.")]
        [InlineData("variable integer n ; forEach e in n do end", "Variable name \"n\" has not been declared.")]
        [InlineData("variable integerList l ; forEach e l do end", "Expecting \"in\" after the forEach variable.")]
        [InlineData("playSound \"a\" on LOUD ;", "Looking for one of the names of parameter 'channel' in command 'playSound'.")]
        [InlineData("setTimer 1 to \"x\" ;", "Incompatible type for parameter 'seconds' of command 'setTimer', looking for a float, but got string instead.")]
        [InlineData("variable integer v = \"x\" ;", "Variable and expression types are incompatible: integer != string")]
        [InlineData("log 1.2.3 ;", "The number token I was reading had more than one '.'!")]
        [InlineData("log 99999999999 ;", "The number token I was reading was out of range!")]
        public void Parse_Errors_Are_Reported(string commands, string error)
        {
            Assert.True(Started.Value);
            csError.the.Clear();
            csTokenizer.the.Setup("test", new MemoryStream(Encoding.ASCII.GetBytes(string.Format(Checked, commands, ""))));
            csTokenizer.the.Next();
            // The whole parse returns null, and the first recorded error is the expected one.
            Assert.Null(csScriptRuleClass.Parse_Source_Code(false));
            Assert.Equal(error, csError.the.ErrorList[0].Error);
        }

        // Job 3: a method call whose last argument is left out after the comma is reported.
        [Fact]
        public void A_Call_Missing_An_Argument_Is_Reported()
        {
            // Parse asserts that each script comes back non-null, so the missing argument must be
            // recorded as an error while parsing goes on.
            Parse(Door.Replace("openDoor( 5, 1.0 )", "openDoor( 5, )"));
            Assert.Equal("This method expects 2 parameters", csError.the.ErrorList[0].Error);
        }

        // Job 3: a float literal reads the same where the decimal separator is a comma.
        [Fact]
        public void Float_Literals_Do_Not_Depend_On_The_Culture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma. The culture is restored in finally so later
            // tests on this thread read numbers as before.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // 2.5 must become opcode 2 followed by the IEEE 754 bits of 2.5f read as an int.
                Each_Construct_Writes_Its_Byte_Code("log 2.5 ;", new[] { 2, BitConverter.ToInt32(BitConverter.GetBytes(2.5f), 0), 1, 1, 13, 0 });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        static IEnumerable<string> Error_Texts(csLanguageItem item)
        {
            var texts = new List<string>();
            // Collects error texts depth-first from the item and all its sub-items; a null
            // sub-item list counts as empty.
            if (!string.IsNullOrEmpty(item.ErrorText)) texts.Add(item.ErrorText);
            foreach (csLanguageItem child in item.GetSubItemList() ?? new List<csLanguageItem>())
                texts.AddRange(Error_Texts(child));
            return texts;
        }

        /// <summary>
        /// {0} is the handler's commands and {1} an optional states section placed before the final
        /// end.
        /// </summary>
        const string Checked = "ClickScript Checks\r\nevents\r\n\tonTimer 1\r\n\tbegin\r\n\t\t{0}\r\n\tend\r\nend\r\n{1}end\r\n";

        // Job 4: wait pauses the script and goes on, so the commands after it are reachable.
        [Fact]
        public void Commands_After_Wait_Are_Reachable()
        {
            csScriptRuleClass script = Parse(string.Format(Checked, "wait 1.0 ; log 1 ;", ""))[0];
            // The script is shown before CheckForErrors, as in the error-check theory below, and
            // must report no error.
            Show(script);
            Assert.False(script.CheckForErrors());
        }

        // Job 4: the editor's check after each change (RequestDisplayUpdate) flags these errors.
        [Theory]
        [InlineData("destroySelf ; log 1 ;", "", "This code is unreachable and will not be executed.")]
        [InlineData("doForever log 1 ; end log 2 ;", "", "This code is unreachable and will not be executed.")]
        [InlineData("", "states\r\nstate A events end\r\nstate A events end\r\nend\r\n", "Two or more states have the same name: \"A\"")]
        [InlineData("", "states\r\nstate A events onEnterState begin end onEnterState begin end end\r\nend\r\n", "Each state can only have one onEnterState handler.")]
        [InlineData("", "states\r\nstate A events onLeaveState begin end onLeaveState begin end end\r\nend\r\n", "Each state can only have one onLeaveState handler.")]
        [InlineData("b = 2 ;", "", "Variable doesn't exist (isn't declared).")]
        [InlineData("variable integer a ; a = \"text\" ;", "", "Variable and expression types are incompatible: integer != string")]
        [InlineData("if \"yes\" then log 1 ; end", "", "Expression after the 'if' can't be evaluated as true/false")]
        public void Error_Checks_Flag_The_Faulty_Rule(string commands, string states, string error)
        {
            csScriptRuleClass script = Parse(string.Format(Checked, commands, states))[0];
            Show(script);

            Assert.True(script.CheckForErrors());
            // An error may sit on a rule in the tree or only in the shared error list, so both are
            // searched.
            Assert.Contains(error, Error_Texts(script).Concat(csError.the.ErrorList.Select(e => e.Error)));
        }
    }
}
