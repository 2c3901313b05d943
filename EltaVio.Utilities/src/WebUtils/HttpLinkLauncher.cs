using System.Diagnostics;

namespace EltaVio.Utilities.WebUtils
{
  public static class HttpLinkLauncher
  {
    /// <summary>
    /// Opens the link with the system's handler for it (the default browser for a web address).
    /// </summary>
    public static void OpenLink( string link )
    {
      Process.Start( new ProcessStartInfo( link ) { UseShellExecute = true } );
    }
  }
}
