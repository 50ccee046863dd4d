/*
 * Keeps the editor's settings as public fields, which XmlSerializer writes to and reads from one
 * XML file. Load falls back to a fresh default object when the file is missing or cannot be read.
 * Save reports failures in a message box instead of throwing. The recent-file and recent-directory
 * lists run most-recent-first, and each is capped at nine entries. Adding a name that is already
 * listed moves it to the front instead of listing it twice. GlobalPrefs is a static slot for
 * sharing one instance and, being static, is not part of the saved XML.
 */
using System;
using System.Linq;

using System.IO;
using System.Drawing;
using System.Collections.Specialized;
using System.Xml.Serialization;


using PriroNor;


// This is a class that can save and load program preferences.
public class ParticleEditorPreferencesClass
{
	///////////////////////////////////////////////////////////////////
	//
	// Public variables
	//
	///////////////////////////////////////////////////////////////////
	public bool UseDirectX11;
	public bool UseModelHDR;
	public bool UseTextureHDR;
	public bool WindowLocationsSet;
	public bool MainWindowMaximized	;
	public System.Drawing.Point MainWindowLocation;
	public System.Drawing.Size MainWindowSize;
	public System.Drawing.Point PlugInWindowLocation;
	public System.Drawing.Size PlugInWindowSize;
	public System.Drawing.Point GraphWindowLocation;
	public System.Drawing.Size GraphWindowSize;
	public System.Drawing.Point SimulationWindowLocation;

	// View options.
	public int	RenderTimerMiliseconds;
	
	public PrefsColorClass BackgroundColor;

	// File options.
	public StringCollection RecentlyOpenedFilenames;
	public StringCollection RecentWorkingDirectories;
	public PrefsColorClass AmbientColor;
	public PrefsColorClass[] ColorSwatches;
	public PrefsVector3Class DirectionalLightDirection;
	public PrefsColorClass DirectionalLightDiffuseColor;
	public float DirectionalLightIntensity;

	// Ground plane options.
	public bool ShowGrid;
	public float GridStep;
	public float GridSize;
	public PrefsColorClass GridColor;
	public bool ShowGroundPlane;
	public bool ShowProps;
	public float EmitterHeight;
	public string TerrainFileName;

	// Display options.
	public bool RenderAxes;
	public bool RenderSelectedTransform;
	public bool EnableShadows;
	public bool ShowBounds;

	// Border restart options
	public bool RestartOnInterval;
	public bool RestartOnZeroParticles;
	public int RestartInterval;

	// Emitter removal options
	public bool RemoveEmitter;
	public int RemoveEmitterTime;

	// Preview Options
	public bool MotionActive;
	public int MotionType;
	public float MotionSize;
	public float CyclesPerSecond;
	public PrefsVector3Class AttractorTargetPosition;

	public PrefsColorClass EmitterBrightness;
	public PrefsColorClass TeamColor;

	// Physics Options
	public PrefsVector3Class ProjectileTargetPosition;

	public float ProjectileFlightDuration;
	public float TargetRadius;
	public int GTControlPoints;
	public float GTRadius;
	public float GTWidth;

	public string BaseModelName;
	public string BoneName;
	public string AnimationName;

	public int ParentType;

	public bool ShowBackgroundImage;
	public string BackgroundImage;

	public bool SleepTestActive;
	public bool HeatEnabled;

	public bool BloomEnabled;
    public bool WireframeEnabled;
	public bool LPPRendererEnabled;
	public bool ShowDebugLightMeshes;
	public string CubemapSphTexture;
	public float CubemapSphIntensity;

	// Climate controls
	public PrefsVector3Class WindDirection;
	public float WindSpeed;

	// Directories
	public string WorkingDirectory;
	public string ClientSpec;
	public StringCollection ShaderDirectories;
	public StringCollection TextureDirectories;
	public string PostFxsPath;

	public StringCollection AdditionalShaderDirectories;
	public StringCollection AdditionalTextureDirectories;
	public string PostFxsChainFileName;

	public static ParticleEditorPreferencesClass GlobalPrefs;

	/// The preferences of a first start: empty lists, black background, white light from above,
	/// the window sizes the designer gives.
	public ParticleEditorPreferencesClass()
	{
		// XmlSerializer runs this parameterless constructor before filling fields from the file,
		// so these values remain for any element the file lacks. The lists start empty rather than
		// null, so the add, remove and count members work on a first start.
		RecentlyOpenedFilenames = new StringCollection();
		RecentWorkingDirectories = new StringCollection();
		ShaderDirectories = new StringCollection();
		TextureDirectories = new StringCollection();
		AdditionalShaderDirectories = new StringCollection();
		AdditionalTextureDirectories = new StringCollection();
		BackgroundColor = new PrefsColorClass(0.0f, 0.0f, 0.0f, 1.0f);
		AmbientColor = new PrefsColorClass(0.2f, 0.2f, 0.2f, 1.0f);
		DirectionalLightDiffuseColor = new PrefsColorClass(1.0f, 1.0f, 1.0f, 1.0f);
		GridColor = new PrefsColorClass(0.5f, 0.5f, 0.5f, 1.0f);
		EmitterBrightness = new PrefsColorClass(1.0f, 1.0f, 1.0f, 1.0f);
		TeamColor = new PrefsColorClass(1.0f, 0.0f, 0.0f, 1.0f);
		// No swatches by default, held as an empty array rather than null.
		ColorSwatches = new PrefsColorClass[0];
		DirectionalLightDirection = new PrefsVector3Class(0.0f, 0.0f, -1.0f);
		AttractorTargetPosition = new PrefsVector3Class();
		ProjectileTargetPosition = new PrefsVector3Class();
		WindDirection = new PrefsVector3Class(1.0f, 0.0f, 0.0f);
		DirectionalLightIntensity = 1.0f;
		CubemapSphTexture = "None";
		CubemapSphIntensity = 1.0f;
		// A 33 ms interval gives about 30 ticks per second (1000 / 33 ≈ 30).
		RenderTimerMiliseconds = 33;
		GridStep = 10.0f;
		GridSize = 100.0f;
		ShowGrid = true;
		// Window locations stay at Point.Empty and WindowLocationsSet at false; every field not
		// assigned here keeps its type default of false, 0 or null.
		MainWindowSize = new System.Drawing.Size(800, 600);
		PlugInWindowSize = new System.Drawing.Size(400, 600);
		GraphWindowSize = new System.Drawing.Size(400, 300);
	}


    ///////////////////////////////////////////////////////////////////
    //
    // Public functions 
    //
    ///////////////////////////////////////////////////////////////////

	/// Add a recently opened filename to the list
	public void Add_Recently_Opened( string filename)
	{
		// Dropping an existing copy first turns re-adding a file into a move to the front.
		Remove_Recently_Opened( filename);

		// Insert the filename at the front of the list
		this.RecentlyOpenedFilenames.Insert( 0, filename);

		// Remove the last element if there are more than 9 elements
		if (RecentlyOpenedFilenames.Count >= 10)
		{
			// With nine names stored and a new one inserted, the count reaches 10 and the oldest,
			// now at index 9, is dropped, so at most nine remain. Re-adding a listed file leaves
			// the count unchanged.
			RecentlyOpenedFilenames.RemoveAt( 9 );
		}
	}

	public void Remove_Recently_Opened( string filename)
	{
		for (int i = 0; i < this.RecentlyOpenedFilenames.Count; i++)
		{
			// String.Compare here is case-sensitive and culture-aware, so paths that differ only
			// in letter case count as different entries.
			if (String.Compare( this.RecentlyOpenedFilenames[i], filename) == 0)
			{

				// Remove the element at the index i.
				this.RecentlyOpenedFilenames.RemoveAt( i );
				// Only the first match is removed; stopping also avoids stepping past the element
				// shifted into index i.
				break;
			}
		}
	}
	
	public string Get_Most_Recent_File_Path()
	{
		// Tries, in order, the folder of the newest recent file, then WorkingDirectory, then the
		// process's current directory. A recent entry that is a bare file name yields an empty
		// string here rather than falling through.
		if ((this.RecentlyOpenedFilenames.Count > 0) && (!String.IsNullOrEmpty(this.RecentlyOpenedFilenames[0])))
		{
			return  Path.GetDirectoryName( RecentlyOpenedFilenames[0] );
		}

		if (!String.IsNullOrEmpty(this.WorkingDirectory))
		{
			return this.WorkingDirectory;
		}
		
		return Directory.GetCurrentDirectory();
	}

	public int RecentlyOpenedCount
	{
		get{ return this.RecentlyOpenedFilenames.Count; }
	}

	public int RecentWorkingDirectoriesCount
	{
		get { return this.RecentWorkingDirectories.Count; }
	}

	/// <summary>
	/// Throws ArgumentOutOfRangeException for an index outside 0 to RecentlyOpenedCount - 1.
	/// </summary>
	public string get_RecentlyOpened( int i)
	{
		return this.RecentlyOpenedFilenames[i];
	}


	public void Add_Recent_Working_Directory(string directoryName)
	{
		// Same move-to-front step and nine-entry cap as Add_Recently_Opened, applied to the
		// working directory list.
		Remove_Recent_Working_Directory(directoryName);

		// Insert the directory at the front of the list
    	this.RecentWorkingDirectories.Insert( 0, directoryName );

		// Remove the last element if there are more than 9 elements
		if (RecentWorkingDirectories.Count >= 10)
		{
			RecentWorkingDirectories.RemoveAt( 9 );
		}
	}

	public void Remove_Recent_Working_Directory(string directoryName)
	{
		for (int i = 0; i < RecentWorkingDirectories.Count; i++)
		{
			if (String.Compare( RecentWorkingDirectories[i], directoryName ) == 0)
			{
				// Remove the element at the index i.
				RecentWorkingDirectories.RemoveAt( i);
				break;
			}
		}
	}
	
	/// <summary>
	/// Returns the same count as RecentWorkingDirectoriesCount.
	/// </summary>
	public int RecentWorkingDirectoryCount
	{
		get{ return this.RecentWorkingDirectories.Count; }
	}
	
	/// <summary>
	/// IndexerName gives the indexer the property name RecentWorkingDirectory for languages that
	/// call it by name; C# callers still write prefs[i].
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("RecentWorkingDirectory")]
	public string this[int i]
	{
		get{ return this.RecentWorkingDirectories[i]; }
	}
	
	
	public static ParticleEditorPreferencesClass Load(string filename)
	{
		// Load the preferences from a file.
		try
		{
			// A missing file is not an error: a first run simply gets the constructor defaults.
			if ( !File.Exists( filename ) ) 
			{
				return new ParticleEditorPreferencesClass();
			}
			
			using (StreamReader file = new StreamReader(filename))
			{
				 XmlSerializer s = new XmlSerializer( typeof( ParticleEditorPreferencesClass ));
				 // The XML root must match this type; a mismatch or parse error lands in the catch
				 // below.
				 ParticleEditorPreferencesClass prefs = (ParticleEditorPreferencesClass)s.Deserialize( file);
				 file.Close();

				 return prefs;
			}
		}
		catch (Exception)

		{
			// Any failure, such as malformed XML or an unreadable file, is swallowed and defaults
			// are returned, so the caller cannot tell a bad file from a missing one.
			return new ParticleEditorPreferencesClass();
		}
	}


	public void Save( string filename)
	{

		// catch any exceptions while trying to save
		try
		{
			// StreamWriter replaces any existing file at this path.
			StreamWriter file = new StreamWriter( filename);
			XmlSerializer serializer = new XmlSerializer( typeof( ParticleEditorPreferencesClass ));
			
			// Only public instance fields and read/write properties are written; the get-only
			// count properties, the indexer and the static GlobalPrefs are skipped.
			serializer.Serialize( file, this );

			file.Close();
		}
		catch (Exception x)
		{
			// The user sees the full exception text, and the error is not rethrown, so callers
			// carry on after a failed save.
			System.Windows.Forms.MessageBox.Show(String.Format( "Unable to save preferences file {0}: {1}", filename, x.ToString()), "Error" );
		}
	}
}
