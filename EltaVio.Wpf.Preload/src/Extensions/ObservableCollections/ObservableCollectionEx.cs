using System.Collections.ObjectModel;

namespace EltaVio.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// The observable collection the suite's view models bind to.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
