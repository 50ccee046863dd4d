/*
 * Tests a tools library against files and controls built on the spot. MakeXlsx writes minimal
 * .xlsx workbooks (a zip of XML parts) that the localization and Excel parser tests read back; a
 * data folder beside the test assembly supplies one more input. Form-driven tests run on the test
 * thread: LoopContext and Pump run callbacks posted by a BackgroundWorker on that thread.
 * SetKeyDown and Click fake modifier keys and mouse messages through Mono's X11 driver, and
 * CloseNextMessageBox dismisses message boxes while a modal loop runs. The static Loop is shared
 * state: Pump drains it only after the worker test has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Soldalio.Tools;
using Soldalio.Tools.Controls;
using Xunit;
using ZedGraph;

namespace Tests
{
    // libgdiplus draws text through pango, which crashes when two threads lay out text at once:
    // every test class that shows forms joins the one "WinForms" collection, so they run one by one.
    [Collection("WinForms")]
    public class SoldalioToolsTests
    {
        private static string NewDir()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call gets a directory
            // of its own and tests never share files.
            string dir = Path.Combine(Path.GetTempPath(), "soldalio_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes an .xlsx (zip of XML parts) with one sheet per entry; cells as inline strings or numbers.</summary>
        internal static string MakeXlsx(string path, params KeyValuePair<string, object[][]>[] sheets)
        {
            // A null styles string means no styles part and no styles relationship are written
            // (see the check further down).
            return MakeXlsx(path, null, sheets);
        }

        /// <summary>A cell value with the number of its cell format in the styles part.</summary>
        internal class Styled { public object Value; public int Style; }

        /// <summary>
        /// Builds four things side by side: the content-type list, the workbook's sheet list, the
        /// workbook's relationships and one worksheet part per sheet. Sheet s gets the number s +
        /// 1, which serves as its sheetId, its relationship id and its file name, so these three
        /// references match. For example, the second sheet becomes sheet2.xml, with rId2 in both
        /// the workbook and its relationships.
        /// </summary>
        internal static string MakeXlsx(string path, string styles, params KeyValuePair<string, object[][]>[] sheets)
        {
            // ZipArchiveMode.Create makes a new file, so the path must not exist yet. Disposing
            // the archive writes the zip directory, so the path is returned only after the using
            // block ends.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // In Create mode only one entry can be open for writing at a time, so each entry's
                // writer is disposed before the next entry is made.
                Action<string, string> add = (name, xml) =>
                {
                    using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml);
                };
                // Default content types cover .rels and .xml parts. The workbook gets an override
                // here, and each worksheet gets one in the loop.
                var types = new StringBuilder("<?xml version=\"1.0\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                // The r prefix is declared here so that each sheet element can carry r:id.
                var book = new StringBuilder("<?xml version=\"1.0\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>");
                var rels = new StringBuilder("<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
                for (int s = 0; s < sheets.Length; ++s)
                {
                    types.AppendFormat("<Override PartName=\"/xl/worksheets/sheet{0}.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>", s + 1);
                    // sheetId and r:id both take s + 1, so r:id names the relationship written on
                    // the next line.
                    book.AppendFormat("<sheet name=\"{0}\" sheetId=\"{1}\" r:id=\"rId{1}\"/>", sheets[s].Key, s + 1);
                    rels.AppendFormat("<Relationship Id=\"rId{0}\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet{0}.xml\"/>", s + 1);
                    var data = new StringBuilder("<?xml version=\"1.0\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
                    object[][] rows = sheets[s].Value;
                    for (int r = 0; r < rows.Length; ++r)
                    {
                        // Rows are numbered from 1. An empty row array still writes an empty row
                        // element, as the Grid sheet's first row does.
                        data.AppendFormat("<row r=\"{0}\">", r + 1);
                        for (int c = 0; c < rows[r].Length; ++c)
                        {
                            // The column letter is 'A' plus the index, so references stay single
                            // letters only while c is below 26. For example, r = 2 and c = 1 give
                            // "B3".
                            string cell = ((char)('A' + c)).ToString() + (r + 1);
                            object v = rows[r][c];
                            // For a Styled cell, the text `" s="N` goes into the reference itself.
                            // When that reference is placed inside r="{0}", it closes the
                            // attribute and adds the style. For example, C2 with Style 1 writes
                            // `<c r="C2" s="1">`. The value is unwrapped afterwards.
                            if (v is Styled) { cell += "\" s=\"" + ((Styled)v).Style; v = ((Styled)v).Value; }
                            // Strings are written as escaped inline strings. Other values go into
                            // a value element, formatted with the invariant culture so 2.5 is
                            // written "2.5" under any locale. A null writes no cell at all, which
                            // leaves a gap in the row.
                            if (v is string)
                                data.AppendFormat("<c r=\"{0}\" t=\"inlineStr\"><is><t>{1}</t></is></c>", cell, System.Security.SecurityElement.Escape((string)v));
                            else if (v != null)
                                data.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<c r=\"{0}\"><v>{1}</v></c>", cell, v);
                        }
                        data.Append("</row>");
                    }
                    // The part's path matches the relationship target worksheets/sheetN.xml
                    // relative to xl/.
                    add("xl/worksheets/sheet" + (s + 1) + ".xml", data.Append("</sheetData></worksheet>").ToString());
                }
                add("[Content_Types].xml", types.Append("</Types>").ToString());
                add("_rels/.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", book.Append("</sheets></workbook>").ToString());
                // The workbook's relationships are written last, because the styles relationship
                // has to be appended to them before they are closed. The id rIdS cannot clash with
                // the numbered sheet ids.
                if (styles != null)
                {
                    rels.Append("<Relationship Id=\"rIdS\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/>");
                    // The caller passes only the inner elements (fonts, cellXfs), and they are
                    // wrapped in the styleSheet root here.
                    add("xl/styles.xml", "<?xml version=\"1.0\"?><styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">" + styles + "</styleSheet>");
                }
                add("xl/_rels/workbook.xml.rels", rels.Append("</Relationships>").ToString());
            }
            return path;
        }

        /// <summary>
        /// Pairs a sheet name with its rows. Each row is an array of cells starting at column A,
        /// and a null cell is skipped.
        /// </summary>
        private static KeyValuePair<string, object[][]> Sheet(string name, params object[][] rows)
        {
            return new KeyValuePair<string, object[][]>(name, rows);
        }

        /// <summary>Closes the next MessageBox that shows up and returns its text through the list.</summary>
        private static Timer CloseNextMessageBox(List<string> texts)
        {
            // A WinForms timer ticks on the UI thread whenever messages are pumped, including
            // inside a message box's own modal loop, so it can close the box that blocks the
            // caller. It keeps polling every 50 ms and closes every message box it finds until the
            // caller disposes it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Reads the text from Mono's private field on its MessageBoxForm type, so
                        // this works only where that type and field exist.
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// This thread's own message loop for callbacks that a BackgroundWorker posts back (Mono's
        /// WindowsFormsSynchronizationContext posts to the thread of whichever test came first).
        /// </summary>
        private class LoopContext : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// The queue is concurrent because Post runs on the worker's thread while Pump drains
            /// the queue on the test thread.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> Posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            /// <summary>
            /// Post only queues the callback, so nothing runs until Pump drains it. Send is not
            /// overridden and keeps the base behaviour of running the callback at once on the
            /// caller's thread.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state) { Posted.Enqueue(() => d(state)); }
        }

        /// <summary>
        /// Stays null until the worker test installs a context. Until then, Pump only processes
        /// window messages.
        /// </summary>
        private static LoopContext Loop;

        /// <summary>
        /// Loops on wall-clock time. Each pass processes window messages and timers, runs every
        /// queued callback on this thread, then sleeps 5 ms. Pump(100) therefore makes at most
        /// about 20 passes.
        /// </summary>
        private static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The context is read once, so a Loop replaced during the wait is not drained until
            // the next Pump.
            LoopContext loop = Loop;
            Action callback;
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                while (loop != null && loop.Posted.TryDequeue(out callback)) callback();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>Holds a modifier key down the way Mono's X11 keyboard records a key press.</summary>
        private static void SetKeyDown(Keys key, bool down)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var table = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            // Control gets one slot of the key table, and any other key gets the other slot, so
            // only Control and Shift can be held.
            int vk = key == Keys.Control ? 0x11 : 0x10;
            // The table is static driver state, so a key left down would carry over into later
            // tests. That is why callers clear it in finally blocks.
            table[vk] = (byte)(down ? 0x80 : 0);
        }

        // Job 1: sheets to per-language tables and the speech-event XML.
        [Fact]
        public void LocalizeFromExcelFilesWritesTablesAndSpeechEvents()
        {
            string dir = NewDir();
            // The first sheet holds a header, an id with a literal backslash-n in the German
            // column, a lower-case id and a row with no id. The second sheet's name ends with an
            // underscore, and its one entry still counts toward the total of 4.
            string xlsx = MakeXlsx(Path.Combine(dir, "text.xlsx"),
                Sheet("Menu",
                    new object[] { "TEXT ID", "COMMENTS", "ENGLISH", "German" },
                    new object[] { "TEXT_MENU_OK", "button", "OK", "Gut\\nso" },
                    new object[] { "lower_case_skipped", null, "x", "y" },
                    new object[] { null, null, "no id", null }),
                Sheet("Notes_", new object[] { "TEXT ID", "ENGLISH" }, new object[] { "TEXT_NOTE", "note" }));
            // The second file comes from the data folder and adds TEXT_SPEECH_GREETING and
            // TEXT_MENU_QUIT, as the expected German table below shows.
            var files = new[] { new FileInfo(xlsx), new FileInfo(Path.Combine(TestDir, "dialog.xls")) };
            var errors = new StringBuilder();
            var english = Language.LanguageFromName("English");
            var german = Language.LanguageFromName("German");

            // $language$ in the target is replaced by the language name in upper case, which gives
            // TEXT_GERMAN.BIN. Only English and German are asked for, so no French table appears.
            int count = Language.LocalizeFromExcelFiles(files, Path.Combine(dir, "TEXT_$language$.BIN"), true, true,
                new[] { english, german }, Path.Combine(dir, "speech.xml"), errors);

            Assert.Equal("", errors.ToString());
            // Four ids survive: two from the new workbook (the lower-case row and the row with no
            // id are left out) and two from the data file.
            Assert.Equal(4, count);
            // The binary table lists entries in ascending order of their id's CRC, not in sheet
            // order.
            var ids = new[] { "TEXT_MENU_OK", "TEXT_NOTE", "TEXT_SPEECH_GREETING", "TEXT_MENU_QUIT" }
                .OrderBy(id => CRC.CalcCRC(Encoding.ASCII.GetBytes(id), 0)).ToArray();
            // The literal backslash-n from the sheet becomes a real newline. TEXT_NOTE has no
            // German column, so its German text is empty.
            var german_text = new Dictionary<string, string> {
                { "TEXT_MENU_OK", "Gut\nso" }, { "TEXT_NOTE", "" }, { "TEXT_SPEECH_GREETING", "Grüß dich" }, { "TEXT_MENU_QUIT", "[TBL]" } };

            var expected = new MemoryStream();
            var w = new BinaryWriter(expected);
            // The layout starts with the entry count. For each id it then has the CRC, the text
            // length in characters and the id length. For example, TEXT_MENU_OK gives 6 for
            // "Gut\nso" and 12 for the id.
            w.Write(4);
            foreach (string id in ids) { w.Write(CRC.CalcCRC(Encoding.ASCII.GetBytes(id), 0)); w.Write(german_text[id].Length); w.Write(id.Length); }
            // Write(byte[]) adds no length prefix, unlike Write(string), so the texts run together
            // as UTF-16 and are split only by the lengths above. All ASCII ids follow.
            foreach (string id in ids) w.Write(Encoding.Unicode.GetBytes(german_text[id]));
            foreach (string id in ids) w.Write(Encoding.ASCII.GetBytes(id));
            Assert.Equal(expected.ToArray(), File.ReadAllBytes(Path.Combine(dir, "TEXT_GERMAN.BIN")));
            Assert.True(File.Exists(Path.Combine(dir, "TEXT_ENGLISH.BIN")));
            Assert.False(File.Exists(Path.Combine(dir, "TEXT_FRENCH.BIN")));

            var xml = new XmlDocument();
            xml.Load(Path.Combine(dir, "speech.xml"));
            // Exactly one speech event is written. Its name is the speech id without its
            // TEXT_SPEECH_ prefix, and its sample name and volume come from the data file's row.
            XmlNode ev = xml.SelectSingleNode("/SpeechEvents/SpeechEvent");
            Assert.Equal("GREETING", ev.Attributes["Name"].Value);
            Assert.Equal("vo_greet_en-US.mp3", ev.SelectSingleNode("SampleNamesList/list_entry").InnerText);
            Assert.Equal("80", ev.SelectSingleNode("VolumePercent").InnerText);
            Assert.Single(xml.SelectNodes("//SpeechEvent").Cast<XmlNode>());
        }

        private static string TestDir
        {
            // CodeBase is a URI, so it is turned into a local path. The data must sit in
            // data/tools beside the test assembly.
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(SoldalioToolsTests).Assembly.CodeBase).LocalPath), "data", "tools"); }
        }

        // Error paths of job 1: a sheet without a TEXT ID column, a duplicate id, an unreadable file.
        [Fact]
        public void GetLocalizedTextIdsReportsMissingIdColumnDuplicatesAndBadFiles()
        {
            string dir = NewDir();
            // The NoId sheet lacks the TEXT ID column. The Ids sheet repeats TEXT_A with LINE
            // values 7 and 9, gives TEXT_B no LINE, and leaves the VOLUME and PRIORITY columns
            // empty.
            string xlsx = MakeXlsx(Path.Combine(dir, "dup.xlsx"),
                Sheet("NoId", new object[] { "NAME", "ENGLISH" }, new object[] { "TEXT_A", "a" }),
                Sheet("Ids", new object[] { "TEXT ID", "LINE", "ENGLISH", "VOLUME", "PRIORITY" },
                    new object[] { "TEXT_A", 7, "first" }, new object[] { "TEXT_B", null, "b" }, new object[] { "TEXT_A", 9, "second" }));
            // A plain-text file with an .xlsx name is reported as unreadable, and the other file
            // is still read.
            File.WriteAllText(Path.Combine(dir, "broken.xlsx"), "not a workbook");
            var errors = new StringBuilder();

            List<LocalizedTextID> ids = Language.GetLocalizedTextIDs(
                new[] { new FileInfo(xlsx), new FileInfo(Path.Combine(dir, "broken.xlsx")) }, true, errors);

            // The duplicate is dropped and the first TEXT_A is kept, as its line number 7 and text
            // "first" confirm.
            Assert.Equal(new[] { "TEXT_A", "TEXT_B" }, ids.Select(i => i.TextID));
            Assert.Equal(7, ids[0].LineNumber);
            // Empty VOLUME and PRIORITY cells give 100 and 1.
            Assert.Equal(new[] { 100, 1 }, new[] { ids[0].VolumePercent, ids[0].Priority });
            Assert.Equal("first", ids[0].LocalizedText[Language.Index(Language.LanguageFromAbbrev("en-US"))]);
            string text = errors.ToString();
            Assert.Contains("dup.xlsx:NoId$ Has no TEXT ID field", text);
            // The duplicate message counts data rows from 1 below the header (rows 3 and 1), not
            // the LINE values 7 and 9.
            Assert.Contains("Duplicate text id TEXT_A in dup.xlsx line 3 and dup.xlsx line 1", text);
            Assert.Contains("1 DUPLICATE TEXT IDs DETECTED", text);
            Assert.Contains("Could not read localized text file broken.xlsx", text);
            Assert.NotEqual(CRC.CalcCRC(Encoding.ASCII.GetBytes("TEXT_A"), 0), CRC.CalcCRC(Encoding.ASCII.GetBytes("TEXT_B"), 0));
            // Fixing the checksum of a known input pins the CRC routine, since the binary tables
            // are sorted and keyed by it.
            Assert.Equal(0xCBF43926u, CRC.CalcCRC(Encoding.ASCII.GetBytes("123456789"), 0));
        }

        // Job 2: language table functions.
        [Fact]
        public void LanguageHelpersLocalizeNamesAndFindLanguages()
        {
            LanguageInfo german = Language.LanguageFromAbbrev("de-DE");
            // Looking German up by abbreviation and by name returns the same instance.
            Assert.Same(german, Language.LanguageFromName("German"));
            Assert.Equal(3, Language.Index(german));
            // Abbreviations are matched case-sensitively.
            Assert.Null(Language.LanguageFromAbbrev("DE-DE"));
            // EN-US in the name is replaced by the language's abbreviation, and the whole result
            // is upper-cased.
            Assert.Equal("LOC/STRINGS_DE-DE.BIN", Language.LocalizeFilename("loc/strings_EN-US.bin", german));
            Assert.Equal("LOC/TEXT_GERMAN.BIN", Language.LocalizeFilename("loc/text_$language$.bin", german));
            Assert.True(Language.CanLocalize("strings_EN-US.bin"));
            Assert.False(Language.CanLocalize("strings_en-US.bin"));
            // One name is made per language, with $language$ replaced by the name and $lang$ by
            // the abbreviation. Index 4 is French.
            Assert.Equal("x_FRENCH_FR-FR", Language.GetLocalizedFileNames("x_$language$_$lang$")[4]);
            // A target with neither a $language$ nor an EN-US marker throws ArgumentException,
            // even when there are no input files.
            Assert.Throws<ArgumentException>(() => Language.LocalizeFromExcelFiles(new FileInfo[0], "plain.bin", false, false, null, null, null));
        }

        // Job 3: enumerations from XML; an unknown enum is not found.
        [Fact]
        public void EnumDataTableLoadsFindsAndSortsEnums()
        {
            string file = Path.Combine(NewDir(), "client_enums.xml");
            // Options are listed out of value order, so the value-sorted and file-order views can
            // be told apart.
            File.WriteAllText(file, "<Enums><EnumData name=\"TOOLS_TEST_FLAGS\" BitField=\"true\"><Option value=\"4\">C</Option>"
                + "<Option value=\"1\">A</Option><Option value=\"2\">B</Option></EnumData>"
                + "<EnumData name=\"TOOLS_TEST_PLAIN\" BitField=\"false\"><Option value=\"0\">ZERO</Option></EnumData></Enums>");

            Assert.True(EnumDataTable.LoadFromXML(file));
            // The lookup ignores case, since a lower-case name finds the upper-case enum.
            EnumDataTable.EnumData flags = EnumDataTable.Find("tools_test_flags");
            Assert.True(flags.BitField);
            Assert.Equal(EnumDataTable.SourceType.Client, flags.Source);
            // ValueSortedMembers orders by value (A = 1, B = 2, C = 4), while Members keeps file
            // order (4, 1, 2).
            Assert.Equal(new[] { "A", "B", "C" }, flags.ValueSortedMembers.Select(m => m.Key));
            Assert.Equal(new[] { 4, 1, 2 }, flags.Members.Select(m => m.Value));
            Assert.False(EnumDataTable.Find("TOOLS_TEST_PLAIN").BitField);
            Assert.Contains("TOOLS_TEST_PLAIN", EnumDataTable.Members);
            Assert.Null(EnumDataTable.Find("TOOLS_TEST_UNKNOWN"));
            // A missing file gives false instead of an exception.
            Assert.False(EnumDataTable.LoadFromXML(Path.Combine(NewDir(), "missing.xml")));
        }

        // Job 4: cells, fonts and ranges of a workbook; a sheet that is not there.
        [Fact]
        public void ExcelParserReadsUsedCellsRangesAndFonts()
        {
            // Font 0 is 11 pt Calibri. Font 1 is 14 pt red Arial, bold, italic and superscript.
            // Cell format 1 uses font 1, centred and rotated 90. The Grid sheet leaves row 1 and
            // column A empty, so its used cells are B2:C4, and C2 carries format 1.
            string xlsx = MakeXlsx(Path.Combine(NewDir(), "grid.xlsx"),
                "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><i/><vertAlign val=\"superscript\"/>"
                + "<sz val=\"14\"/><color rgb=\"FFFF0000\"/><name val=\"Arial\"/></font></fonts><cellXfs count=\"2\"><xf fontId=\"0\"/>"
                + "<xf fontId=\"1\" applyAlignment=\"1\"><alignment horizontal=\"center\" vertical=\"center\" textRotation=\"90\"/></xf></cellXfs>",
                Sheet("First", new object[] { "a" }),
                Sheet("Grid", new object[0], new object[] { null, "name", new Styled { Value = "size", Style = 1 } },
                    new object[] { null, "box", 2.5 }, new object[] { null, "cup", null }));

            using (var parser = new ExcelParser(xlsx))
            {
                // The used range B2:C4 is 3 by 2. [0,1] is C2, [1,1] is C3 (the invariant 2.5),
                // and [2,1] is C4, which has no cell and reads as null.
                string[,] used = parser.GetAllUsedCells("Grid");
                Assert.Equal(3, used.GetLength(0));
                Assert.Equal(2, used.GetLength(1));
                Assert.Equal("size", used[0, 1]);
                Assert.Equal("2.5", used[1, 1]);
                Assert.Null(used[2, 1]);

                // Sheet 2 is Grid, so the index counts from 1. The corners are given in reverse
                // order and still give B3:C4, which Cast flattens row by row.
                string[,] range = parser.GetRange(2, "C3", "B4");
                Assert.Equal(new[] { "box", "2.5", "cup", null }, range.Cast<string>());

                // An unstyled cell uses font 0, with near horizontal and far vertical alignment.
                ExcelFont[,] fonts = parser.GetAllUsedCellFonts("Grid");
                Assert.Equal(11f, fonts[0, 0].Font.Size);
                Assert.Equal(FontStyle.Regular, fonts[0, 0].Font.Style);
                Assert.Equal(StringAlignment.Near, fonts[0, 0].Format.Alignment);
                Assert.Equal(StringAlignment.Far, fonts[0, 0].Format.LineAlignment);
                Assert.Equal(ExcelFont.CharOffsetType.NONE, fonts[0, 0].CharOffset);
                ExcelFont styled = fonts[0, 1];
                Assert.Equal(14f, styled.Font.Size);
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, styled.Font.Style);
                // The colour FFFF0000 is read as ARGB, so it compares equal to red.
                Assert.Equal(Color.Red.ToArgb(), styled.Color.ToArgb());
                Assert.Equal(ExcelFont.CharOffsetType.SUPERSCRIPT, styled.CharOffset);
                Assert.Equal(90, styled.Orientation);
                Assert.Equal(StringAlignment.Center, styled.Format.Alignment);
                Assert.Equal(StringAlignment.Center, styled.Format.LineAlignment);

                Assert.Equal("a", parser.GetAllUsedCells("First")[0, 0]);
                Assert.Equal(11f, parser.GetAllUsedCellFonts("First")[0, 0].Font.Size);

                // An unknown sheet name throws with this exact message.
                Exception e = Assert.ThrowsAny<Exception>(() => parser.GetAllUsedCells("Missing"));
                Assert.Equal("Could not find sheet Missing", e.Message);
            }
        }

        // Job 5: a background worker with the loading dialog; CSV export and parse.
        [Fact]
        public void UtilsRunsWorkerWithLoadingDialogAndExportsCsv()
        {
            bool visibleDuringWork = false, completed = false;
            Func<bool> dialogVisible = () => Application.OpenForms.Cast<Form>().Any(f => f is LoadingDialog && f.Visible);
            // The gate holds DoWork until the test has checked that the loading dialog is visible.
            var gate = new System.Threading.ManualResetEvent(false);
            // Built with a null second handler and true as the last argument. As asserted below,
            // it shows a LoadingDialog while working and closes it after completion.
            BackgroundWorker worker = Utils.Create_Background_Worker(
                (s, e) => { gate.WaitOne(); e.Result = 42; }, null,
                (s, e) => { completed = (int)e.Result == 42; }, true);
            // The context must be current before RunWorkerAsync, because the worker posts its
            // completion to the context current when it starts. Storing it in Loop lets Pump run
            // that completion on this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(Loop = new LoopContext());
            worker.RunWorkerAsync();
            Pump(100);
            visibleDuringWork = dialogVisible();
            gate.Set();
            // Waits up to 200 pumps of about 10 ms each for the completion handler to run.
            for (int i = 0; i < 200 && !completed; ++i) Pump(10);
            Assert.True(visibleDuringWork, "dialog shown");
            Assert.True(completed, "completed");
            Assert.False(dialogVisible());

            string csv = Path.Combine(NewDir(), "grid.csv");
            using (var form = new Form())
            {
                // Without the new-row placeholder, only the rows added here are exported.
                var grid = new DataGridView { AllowUserToAddRows = false };
                form.Controls.Add(grid);
                grid.Columns.Add("id", "ID");
                grid.Columns.Add("text", "Text");
                grid.Rows.Add("A1", "two\r\nlines");
                grid.Rows.Add("B2", null);
                Utils.Export_Data_Grid_View_To_CSV(grid, csv);
                // The third row is exported only to the second file, so the first file still has
                // the header plus two rows.
                grid.Rows.Add("C3", "x,y");
                Utils.Export_Data_Grid_View_To_CSV(grid, csv + "2");
            }
            // A value with a comma is quoted, and each row ends with a trailing comma and CRLF.
            Assert.EndsWith("C3,\"x,y\",\r\n", File.ReadAllText(csv + "2"));
            // Parsing the first file gives 3 rows. The trailing comma adds an empty third field,
            // the CRLF inside "two\r\nlines" is dropped to give "twolines", and the null cell
            // reads as "".
            List<string[]> rows = Utils.Parse_CSV(csv);
            Assert.Equal(3, rows.Count);
            Assert.Equal(new[] { "ID", "Text", "" }, rows[0]);
            Assert.Equal(new[] { "A1", "twolines", "" }, rows[1]);
            Assert.Equal(new[] { "B2", "", "" }, rows[2]);
        }

        /// <summary>A left click on a node's label, as the button messages that reach the tree's WndProc.</summary>
        private static void Click(MultiSelectTreeView tree, TreeNode node, Keys modifier)
        {
            Rectangle r = node.Bounds;
            // The y coordinate goes in the high 16 bits and x in the low 16 bits of the centre
            // point. For example, bounds at 20,16 sized 10 by 16 give (24 << 16) | 25.
            IntPtr at = (IntPtr)(((r.Y + r.Height / 2) << 16) | (r.X + r.Width / 2));
            // Calling WndProc directly feeds the tree's own message handling without a real mouse.
            MethodInfo wndProc = typeof(MultiSelectTreeView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // The modifier is set before the messages and cleared in finally, so a failing click
            // cannot leave it held.
            if (modifier != Keys.None) SetKeyDown(modifier, true);
            try
            {
                foreach (int msg in new[] { 0x201, 0x202 })
                {
                    // The first message carries 1 in wParam and the second carries 0.
                    var args = new object[] { Message.Create(tree.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), at) };
                    wndProc.Invoke(tree, args);
                }
            }
            finally
            {
                if (modifier != Keys.None) SetKeyDown(modifier, false);
            }
        }

        // Job 6: Ctrl and Shift multi-selection with the mouse, and its events.
        [Fact]
        public void MultiSelectTreeViewSelectsWithCtrlAndShift()
        {
            using (var form = new Form())
            {
                // The root is expanded below so that a, b and c have on-screen bounds to click. d
                // is a second top-level node after them.
                var tree = new MultiSelectTreeView(new Container()) { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                TreeNode root = tree.Nodes.Add("root");
                TreeNode a = root.Nodes.Add("a"), b = root.Nodes.Add("b"), c = root.Nodes.Add("c");
                TreeNode d = tree.Nodes.Add("d");
                root.Expand();
                form.Show();
                var after = new List<MultiSelectActions>();
                tree.AfterMultiSelect += (s, e) => after.Add(e.MultiSelectAction);
                // Any VerifySelect batch containing b is cancelled. A plain click on b is refused
                // this way, while a Ctrl click on b still adds it.
                tree.BeforeMultiSelect += (s, e) => { if (e.Nodes.Contains(b) && e.TreeViewAction == MultiSelectActions.VerifySelect) e.Cancel = true; };
                try
                {
                    Click(tree, a, Keys.None);
                    Click(tree, c, Keys.Control);
                    Assert.Equal(new[] { a, c }, tree.SelectedNodes);
                    Assert.True(tree.MultiSelected);

                    // A Ctrl click on a selected node removes it and takes away its highlight.
                    Click(tree, a, Keys.Control);
                    Assert.Equal(new[] { c }, tree.SelectedNodes);
                    Assert.NotEqual(SystemColors.Highlight, a.BackColor);

                    Click(tree, b, Keys.Control);
                    // Shift selects from the anchor b to d in display order (b, c, d), and the
                    // event reports it as several nodes added.
                    Click(tree, d, Keys.Shift);
                    Assert.Equal(new[] { b, c, d }, tree.SelectedNodes);
                    Assert.Equal(MultiSelectActions.MultipleNodesAdded, after.Last());

                    // The plain click on b is cancelled by the handler, so all three nodes stay
                    // selected.
                    Click(tree, b, Keys.None);
                    Assert.Equal(3, tree.SelectedNodes.Count);

                    // A plain click on c replaces the selection, and d loses its highlight.
                    Click(tree, c, Keys.None);
                    Assert.Equal(new[] { c }, tree.SelectedNodes);
                    Assert.NotEqual(SystemColors.Highlight, d.BackColor);

                    // A node taken out with Ctrl is the anchor of the next Shift range.
                    Click(tree, a, Keys.Control);
                    // Trace: from {c}, Ctrl a gives {c, a}, Ctrl c gives {a}, and Shift d then
                    // replaces it with the range c to d.
                    Click(tree, c, Keys.Control);
                    Click(tree, d, Keys.Shift);
                    Assert.Equal(new[] { c, d }, tree.SelectedNodes);
                }
                finally
                {
                    // Clears both keys in case a click threw before its own cleanup.
                    SetKeyDown(Keys.Control, false);
                    SetKeyDown(Keys.Shift, false);
                }
            }
        }

        /// <summary>
        /// A float property and a nested object's int property give the two curves "Alpha." and
        /// "Scale.X.".
        /// </summary>
        public class Particle { public float Alpha { get; set; } public Size2 Scale { get; set; } = new Size2(); }
        public class Size2 { public int X { get; set; } }

        /// <summary>An owner with the frame methods that CurveContext calls by name.</summary>
        public class Emitter
        {
            /// <summary>
            /// Keyed by frame number, so index order is frame order.
            /// </summary>
            public SortedList<uint, Particle> Frames = new SortedList<uint, Particle>();
            public Particle Add_Frame(uint frame) { var p = new Particle(); Frames.Add(frame, p); return p; }
            public Particle Get_Frame(uint frame) { Particle p; return Frames.TryGetValue(frame, out p) ? p : null; }
            public uint Get_Frames_Count() { return (uint)Frames.Count; }
            public Particle Get_Frame_At_Index(uint index) { return Frames.Values[(int)index]; }
            public uint Get_Frame_Number_At_Index(uint index) { return Frames.Keys[(int)index]; }
            public void Remove_Frame_At_Index(uint index) { Frames.RemoveAt((int)index); }
            /// <summary>
            /// A frame is renumbered by removing it and adding it again, which keeps the list
            /// sorted. SortedList.Add throws if the new number is already used.
            /// </summary>
            public void Set_Frame_Number_At_Index(uint index, uint number) { var p = Frames.Values[(int)index]; Frames.RemoveAt((int)index); Frames.Add(number, p); }
        }

        // Job 7: key points added, moved and deleted through the graph, snapped, never two at one X.
        [Fact]
        public void KeyFrameGraphEditsCurvePointsAndOwnerFrames()
        {
            var owner = new Emitter();
            // Frame 0 has alpha 1 and frame 10 has alpha 3, so a point added between them
            // interpolates.
            owner.Add_Frame(0).Alpha = 1;
            owner.Add_Frame(10).Alpha = 3;
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                var graph = new PGKeyFrameGraph { Dock = DockStyle.Fill, XAxisSnap = true };
                form.Controls.Add(graph);
                form.Show();
                CurveContext.Setup_Curves(graph, owner, typeof(Particle), false);
                Assert.Equal(2, graph.TotalCurvesCount);
                CurveContext alpha = graph.Curves[0];
                Assert.Equal("Alpha.", alpha.CurveLabel);
                Assert.Equal("Scale.X.", graph.Curves[1].CurveLabel);
                graph.SelectedCurve = alpha;
                // AxisChange sets the scales, so the transform below gives real pixel positions.
                graph.Pane.AxisChange();

                // x 4.8 snaps to frame 5. Its alpha is interpolated between (0,1) and (10,3),
                // giving 2. The frame is added to the owner, so the Scale curve also gains a
                // point.
                PointF at = graph.Pane.GeneralTransform(4.8, 0, CoordType.AxisXYScale);
                graph.Add_Point(at);
                Assert.Equal(new[] { 0.0, 5.0, 10.0 }, alpha.Points.Select(p => p.X));
                Assert.Equal(2.0, alpha.Points[1].Y, 1);
                Assert.Equal(new uint[] { 0, 5, 10 }, owner.Frames.Keys);
                Assert.Equal(2.0f, owner.Frames[5].Alpha, 1);
                Assert.Equal(3, graph.Curves[1].Points.Count);

                var boxes = new List<string>();
                // A second point at frame 5 is refused with a message box. Disposing the timer
                // afterwards stops it from closing later boxes.
                using (CloseNextMessageBox(boxes)) graph.Add_Point(at);
                Assert.Contains("There is already a point at frame/time = 5", boxes.Single());
                Assert.Equal(3, alpha.Points.Count);

                graph.SelectedPoints.Add(1);
                // Point 1 moves from 5 by 2.4 to 7.4, which snaps to 7. Its alpha goes from 2 by
                // 1.0 to 3. The owner's frame 5 is renumbered 7, and the Scale point moves with
                // it.
                graph.Drag_Selected_Points(2.4, 1.0);
                Assert.Equal(new[] { 0.0, 7.0, 10.0 }, alpha.Points.Select(p => p.X));
                Assert.Equal(new uint[] { 0, 7, 10 }, owner.Frames.Keys);
                Assert.Equal(3.0f, owner.Frames[7].Alpha, 1);
                Assert.Equal(7.0, graph.Curves[1].Points[1].X);

                // A move from 7 by 3.0 would land on the existing frame 10, so nothing moves.
                graph.Drag_Selected_Points(3.0, 0);
                Assert.Equal(new[] { 0.0, 7.0, 10.0 }, alpha.Points.Select(p => p.X));

                // Deleting removes the point from every curve and the frame from the owner.
                graph.Delete_Selected_Points();
                Assert.Equal(new[] { 0.0, 10.0 }, alpha.Points.Select(p => p.X));
                Assert.Equal(new[] { 0.0, 10.0 }, graph.Curves[1].Points.Select(p => p.X));
                Assert.Equal(new uint[] { 0, 10 }, owner.Frames.Keys);

                // Two neighbours dragged one frame forward move together on every curve.
                graph.Add_Point(at);
                // Frame 5.8 snaps to 6. Moving frame 5 alone to 6 would collide, but moving both
                // selected points together gives 6 and 7.
                graph.Add_Point(graph.Pane.GeneralTransform(5.8, 0, CoordType.AxisXYScale));
                graph.SelectedPoints.AddRange(new[] { 1, 2 });
                graph.Drag_Selected_Points(1.0, 0);
                Assert.Equal(new[] { 0.0, 6.0, 7.0, 10.0 }, alpha.Points.Select(p => p.X));
                Assert.Equal(new[] { 0.0, 6.0, 7.0, 10.0 }, graph.Curves[1].Points.Select(p => p.X));
                Assert.Equal(new uint[] { 0, 6, 7, 10 }, owner.Frames.Keys);
            }
        }

        // Job 8: the list controls raise one delayed selection event per burst; the picture box draws its frame.
        [Fact]
        public void ListControlsDebounceSelectionAndPictureBoxDrawsFrame()
        {
            using (var form = new Form())
            {
                var list = new PGListBox();
                list.Items.AddRange(new object[] { "a", "b", "c" });
                var view = new PGMultiSelectListView { View = View.List };
                view.Items.Add("x"); view.Items.Add("y");
                form.Controls.Add(list);
                form.Controls.Add(view);
                form.Show();
                int listEvents = 0, viewEvents = 0;
                list.SelectedIndexChanged += (s, e) => ++listEvents;
                view.SelectedIndexChanged += (s, e) => ++viewEvents;

                // Three quick changes to the list and two to the view raise no event yet.
                list.SelectedIndex = 0; list.SelectedIndex = 1; list.SelectedIndex = 2;
                view.Items[0].Selected = true; view.Items[1].Selected = true;
                Assert.Equal(0, listEvents);
                Assert.Equal(0, viewEvents);
                // Pumping runs the controls' delayed timers, and each burst then raises exactly
                // one event.
                Pump(500);
                Assert.Equal(1, listEvents);
                Assert.Equal(1, viewEvents);
            }

            using (var box = new PictureBoxCustom { Size = new Size(40, 30), DrawFrame = true, FrameColor = Color.Red, FrameWidth = 4, BackColor = Color.White })
            using (var bmp = new Bitmap(40, 30))
            {
                box.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 30));
                // A 4 px red frame covers the left edge, while the centre shows the white
                // background.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 15).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
            }
        }

        // Job 9: the Jet TypeGuessRows registry value is set to 0.
        [Fact]
        public void JetInterfaceSetsTypeGuessRows()
        {
            const string path = "Software\\Microsoft\\Jet\\4.0\\Engines\\Excel\\";
            // Records whether the Jet key was there before, so cleanup deletes it only if this
            // test created it.
            bool existed = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Jet") != null;
            // Seeding 8 makes the change to 0 visible. Writing under LocalMachine needs write
            // access there.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path)) key.SetValue("TypeGuessRows", 8, RegistryValueKind.DWord);
            try
            {
                Assert.True(JetInterface.SetRegKeys());
                // A DWORD value comes back as a boxed int, which is why it compares equal to the
                // int 0.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path)) Assert.Equal(0, key.GetValue("TypeGuessRows"));
            }
            finally
            {
                // Deletes the whole Jet tree, but only when the test created it.
                if (!existed) Registry.LocalMachine.DeleteSubKeyTree("Software\\Microsoft\\Jet");
            }
        }
    }
}
