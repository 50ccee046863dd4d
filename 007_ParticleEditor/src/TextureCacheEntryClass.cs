using System;
using System.Linq;

using System.Drawing;

// This structure contains an texture image that has been loaded into memory.  It also
// contains a stamp with the last modified date of the file all for determining if the
// cache needs to be updated.
public class TextureCacheEntryClass
{
	///  Filename that the texture was loaded from
	public string			FileName;

	///  Timestamp of file stored.
	public DateTime			LastModified;

	/// The bitmap loaded.  If Texture==NULL, then the texture cannot be loaded from the file.
	public Bitmap			Texture;

	/// <summary>
	/// Texture stays null until a load succeeds; a null Texture marks a file that could not be
	/// loaded.
	/// </summary>
	public TextureCacheEntryClass()
	{
		this.FileName = null;
		this.Texture = null;
	}

}
