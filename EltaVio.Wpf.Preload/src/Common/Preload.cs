namespace EltaVio.Wpf.Common
{
    /// <summary>
    /// Creating one loads the common WPF library up front (see Preloader).
    /// </summary>
    public class Preload
    {
    }
}
