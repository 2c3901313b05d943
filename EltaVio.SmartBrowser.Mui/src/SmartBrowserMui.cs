/*
 * Forwards string lookups and control-text localization to Ac.Mui's Localization, deciding which
 * assembly's resources each lookup searches.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Ac.Mui;

namespace EltaVio.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    /// <summary>
    /// Looks up mlCode in this library's own assembly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
        => Localization.GetString(Assembly.GetExecutingAssembly(),
                                  mlCode, defaultValue);

    /// <summary>
    /// Searches the caller's assembly instead; NoInlining stops inlining from changing what
    /// GetCallingAssembly reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
        => Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
    
    public static void SetControlsText(Control container)
        => Localization.SetControlsText(container);
}

public class SmartBrowserMuiHack
{
}
