/*
 * Assigns consecutive integer codes to names in the order they are registered, either one at a
 * time or from the Name attributes of XML nodes. Three shared static instances hold the opcodes,
 * event types and function IDs.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace ClickScript {
    class csXMLEnumerationClass {
        Dictionary<string, int> EnumNames = new Dictionary<string, int>();
        /// <summary>
        /// This is the next code to hand out. Add and Load share it, so three loaded names followed
        /// by one Add get the codes 0, 1, 2 and 3.
        /// </summary>
        int CurrentIndex;
        string Name;

        public void Add(string name) {
            // Dictionary.Add throws if the name is already registered.
            EnumNames.Add(name, CurrentIndex++);
        }

        public int Get(string name) {
            int result;
            // An unknown name shows a message box and then returns -1, which callers check for.
            if (EnumNames.TryGetValue(name, out result) == false) {
                string msg = string.Format("{0} has not been registered in XML Enumeration.", name);
                MessageBox.Show(msg);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// This method must be called to populate the enumeration list.
        /// </summary>
        public bool Load(XmlNodeList node_list, string enumeration_name) {
           
            Name = enumeration_name;

            // Stops at the first node without a Name attribute and returns false; the names read
            // before it stay registered.
            foreach (XmlNode node in node_list) {
                XmlNode NameNode = node.Attributes.GetNamedItem("Name");
                if (NameNode == null) {
                    MessageBox.Show(
                        String.Format("XML Enumeration Error ({0}): Found an entry without a name!", enumeration_name));
                    return false;
                }

                EnumNames.Add(NameNode.Value, CurrentIndex++);
            }
            return true;
        }
    }

    class csXMLEnumerations {
        public static csXMLEnumerationClass OpCodes = new csXMLEnumerationClass();
        public static csXMLEnumerationClass EventsTypes = new csXMLEnumerationClass();
        public static csXMLEnumerationClass FunctionIDs = new csXMLEnumerationClass();
    }
}
