/*
 * Code-behind for a XAML-defined window: a preload step runs, then the markup loads.
 */
using SelroNo.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow()
        {
            // Runs first, so its work is done before the markup is parsed.
            Preloader.Load();

            InitializeComponent();
        }
    }
}
