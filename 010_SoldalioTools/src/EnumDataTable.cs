/*
 * Keeps one process-wide static list of enum definitions, each made of a name, a bit-field flag
 * and an ordered list of option text and integer value pairs. LoadFromXML parses a file of
 * EnumData elements into that list and tags each entry Client, Server or Common from the file
 * name. Add appends entries directly. Find looks an entry up by name, and Members lists all names
 * sorted, for example to fill a combo box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Soldalio.Tools;

namespace Soldalio.Tools {
    /// <summary>
    /// Stores all the Enum data found in the game
    /// Can be used to populate comboboxes with the Options.
    /// Can be exported to a pglproj file
    /// </summary>
    public static class EnumDataTable {
        /// <summary>
        /// Where an entry came from; an entry found again with the same name and option count is
        /// re-tagged Common.
        /// </summary>
        public enum SourceType {
            Common,
            Client,
            Server
        };

        // We have 3 XMLs One for client, server & commons
        public class EnumData {
            private SourceType source;
            private String name;
            private Boolean bitfield;
            private List<KeyValuePair<String, int>> members;

            /// <summary>
            /// A new entry starts as Common, with an empty name, no options and BitField false.
            /// </summary>
            public EnumData()
            {
                source = SourceType.Common;
                name = "";
                members = new List<KeyValuePair<string, int>>();
            }
            public SourceType Source {
                get { return source; }
                set { source = value; }
            }

            public String Name {
                get { return name; }
                set { name = value; }
            }

            public Boolean BitField {
                get { return bitfield; }
                set { bitfield = value; }
            }

            /// <summary>
            /// Returns the live list, so callers add options in place, as LoadFromXML does; the
            /// order is the order options were added.
            /// </summary>
            public List<KeyValuePair<String, int>> Members {
                get { return members; }
            }

            /// <summary>
            /// Sorts a copy by option text and leaves Members in its own order; e.g. (B,1),(A,2)
            /// gives (A,2),(B,1). List.Sort is not stable, so options with equal text may come out
            /// in either order.
            /// </summary>
            public List<KeyValuePair<String, int>> NameSortedMembers {
                get {
                    var sorted_list = new List<KeyValuePair<String, int>>(Members);
                    sorted_list.Sort(delegate(KeyValuePair<String, int> x, KeyValuePair<String, int> y) {
                        return ( x.Key.CompareTo(y.Key) );
                    });

                    return sorted_list;
                }
            }

            /// <summary>
            /// Same as NameSortedMembers, but ordered by integer value, ascending.
            /// </summary>
            public List<KeyValuePair<String, int>> ValueSortedMembers {
                get {
                    var sorted_list = new List<KeyValuePair<String, int>>(Members);
                    sorted_list.Sort(delegate(KeyValuePair<String, int> x, KeyValuePair<String, int> y) {
                            return (x.Value.CompareTo(y.Value));
                    });

                    return sorted_list;
                }
            }
        } // EnumData
        // All loaded enums
        private static List<EnumDataTable.EnumData> enumerations = new List<EnumData>();
        // The game enums, when loaded, contains a list of enums
        public static List<String> Members {
            // Builds a new sorted list of entry names on each call; a name loaded twice with
            // different option counts appears twice.
            get {
                var list = new List<String>();
                foreach (var member in enumerations)
                {
                    list.Add(member.Name);
                }
                list.Sort();
                return list;
            }
        }

        // Helper function to find the memebers.
        public static EnumData Find(String enum_name) {
            // The requested name is upper-cased and compared exactly, so Find("color") matches an
            // entry named "COLOR" but not "Color"; the first match in load order wins, and no
            // match returns null.
            foreach (var member in enumerations)
            {
                String name = enum_name.ToUpper();
                if (member.Name == name) {
                    return member;
                }
            }
            return null;
        }

        // This function load all of the enum data. This data is used for resolving
        // the string options of attributes. Call once at the start of the app.
        public static bool LoadFromXML(String file_name) {
            // The source is picked from the path case-insensitively, with client checked first:
            // e.g. "data/ClientEnums.xml" gives Client, and a path naming neither gives Common.
            SourceType source = SourceType.Common;
            if (file_name.ToLower().Contains("client")) {
                source = SourceType.Client;
            }
            else if (file_name.ToLower().Contains("server")) {
                source = SourceType.Server;
            }

            FileStream fp = null;
            try {
                // Load the enum data file
                fp = new FileStream(file_name, FileMode.Open, FileAccess.Read);

                XmlReader xmlr = XmlReader.Create(fp);
                XmlDocument document = new XmlDocument();
                document.Load(xmlr);
                XmlElement root = document.DocumentElement;

                // Read through the file and populate the enum list
                foreach (var elem in root) {
                    XmlNode node = elem as XmlNode;

                    if (node.NodeType == XmlNodeType.Element && node.Name.Equals("EnumData")) {
                        EnumData enum_data = new EnumData();
                        enum_data.Source = source;
                        enum_data.Name = node.Attributes.GetNamedItem("name").Value;
                        enum_data.BitField = System.Convert.ToBoolean(node.Attributes.GetNamedItem("BitField").Value);

                        foreach (var option in node.ChildNodes) {
                            XmlNode option_node = option as XmlNode;
                            if (option_node.NodeType == XmlNodeType.Element && option_node.Name.Equals("Option"))
                            {
                                int val = System.Convert.ToInt32(option_node.Attributes.GetNamedItem("value").Value);
                                String str = option_node.InnerText;
                                KeyValuePair<String, int> kvp = new KeyValuePair<string, int>(str, val);
                                enum_data.Members.Add(kvp);
                            }
                        }
                        // An entry already in the list with the same name and the same number of
                        // options counts as the same enum: it is re-tagged Common and the new copy
                        // is dropped. E.g. loading a client file, then a server file, that both
                        // define a 3-option enum leaves one Common entry.
                        bool common_found = false;
                        foreach (var enum_entry in enumerations) {
                            if (enum_entry.Name == enum_data.Name && enum_entry.Members.Count == enum_data.Members.Count) {
                                enum_entry.Source = SourceType.Common;
                                common_found = true;
                            }
                        }
                        if (!common_found) {
                            enumerations.Add(enum_data);
                        }
                    }
                }
                xmlr.Close();
            }
            catch (Exception) {
                return false;
            }
            finally {
                if (fp != null) {
                    fp.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Appends without the duplicate check that LoadFromXML applies.
        /// </summary>
        public static void Add(EnumData enum_data) {
            enumerations.Add(enum_data);
        }
    }
}
