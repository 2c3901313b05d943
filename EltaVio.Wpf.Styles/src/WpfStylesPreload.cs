namespace EltaVio.Wpf.Styles;

/// <summary>
/// Creating one loads this assembly, with its styles, up front (see Preloader).
/// </summary>
public class WpfStylesPreload
{
}
