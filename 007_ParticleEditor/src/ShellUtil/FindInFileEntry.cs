/*
 * Records one search hit: the file, that line's text, and its line number.
 */
namespace ShellUtil
{
	class FindInFileEntry
	{
		public string FileName;
		public string LineText;
		public int LineNumber;
		
		public FindInFileEntry( string filename, string line, int line_number)
		{
			FileName = filename;
			LineText = line;
			LineNumber = line_number;
		}
			
		public FindInFileEntry()
		{
		}
		
	}
}
