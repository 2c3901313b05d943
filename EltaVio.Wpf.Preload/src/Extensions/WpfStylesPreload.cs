namespace EltaVio.Wpf.Extensions
{
    /// <summary>
    /// Creating one loads the WPF extensions library up front (see Preloader).
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
