using System.Windows;

namespace SelroNo.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its XAML is built and before its data context is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
