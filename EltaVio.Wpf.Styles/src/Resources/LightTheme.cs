using System.Windows;

namespace EltaVio.Wpf.Styles.Resources;

/// <summary>
/// The light theme's resources.
/// </summary>
public class LightTheme : ResourceDictionary, IThemeResources
{
}
