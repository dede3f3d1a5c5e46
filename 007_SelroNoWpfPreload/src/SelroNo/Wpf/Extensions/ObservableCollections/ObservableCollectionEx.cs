using System.Collections.ObjectModel;

namespace SelroNo.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// The program's observable collection, the one its view models hold their items in.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
