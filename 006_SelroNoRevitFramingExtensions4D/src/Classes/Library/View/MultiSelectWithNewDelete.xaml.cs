namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete
    {
        /// <summary>
        /// Only builds the XAML; the add and remove actions are wired up in the markup.
        /// </summary>
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
