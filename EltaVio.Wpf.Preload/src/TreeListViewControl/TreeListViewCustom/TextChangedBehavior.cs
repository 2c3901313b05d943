namespace EltaVio.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Reacts to text changes in a tree list view's cells.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
