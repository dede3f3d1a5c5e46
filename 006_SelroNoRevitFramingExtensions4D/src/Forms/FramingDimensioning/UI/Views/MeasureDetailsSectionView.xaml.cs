/*
 * User control with an empty code-behind apart from InitializeComponent, which builds the elements
 * declared in its XAML.
 */
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для MeasureDetailsSectionView.xaml
    /// </summary>
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
