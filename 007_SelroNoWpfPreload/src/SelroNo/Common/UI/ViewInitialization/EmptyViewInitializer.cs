using System.Windows;

namespace SelroNo.Common.UI.ViewInitialization
{
    /// <summary>
    /// The initializer for windows that need no preparation: it leaves the view as it is.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
