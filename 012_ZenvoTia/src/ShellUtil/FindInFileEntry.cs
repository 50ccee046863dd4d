/*
 * Stores a file name, a line of text and a line number in public fields, set by the three-argument
 * constructor or assigned directly.
 */
using Microsoft.VisualC;
using ShellUtil;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ShellUtil
{
  class FindInFileEntry
  {
    public String FileName;
    public String LineText;
    public int LineNumber;

    public FindInFileEntry( String filename, String line, int line_number )
    {
      FileName = filename;
      LineText = line;
      LineNumber = line_number;
    }
    /// <summary>
    /// Leaves both strings null and LineNumber at zero until a caller assigns them.
    /// </summary>
    public FindInFileEntry()
    {
    }
  }
}
