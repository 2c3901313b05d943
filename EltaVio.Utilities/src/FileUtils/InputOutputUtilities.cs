using System.IO;

namespace EltaVio.Utilities.FileUtils
{
  public static class InputOutputUtilities
  {
    public static bool DirectoryExists( string path )
    {
      return Directory.Exists( path );
    }

    public static void CreateDirectory( string path )
    {
      Directory.CreateDirectory( path );
    }

    /// <summary>
    /// A missing file is no error.
    /// </summary>
    public static void DeleteFile( string path )
    {
      if( File.Exists( path ) )
      {
        File.Delete( path );
      }
    }

    /// <summary>
    /// Overwrites the target; the copy keeps the source's last-write date.
    /// </summary>
    public static void CopyFile( string source, string target )
    {
      File.Copy( source, target, true );
    }
  }
}
