/*
 * Reads localization rows from Excel workbooks through the Jet OLE DB provider and writes one
 * binary string table per language, plus an optional XML list of speech events. The static
 * language list fixes an index for each language. That index selects the slot in every
 * LocalizedTextID.LocalizedText array and the text written to each language's file, so
 * registration order must stay the same between reading and writing. LocalizeFromExcelFiles drives
 * the flow: GetLocalizedTextIDs gathers entries keyed by a CRC of their text ID, the list is
 * optionally sorted by that CRC, and LocalizeFilename derives each language's output path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.OleDb;
using System.Xml;

namespace Soldalio.Tools
{
	/// <summary>
	/// Abbreviation is stored upper-cased ("en-US" becomes "EN-US"), which is the form the filename
	/// helpers match against.
	/// </summary>
	public sealed class LanguageInfo {
        private string abbreviation;
		private string fullName;

		internal LanguageInfo(string abbrev, string name) {
			abbreviation = abbrev.ToUpper();
			fullName = name;
		}

		public string Abbreviation { 
			get { return abbreviation; }
		}

		public string FullName {
			get { return fullName; }
		}
	};

	/// <summary>
	/// Sorting compares only TextIDCRC, so two IDs with equal CRCs order as equal; copies of this
	/// struct share the same LocalizedText array.
	/// </summary>
	public struct LocalizedTextID : IComparable
	{
		public string TextID;
		public UInt32 TextIDCRC;
		public string Comment;
		public int LineNumber;
		public int ActorNumber;
		public string FileName;
		public int VolumePercent;
		public int Priority;
		public string PreSFXEvent;
		public string PostSFXEvent;

		public string OriginalFile;
		public int OriginalLine;

        public string[] LocalizedText;

		public LocalizedTextID(string textID)
		{
			TextID = textID;

            // One slot per language registered at construction time, indexed like
            // Language.Languages; a language with no sheet column keeps String.Empty.
            LocalizedText = new string[Language.Languages.Length];

			for (int i = 0; i < LocalizedText.Length; ++i)
			{
				LocalizedText[i] = String.Empty;
			}

			TextIDCRC = 0;
			Comment = String.Empty;
			// -1 marks line and actor as absent; VolumePercent 100 and Priority 1 are defaults
			// that stay unless the sheet gives a parseable integer.
			LineNumber = -1;
			ActorNumber = -1;
			FileName = String.Empty;
			OriginalLine = 0;
			OriginalFile = String.Empty;
			VolumePercent = 100;
			Priority = 1;
			PreSFXEvent = String.Empty;
			PostSFXEvent = String.Empty;
		}

		public int CompareTo (object o)
		{
			// Throws InvalidCastException when o is not a LocalizedTextID.
			var other = (LocalizedTextID)o;

			if (TextIDCRC > other.TextIDCRC)
			{
				return 1;
			}
			else if (TextIDCRC < other.TextIDCRC)
			{
				return -1;
			}

			return 0;
		}

		public override string ToString()
		{
			return TextID;
		}
	}

	/// <summary>
	/// Orders by TextID using string.CompareTo, which is culture-sensitive; used only for the
	/// speech event XML.
	/// </summary>
	internal class TextIDAlphaCompare : IComparer<LocalizedTextID>
	{
		public int Compare(LocalizedTextID a, LocalizedTextID b)
		{
			return a.TextID.CompareTo(b.TextID);
		}
	}

	/** 
	 * Converts an xls localization file to .bin files readable by the game 
	 */ 
	public class Language
	{
		public const string LanguageWildcard = "$language$";
        public const string LanguageWildcardShort = "$lang$";
        public const string EmptyLocalizedString = "[TBL]";

		/// <summary>
		/// List order is the language index; the two dictionaries map the original-case
		/// abbreviation and the full name to the same instance.
		/// </summary>
		private static List<LanguageInfo> languages = new List<LanguageInfo> ();
		private static Dictionary<string, LanguageInfo> languagesByAbbrev = new Dictionary<string, LanguageInfo>();
		private static Dictionary<string, LanguageInfo> languagesByName = new Dictionary<string,LanguageInfo>();

		/// <summary>
		/// Sixteen languages in a fixed order; index 0 is the non-localized entry.
		/// </summary>
		static Language() {
			AddLanguage("ALL", "Non_Localized");
			AddLanguage("en-US", "English");
			AddLanguage("en-GB", "United_Kingdom");
			AddLanguage("de-DE", "German");
			AddLanguage("fr-FR", "French");
			AddLanguage("es-ES", "Spanish");
			AddLanguage("it-IT", "Italian");
			AddLanguage("ja-JP", "Japanese");
			AddLanguage("ko-KR", "Korean");
			AddLanguage("zh-CN", "Chinese");
			AddLanguage("ru-RU", "Russian");
			AddLanguage("pl-PL", "Polish");
			AddLanguage("th-TH", "Thai");
			AddLanguage("cs-CZ", "Czech");
			AddLanguage("tr-TR", "Turkish");
			AddLanguage("pt-PT", "Portuguese");
		}

		/// <summary>
		/// {0} receives the workbook's full path; HDR=1 makes the first sheet row the column names
		/// that GetOrdinalSafe looks up.
		/// </summary>
		private const string XLSDBString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties=\"Excel 8.0;HDR=1;MaxScanRows=0;\"";

        /// <summary>
        /// Works on an upper-cased copy, so the result is all capitals. Wildcards take precedence
        /// and return at once. Otherwise the first language whose "_ABBREV." appears is swapped,
        /// then the first full name found. Example: "loc/strings_en-US.bin" with German becomes
        /// "LOC/STRINGS_DE-DE.BIN". With replace null, the wildcard text itself is the replacement,
        /// so an existing language turns back into a wildcard.
        /// </summary>
        public static string LocalizeFilename(string input, LanguageInfo replace) {
            string output = input.ToUpper();

            string wc = LanguageWildcard.ToUpper();
            string wcs = LanguageWildcardShort.ToUpper();
			string wc_replace = LanguageWildcard;
			string wcs_replace = LanguageWildcardShort;

			if (replace != null) {
				wc_replace = replace.FullName.ToUpper();
				wcs_replace = replace.Abbreviation.ToUpper();
			}

            if (output.Contains(wc)) {
                return output.Replace(wc, wc_replace);
            }
            else if (output.Contains(wcs)) {
                return output.Replace(wcs, wcs_replace);
            }

			// see if any language already exists in filename and change it
			string replaceAbbrev = string.Format("_{0}.", wcs_replace);
            string test;

			foreach(var lang in Languages) {
				test = string.Format("_{0}.", lang.Abbreviation);
				if (output.Contains(test)) {
					output = output.Replace(test, replaceAbbrev);
                    break;
				}
			}

			// This pass runs even after an abbreviation swap and matches a full name anywhere in
			// the path, such as a folder named English, with no underscore or dot required.
			string replaceFull = wc_replace;
            string fullName;
            foreach (var lang in Languages)
            {
				fullName = lang.FullName.ToUpper();
                if (output.Contains(fullName))
                {
                    output = output.Replace(fullName, replaceFull);
                    break;
                }
            }

            return output;
        }

        /// <summary>
        /// Case-sensitive on input: wildcards must be lower case, and an existing language counts
        /// only as "_EN-US." or "_ENGLISH." in capitals, so "strings_en-us.bin" returns false.
        /// </summary>
        public static bool CanLocalize(string input) {
            if (input.Contains(LanguageWildcard)) {
                return true;
            }
            else if (input.Contains(LanguageWildcardShort)) {
                return true;
            }

			foreach(var lang in Languages) {
				string abbrev = string.Format("_{0}.", lang.Abbreviation);
				if (input.Contains(abbrev)) {
					return true;
				}
			}

			foreach (var lang in Languages) {
				string fullName = string.Format("_{0}.", lang.FullName.ToUpper());
				if (input.Contains(fullName)) {
					return true;
				}
			}

            return false;
        }

		/// <summary>
		/// Builds a new array on each call; the elements are the same instances held in the
		/// internal list.
		/// </summary>
		public static LanguageInfo[] Languages {
			get { return languages.ToArray(); }
		}

		/// <summary>
		/// Keys keep their original case, e.g. "en-US"; the upper-cased "EN-US" from Abbreviation
		/// finds nothing and gives null.
		/// </summary>
		public static LanguageInfo LanguageFromAbbrev(string abbrev) {
			LanguageInfo l;
			if (languagesByAbbrev.TryGetValue(abbrev, out l)) {
				return l;
			}
			return null;
		}

		public static LanguageInfo LanguageFromName(string name) {
			LanguageInfo l;
			if (languagesByName.TryGetValue(name, out l)) {
				return l;
			}
			return null;
		}

		/// <summary>
		/// Compares references, so only instances from this registry are found.
		/// </summary>
		public static int Index(LanguageInfo info) {
			for (int i = 0; i < languages.Count; ++i) {
				if (languages[i] == info) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// OleDbDataReader.GetOrdinal throws IndexOutOfRangeException for an unknown column; this
		/// turns that into -1, the sentinel every column index below is tested against.
		/// </summary>
		private static int GetOrdinalSafe(OleDbDataReader reader, string col_name) {
			int ord = -1;
			try
			{
				ord = reader.GetOrdinal(col_name);
			}
			catch (IndexOutOfRangeException)
			{
				ord = -1;
			}
			return ord;
		}

		/// <summary>
		/// Returns each row whose trimmed TEXT ID begins with A-Z, from every sheet whose name does
		/// not end in "_". Problems are appended to error_string when it is not null, and a file
		/// that fails is reported before the next file is read. With checkForDuplicates, a later
		/// row whose CRC matches an earlier entry is reported and dropped, so the first occurrence
		/// wins.
		/// </summary>
		public static List<LocalizedTextID> GetLocalizedTextIDs(FileInfo[] excelFiles, bool checkForDuplicates , StringBuilder error_string)
		{
			var localizedText = new List<LocalizedTextID>();
			// Matches names such as F1 or F12; those columns are left out of the SELECT.
			var leadingNumeric = new Regex(@"^F\d+$", RegexOptions.Compiled);

			int duplicateCounter = 0;

			foreach (FileInfo excelFile in excelFiles) {
 				// Refresh re-reads the file state, so a file removed since the FileInfo was
 				// created is skipped.
 				excelFile.Refresh();
				if (!excelFile.Exists)
					continue;

				try {
					OleDbConnection conn = new OleDbConnection(String.Format(XLSDBString, excelFile.FullName));
				
					conn.Open();

					DataTable sheets = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE"});

					foreach (DataRow sheet in sheets.Rows) {
						string sheetName = sheet["TABLE_NAME"].ToString ();

						if (sheetName.EndsWith ("_")) {
							continue;
						}

						DataTable columnsDT = conn.GetSchema("Columns", new string [] { null, null, sheetName, null });
						var columns = new List<string> ();

						foreach (DataRow column in columnsDT.Rows) {
							string colname = column["COLUMN_NAME"].ToString();
							
							if (!String.IsNullOrEmpty(colname) && !leadingNumeric.IsMatch(colname)) {
								columns.Add(colname);
							}
						}
						
						// Selects the kept columns by bracketed name, e.g. SELECT [TEXT
						// ID],[ENGLISH] FROM [Sheet1$].
						OleDbCommand sheetCmd = new OleDbCommand (String.Format(@"SELECT [{0}] FROM [{1}]",
							String.Join("],[", columns.ToArray()), 
							sheetName),
								conn);
						OleDbDataReader sheetReader = sheetCmd.ExecuteReader();

						// Counts every data row read, skipped ones included, so OriginalLine is
						// the row's position below the header.
						int lineCount = 0;

						int idCol = GetOrdinalSafe(sheetReader, "TEXT ID");
						int commentsCol = GetOrdinalSafe(sheetReader, "COMMENTS");
						int lineCol = GetOrdinalSafe(sheetReader, "LINE");
						int actorCol = GetOrdinalSafe(sheetReader, "ACTOR");
						int fileNameCol = GetOrdinalSafe(sheetReader, "FILE NAME");
						int volumeCol = GetOrdinalSafe(sheetReader, "VOLUME");
						int priorityCol = GetOrdinalSafe(sheetReader, "PRIORITY");
						int preSFXCol = GetOrdinalSafe(sheetReader, "PRE_SFXEVENT");
						int postSFXCol = GetOrdinalSafe(sheetReader, "POST_SFXEVENT");

						int[] localizationCols = new int[Languages.Length];
						for (int i = 0; i < Languages.Length; ++i) {
							// Localized columns are found by upper-cased full name, e.g. ENGLISH
							// or UNITED_KINGDOM.
							localizationCols[i] = GetOrdinalSafe(sheetReader, Languages[i].FullName.ToUpper());
						}

						// A sheet without TEXT ID is reported and skipped; this message carries no
						// line break.
						if (idCol == -1)
						{
							if (error_string != null)
							{
								error_string.Append(String.Format("{0}:{1} Has no TEXT ID field, skipping", excelFile.Name, sheetName));
							}
							continue;
						}

						while (sheetReader.Read())
						{
							++lineCount;

							string textID = sheetReader.GetValue (idCol).ToString ();

							if (String.IsNullOrEmpty (textID))
							{
								continue;
							}

							textID = textID.Trim();

							// IDs not starting with an upper-case letter, e.g. "1" or "text_a",
							// are ignored.
							if (textID.Length == 0 || !Regex.IsMatch (textID, @"^[A-Z]")) {
								continue;
							}

							LocalizedTextID localizedTextID = new LocalizedTextID(textID);
			
							// The CRC of the ASCII bytes is the key used for sorting, duplicate
							// checks and the binary output.
							localizedTextID.TextIDCRC = CRC.CalcCRC(Encoding.ASCII.GetBytes(textID), 0);
							localizedTextID.OriginalFile = excelFile.Name;
							localizedTextID.OriginalLine = lineCount;

							if (commentsCol != -1) {
								localizedTextID.Comment = sheetReader.GetValue(commentsCol).ToString();
							}
	
							if (lineCol != -1) {
								// On a failed parse TryParse sets the field to 0, replacing the -1
								// default; volume and priority below parse into a local and so
								// keep their defaults.
								int.TryParse(sheetReader.GetValue(lineCol).ToString(), out localizedTextID.LineNumber);
							}

							if (actorCol != -1) {
								int.TryParse(sheetReader.GetValue(actorCol).ToString(), out localizedTextID.ActorNumber);
							}

							if (fileNameCol != -1) {
								localizedTextID.FileName = sheetReader.GetValue(fileNameCol).ToString();
							}

							if (volumeCol != -1) {
								int volume;
								if (int.TryParse(sheetReader.GetValue(volumeCol).ToString(), out volume)) {
									localizedTextID.VolumePercent = volume;
								}
							}

							if (priorityCol != -1) {
								int priority;
								if (int.TryParse(sheetReader.GetValue(priorityCol).ToString(), out priority)) {
									localizedTextID.Priority = priority;
								}
							}

							if (preSFXCol != -1) {
								localizedTextID.PreSFXEvent = sheetReader.GetValue(preSFXCol).ToString();
							}

							if (postSFXCol != -1) {
								localizedTextID.PostSFXEvent = sheetReader.GetValue(postSFXCol).ToString();
							}

							for (int i = 0; i < Languages.Length; ++i) {
								if (localizationCols[i] != -1) {
									localizedTextID.LocalizedText[i] = sheetReader.GetValue(localizationCols[i]).ToString();
									
									// An empty cell becomes "[TBL]", and a literal backslash-n
									// typed in the cell becomes a real newline.
									if (String.IsNullOrEmpty(localizedTextID.LocalizedText[i])) {
										localizedTextID.LocalizedText [i] = EmptyLocalizedString;
									}

									localizedTextID.LocalizedText[i] = localizedTextID.LocalizedText[i].Replace("\\n", "\n");
								}
							}


							bool addNew = true;
							if(checkForDuplicates) {
								// A linear scan over every entry kept so far, so the cost grows
								// with the square of the row count.
								foreach(var entry in localizedText) {
									if(entry.TextIDCRC == localizedTextID.TextIDCRC) {
										if(error_string != null) {
											error_string.AppendFormat("Duplicate text id {0} in {1} line {2} and {3} line {4}\r\n", entry.TextID, localizedTextID.OriginalFile, localizedTextID.OriginalLine, entry.OriginalFile, entry.OriginalLine);
										}
										addNew = false;
										++duplicateCounter;
										break;
									}
								}
							}

							if(addNew)
								localizedText.Add(localizedTextID);
						}
					}

					conn.Close();
				}
				catch (Exception e) {
					if (error_string != null)
					{
						error_string.Append(String.Format("Could not read localized text file {0}", excelFile.Name));
						error_string.Append(e.ToString());
					}
				}
			}

			// The summary count is appended once, after all files are read.
			if(duplicateCounter > 0) {
				if(error_string != null) {
					error_string.AppendFormat("{0} DUPLICATE TEXT IDs DETECTED\r\n", duplicateCounter);
				}
			}

			return localizedText;
		}

		/**
		 * Main function, should be all that's called
		 */
		public static int LocalizeFromExcelFiles(FileInfo[] excelFiles, string outputFile, bool sort, bool checkForDuplicates, LanguageInfo[] localize, string speechEventFile, StringBuilder error_string)
		{
			// The path must hold a wildcard or an existing "_ABBREV." or "_FULLNAME." part, as
			// tested by CanLocalize.
			if (outputFile == null || !CanLocalize(outputFile))
			{
				throw new ArgumentException("Output file must be localizable");
			}

            // Null means every registered language is written.
            if (localize == null)
            {
				localize = languages.ToArray ();
            }

			List<LocalizedTextID> localizedText = GetLocalizedTextIDs(excelFiles, checkForDuplicates, error_string);

			if (sort)
			{
				localizedText.Sort();
			}

			// Only neighbours are compared, so equal CRCs are caught here only when the list was
			// sorted above.
			if (checkForDuplicates)
			{
				for (int i = 0; i < localizedText.Count - 1; ++i)
				{
					if (localizedText[i].TextIDCRC == localizedText[i + 1].TextIDCRC)
					{
						throw new DuplicateTextIDException(String.Format("Found duplicate Text ID: {0}", localizedText[i].TextID));
					}
				}
			}

			/*** now we have all of the localized text, write it out ***/

            foreach (LanguageInfo lang in localize)
            {
				var outFile = LocalizeFilename(outputFile, lang);
				// LocalizeFilename upper-cases the whole path; on a case-sensitive file system the
				// caller's case is kept before and after the part that changed.
				string upper = outputFile.ToUpper();
				// Example: outputFile "out/str_$lang$.bin" with German gives "OUT/STR_DE-DE.BIN".
				// head stops after "OUT/STR_" (8) and tail covers ".BIN" (4), so the result is
				// "out/str_DE-DE.bin". Capping tail at the shorter length minus head keeps the two
				// ends from overlapping.
				int head = 0, tail = 0;
				while (head < Math.Min(outFile.Length, upper.Length) && outFile[head] == upper[head]) head++;
				while (tail < Math.Min(outFile.Length, upper.Length) - head && outFile[outFile.Length - 1 - tail] == upper[upper.Length - 1 - tail]) tail++;
				outFile = outputFile.Substring(0, head) + outFile.Substring(head, outFile.Length - head - tail) + outputFile.Substring(outputFile.Length - tail);
				// Looks the language up by reference; a LanguageInfo not from this registry gives
				// -1 and that language is skipped without a message.
				int idx = Array.IndexOf(Languages, lang);

				if (idx != -1) {
					var info = new FileInfo(outFile);
					Directory.CreateDirectory(info.DirectoryName);

					// Little-endian layout: Int32 entry count, then per entry a UInt32 CRC, an
					// Int32 text length and an Int32 ID length, both in characters. All texts
					// follow as UTF-16, then all IDs as ASCII, back to back. A reader locates
					// strings by summing lengths (2 bytes per text character, 1 per ID character);
					// two entries make a 28-byte header.
					var outBin = new BinaryWriter(File.Open(outFile, FileMode.Create, FileAccess.Write));

					// count
					outBin.Write(localizedText.Count);
						
					// info
					foreach(var text in localizedText) {
						outBin.Write(text.TextIDCRC);
						outBin.Write(text.LocalizedText[idx].Length);
						outBin.Write(text.TextID.Length);
					}

					// localized text
					foreach(var text in localizedText) {
						// Write(byte[]) adds no length prefix; the lengths in the info block are
						// the only boundaries.
						outBin.Write(Encoding.Unicode.GetBytes(text.LocalizedText[idx]));
					}

					// original string
					foreach(var text in localizedText) {
						outBin.Write(Encoding.ASCII.GetBytes(text.TextID));
					}

					outBin.Close();
				}
            }

			// write speech events if enabled
			if (!String.IsNullOrEmpty(speechEventFile))
			{
				// this file wants them sorted alphabetically
				localizedText.Sort(new TextIDAlphaCompare());

				// write as xml
				var info = new FileInfo(speechEventFile);
				// The alphabetical re-sort just above runs after every binary is written, so their
				// CRC order is unaffected. The folder is created first because opening the XML
				// file does not create missing directories.
				Directory.CreateDirectory(info.DirectoryName);

				XmlTextWriter xml = new XmlTextWriter(speechEventFile, Encoding.UTF8);
				if (xml != null)
				{
					xml.Formatting = Formatting.Indented;

					xml.WriteStartDocument();

					xml.WriteStartElement ("SpeechEvents");

					string speechPrefix = "TEXT_SPEECH_";
					foreach (LocalizedTextID text in localizedText)
					{
						// Matches the prefix anywhere in the upper-cased ID and removes every
						// occurrence, e.g. TEXT_SPEECH_HELLO gives event HELLO.
						if (text.TextID.ToUpper ().Contains(speechPrefix))
						{
							string eventName = text.TextID.ToUpper ().Replace (speechPrefix, String.Empty);

							xml.WriteStartElement ("SpeechEvent");

							xml.WriteAttributeString ("Name", eventName);

							xml.WriteStartElement ("SampleNamesList");
							xml.WriteStartElement ("list_entry");
							// The sample name always carries the en-US suffix, e.g. FileName vo_01
							// gives vo_01_en-US.mp3.
							xml.WriteValue (String.Format ("{0}_en-US.mp3", text.FileName));
							xml.WriteEndElement ();
							xml.WriteEndElement ();
							xml.WriteStartElement ("LocalizedTextIDs");
							xml.WriteStartElement ("list_entry");
							xml.WriteValue (text.TextID);
							xml.WriteEndElement ();
							xml.WriteEndElement ();
							xml.WriteStartElement ("VolumePercent"); 
							xml.WriteValue (text.VolumePercent);
							xml.WriteEndElement ();
							xml.WriteStartElement ("Priority"); 
							xml.WriteValue (text.Priority);
							xml.WriteEndElement ();
							xml.WriteStartElement ("PreSFXEvent"); 
							xml.WriteValue (text.PreSFXEvent);
							xml.WriteEndElement ();
							xml.WriteStartElement ("PostSFXEvent"); 
							xml.WriteValue (text.PostSFXEvent);
							xml.WriteEndElement ();
							xml.WriteEndElement ();
						}
					}

					xml.WriteEndElement ();

					xml.WriteEndDocument();
					xml.Close();
				}
			}

			// The count covers entries left after duplicates were dropped, whatever the number of
			// languages written.
			return localizedText.Count;
		}

        /// <summary>
        /// Uses the default wildcards and all registered languages.
        /// </summary>
        public static string[] GetLocalizedFileNames(string outputFile)
        {
			return GetLocalizedFileNames(outputFile, LanguageWildcard, LanguageWildcardShort, languages.ToArray());
        }

		/// <summary>
		/// Unlike LocalizeFilename, keeps the case of the rest of the path and only replaces
		/// wildcards, giving one name per entry of lang in the same order. Example: "s_$lang$.bin"
		/// gives "s_EN-US.bin" for English.
		/// </summary>
		public static string[] GetLocalizedFileNames(string outputFile, string wildcard, string wildcardShort, LanguageInfo[] lang) {
            if (outputFile == null || 
                !(outputFile.Contains(wildcard) || outputFile.Contains(wildcardShort)))
            {
                throw new ArgumentException("Output file must have language wildcards");
            }

            string[] fileNames = new string[lang.Length];

            for(int i = 0; i < lang.Length; ++i)
            {
                fileNames[i] = outputFile.Replace(wildcard, lang[i].FullName.ToUpper());
                fileNames[i] = fileNames[i].Replace(wildcardShort, lang[i].Abbreviation);
            }

            return fileNames;
		}
		
		/// <summary>
		/// Call order defines the language index; a repeated key would overwrite the dictionary
		/// entries but add a second list item.
		/// </summary>
		private static void AddLanguage(string abbrev, string name) {
			var info = new LanguageInfo(abbrev, name);
			languages.Add(info);
			languagesByAbbrev[abbrev] = info;
			languagesByName[name] = info;
		}
	}

	/**
	 * Error raised if a required language file is missing
	 */
	public class LanguageNotFoundException : Exception
	{
		public LanguageNotFoundException(string message)
			: base(message)
		{
		}
	}

	/**
	 * Error raised if there's two text ids with the same crc value
	 */
	public class DuplicateTextIDException : Exception
	{
		/// <summary>
		/// Thrown by LocalizeFromExcelFiles when two neighbouring entries share a CRC.
		/// </summary>
		public DuplicateTextIDException(string message)
			: base(message)
		{
		}
	}

}
