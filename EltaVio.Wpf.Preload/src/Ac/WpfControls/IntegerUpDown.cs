namespace Ac.WpfControls
{
    /// <summary>
    /// A box for whole numbers with up and down buttons.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
