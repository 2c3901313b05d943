using System;

namespace EltaVio.Utilities.FileUtils
{
  public static class FileNameUtils
  {
    /// <summary>
    /// An unused name beside the given file, for writing a temporary copy of it.
    /// </summary>
    public static string GetFileTempName( string fullPath )
    {
      return fullPath + "." + Guid.NewGuid().ToString( "N" ) + ".tmp";
    }
  }
}
