/*
 * Code-behind for a XAML-defined view; constructing it only loads its markup.
 */
namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox
    {
        public MultiSelectItemsWithCombobox()
        {
            // Builds the elements declared in the markup.
            InitializeComponent();
        }
    }
}
