/*
 * Code-behind for a XAML-defined control; constructing it only loads its markup, with no preload
 * call.
 */
using SelroNo.Wpf.Preload;
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl
    {
        public NewAndDeleteButtonControl()
        {
            // Creates the markup-declared elements.
            InitializeComponent();
        }
    }
}
