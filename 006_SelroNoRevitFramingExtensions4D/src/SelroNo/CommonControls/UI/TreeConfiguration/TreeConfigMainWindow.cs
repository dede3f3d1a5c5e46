using System.Windows;

namespace SelroNo.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The tree configuration window; its tabs find their templates in its merged dictionaries.
    /// </summary>
    public class TreeConfigMainWindow : Window
    {
    }
}
