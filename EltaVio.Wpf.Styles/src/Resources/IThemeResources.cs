namespace EltaVio.Wpf.Styles.Resources;

/// <summary>
/// One set of theme resources: the shared one or that of a ThemeType.
/// </summary>
public interface IThemeResources
{
}
