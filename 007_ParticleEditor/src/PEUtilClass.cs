using System;
using System.Collections;
using System.Xml.Serialization;
using System.Drawing;

public class PEUtilClass
{
	// This contains an index of the color to lookup in the ColorArray for the next color
	// to add to the model.
	int CurrentColor;
	ArrayList ColorArray;

	// A list of texture images that have been loaded.  This list is referenced every time
	// before loading a texture to improve loading performance.  This is more complicated
	// than just caching the pointer to the image because this allows the programmer to make
	// changes to the image in memory and have those changes reflected in the model.
	ArrayList TextureCacheList;
	
	// Saved reference to the settings class.
	private ParticleEditorConfigClass PEConfig;

	public string LaunchDirectory;
	
	//
	// Public functions
	//
public static PEUtilClass GlobalUtil;

	/// Constructor
	public PEUtilClass( ParticleEditorConfigClass config)
	{

		// Index 0 is red, the special first colour.
		this.CurrentColor = 0;
		this.PEConfig = config;

		// Build the color Array.  Since red is the first thing to add, make it index 0, it's the special color.
		this.ColorArray = new ArrayList();
		this.ColorArray.Add( Color.Red );
		this.ColorArray.Add( Color.Green );
		this.ColorArray.Add( Color.Blue );
		this.ColorArray.Add( Color.Black );
		this.ColorArray.Add( Color.Violet );
		this.ColorArray.Add( Color.Brown );
		this.ColorArray.Add( Color.Cyan );
		this.ColorArray.Add( Color.Orange );
		this.ColorArray.Add( Color.SeaGreen );
		this.ColorArray.Add( Color.DarkGray );
		this.ColorArray.Add( Color.Olive );
		this.ColorArray.Add( Color.IndianRed );
		this.ColorArray.Add( Color.Crimson );
		this.ColorArray.Add( Color.Azure );
		this.ColorArray.Add( Color.DarkRed );
		this.ColorArray.Add( Color.DarkGreen );
		this.ColorArray.Add( Color.DarkBlue );
		this.ColorArray.Add( Color.DarkGoldenrod );

		// Build the TextureCache.
		this.TextureCacheList = new ArrayList();

		// The constructor publishes itself as GlobalUtil, so a later instance replaces any earlier
		// one.
		GlobalUtil = this;
	}

	/// <summary>
	/// Only clears the global reference; the colour and texture caches are left alone.
	/// </summary>
	public void Free()
	{
		GlobalUtil = null;
	}

	// Property to get the current color index.
	public int ColorIndex
	{	
		get { return this.CurrentColor; }
		// Wraps by modulo, e.g. with 18 colours a value of 20 becomes 2; a negative value stays
		// negative because C# % keeps the sign.
		set{ this.CurrentColor = value % this.ColorArray.Count; }
	}

	// Return information about the given cache entry.
	[System.Runtime.CompilerServices.IndexerName("CacheEntry")]
	public TextureCacheEntryClass this[int i]
	{
		// Throws when i is out of range, and throws InvalidCastException if the list holds
		// anything other than TextureCacheEntryClass.
		get{ return (TextureCacheEntryClass) this.TextureCacheList[i]; }
	}
	
	// Reset the color counter.
	public void	Reset_Colors()
	{
		this.CurrentColor = 0;
	}


	// A buffer's heat shader; each save calls it with enable for every buffer of the emitter.
	public unsafe void UpdateHeatShader( alPGParticleBuffer* buffer, bool enable)
	{
		Module1.SetBufferHeatShader(buffer, enable);
	}

	/// Lists the model's animations in the combo box (none without a model) and selects the named
	/// one when it is there.
	public unsafe void Populate_Animation_Combo( alRenderable* model, System.Windows.Forms.ComboBox combo, string selected)
	{
		combo.Items.Clear();
		for ( int i = 0; model != null && i < Module1.GetModelAnimationCount( model ); i++ )
		{
			combo.Items.Add( new string( Module1.GetModelAnimationName( model, i ) ) );
		}
		if ( selected != null && combo.Items.Contains( selected ) )
		{
			combo.SelectedItem = selected;
		}
	}
}
