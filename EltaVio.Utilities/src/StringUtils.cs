using System.Linq;

namespace EltaVio.Utilities
{
  public static class StringUtils
  {
    private static readonly char[] InvalidFileNameChars = "<>:\"/|?*".ToCharArray();

    /// <summary>
    /// Replaces each character that a Windows file name cannot hold with '_'. Backslashes stay,
    /// since they separate the subfolders a file name may carry.
    /// </summary>
    public static string PrepareFileName( string fileName )
    {
      return new string( fileName.Select( c => char.IsControl( c ) || InvalidFileNameChars.Contains( c ) ? '_' : c ).ToArray() );
    }
  }
}
