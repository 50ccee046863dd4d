using Microsoft.VisualC;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ZenvoTia.GUI
{
  public class TextureCacheEntryClass
  {
    public String FileName;
    public DateTime LastModified;
    public Bitmap Texture;

    public TextureCacheEntryClass()
    {
      FileName = null;
      Texture = null;
    }
  }
  public class EngineClass
  {
    private static String[] EventNames = null; //!< Event names list
    private static String[] AnimationApplicationNames = null;
    private static String[] CaseTypeStrings = null; // list of case types
    private static System.Collections.ArrayList TextureCacheList = new System.Collections.ArrayList(); // our texture cache

    // The engine starts when the class is first used: the names come from the engine's enumerations,
    // the texture sets and the texture cache from its texture library.
    static EngineClass()
    {
      EventNames = Module1.Enum_Names( "GUIEventDataType" );
      AnimationApplicationNames = Module1.Enum_Names( "GUIAnimationApplicationType" );
      CaseTypeStrings = Module1.Enum_Names( "GUIEditBoxClass.CaseType" );
      Init_Additional_Texture_Sets();
      foreach( String file in Module1.Texture_Library_Files() )
      {
        TextureCacheEntryClass entry = new TextureCacheEntryClass();
        entry.FileName = file;
        entry.LastModified = System.IO.File.GetLastWriteTime( file );
        if( Array.IndexOf( new String[] { ".png", ".bmp", ".jpg", ".gif" }, System.IO.Path.GetExtension( file ).ToLower() ) >= 0 )
          entry.Texture = new Bitmap( file );
        TextureCacheList.Add( entry );
      }
    }

    public unsafe static void Shutdown()
    {
      // Shutdown only acts while EventNames is set, and it clears that field itself, so a repeated
      // call does nothing.
      if (EventNames != null)
      {
        // Finalizers are run before the native call so that any managed wrappers still holding
        // engine objects release them first.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        EventNames = null;
        AnimationApplicationNames = null;
        // This native call comes last, after both name lists are cleared.
        Module1.nyb(Module1.jry());


      }
    }
    public static String[] Events
    {
      get
      {
        return EventNames;
      }
    }
    public static String[] AnimationApplications
    {
      get
      {
        return AnimationApplicationNames;
      }
    }
    public static String[] CaseTypes
    {
      get
      {
        return CaseTypeStrings;
      }
    }
    //! Verify that a custom effect texture was made by the user. Returns false if it is in the source texture directory - i.e. original art
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Verify_Custom_Effect_Texture( String texture_file_name )
    {
      System.IO.DirectoryInfo d = new System.IO.DirectoryInfo( System.IO.Path.GetDirectoryName( texture_file_name ) );
      // The path is uppercased so the directory checks ignore case.
      String full = d.FullName.ToUpper();
      // Byte 2060 of the native engine block selects which test applies: when it is zero, any path
      // containing MEGATEXTURES is rejected.
      if( (*((System.Byte*)Module1.jry() + 2060)) == 0 && full.Contains( "MEGATEXTURES" ) )
      {
        return false;
      }
      // When byte 2060 is nonzero, only paths containing MEGATEXTURES_360 are rejected.
      if( (*((System.Byte*)Module1.jry() + 2060)) != 0 && full.Contains( "MEGATEXTURES_360" ) )
      {
        return false;
      }
      return true;
    }
    public unsafe static bool Zoomed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return (*((System.Byte*)Module1.jry() + 2420)) != 0;
      }
    }
    public unsafe static void Clear_Zoom()
    {
      Module1.nwy(Module1.jry());
    }

    //! Call this when you want to force the C++ side to refresh its scenes
    public unsafe static void Flush_Scene_Library()
    {
      Module1.nwu(Module1.jry());
    }

    public unsafe static bool RenderEditorVisuals
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Reads and writes byte 2421 of the native block directly, so any nonzero value reads back
        // as true.
        return (*((System.Byte*)Module1.jry() + 2421)) != 0;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        (*((System.Boolean*)Module1.jry() + 2421)) = value;
      }
    }
    public unsafe static float NativeScreenHeight
    {
      get
      {
        // The second argument is always passed as zero.
        return Module1.nws(Module1.jry(), 0);
      }
    }


    /// <summary>
    /// No bounds check is made; an index outside the list throws from ArrayList.
    /// </summary>
    public static TextureCacheEntryClass get_CacheEntry( int i )
    {

      return (TextureCacheEntryClass)TextureCacheList[i];
    }

    //! User has re texture-flagged the Texture Library - so we must save it out or he may lose his changes
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool Save_Texture_Library()
    {
      return Module1.nww(Module1.jry());
    }
    public unsafe static void Update_Alamo_Graphics_Time( float dt )
    {
      Module1.nwr(Module1.jry(), dt);
    }

    public static void GUIStats_Begin_Render_Frame()
    {
      Module1.nxe();
    }

    public static void GUIStats_End_Render_Frame()
    {
      Module1.nxf();
    }

    //! User has flagged the Effects Library - so we must save it out or he may lose his changes
    public unsafe static void Save_Effects_Library()
    {
      Module1.nxc(Module1.jry());
    }
    unsafe static void Init_Additional_Texture_Sets()
    {
      Module1.nyd(Module1.jry());
    }
  }
}
