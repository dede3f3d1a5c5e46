/*
 * Code-behind for a XAML-defined view; constructing it only loads its markup.
 */
using System.Windows;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow
    {
        public MultiSelectOkCancelWindow()
        {
            // Content declared in the markup exists only after this call.
            InitializeComponent();
        }
    }
}
