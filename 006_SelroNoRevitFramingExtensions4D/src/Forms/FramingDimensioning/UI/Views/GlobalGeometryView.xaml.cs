/*
 * User control whose code-behind only calls InitializeComponent to build the elements declared in
 * its XAML.
 */
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для GlobalGeometryView.xaml
    /// </summary>
    public partial class GlobalGeometryView : UserControl
    {
        public GlobalGeometryView()
        {
            InitializeComponent();
        }
    }
}
