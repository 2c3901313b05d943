namespace EltaVio.Wpf.Controls
{
    /// <summary>
    /// Creating one loads the shared WPF controls library up front (see Preloader).
    /// </summary>
    public class Preload
    {
    }
}
