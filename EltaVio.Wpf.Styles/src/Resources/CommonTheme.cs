using System.Windows;

namespace EltaVio.Wpf.Styles.Resources;

/// <summary>
/// The resources that every theme shares.
/// </summary>
public class CommonTheme : ResourceDictionary, IThemeResources
{
}
