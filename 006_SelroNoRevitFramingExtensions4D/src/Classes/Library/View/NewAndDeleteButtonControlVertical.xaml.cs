/*
 * Code-behind for a XAML-defined control whose constructor does nothing but load the markup; no
 * preload call is made.
 */
using SelroNo.Wpf.Preload;
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical
    {
        public NewAndDeleteButtonControlVertical()
        {
            // Creates the elements declared in the markup.
            InitializeComponent();
        }
    }
}
