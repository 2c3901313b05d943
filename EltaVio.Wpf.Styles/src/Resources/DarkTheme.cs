using System.Windows;

namespace EltaVio.Wpf.Styles.Resources;

/// <summary>
/// The dark theme's resources.
/// </summary>
public class DarkTheme : ResourceDictionary, IThemeResources
{
}
