/*
 * User control whose code-behind holds only a constructor that calls InitializeComponent to create
 * the elements defined in its XAML.
 */
using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для SplitDimensionsView.xaml
    /// </summary>
    public partial class SplitDimensionsView : UserControl
    {
        public SplitDimensionsView()
        {
            InitializeComponent();
        }
    }
}
