/*
 * Plain record pairing a file name with the text and number of one line.
 */
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
 

namespace ShellUtil
{
    class FindInFileEntry
    {
        public string FileName;
        public string LineText;
        public int LineNumber;

        public FindInFileEntry(string filename, string line, int line_number)
        {
            FileName = filename;
            LineText = line;
            LineNumber = line_number;
        }

        /// <summary>
        /// Leaves both strings null and LineNumber zero until the fields are set.
        /// </summary>
        public FindInFileEntry()
        {
        }
    }
}
