/*
 * User control code-behind with no logic of its own; the constructor just builds the elements
 * declared in the XAML.
 */
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
