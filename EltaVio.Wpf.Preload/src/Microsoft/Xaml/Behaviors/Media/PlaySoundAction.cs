namespace EltaVio.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// A behaviour action that plays a sound.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
