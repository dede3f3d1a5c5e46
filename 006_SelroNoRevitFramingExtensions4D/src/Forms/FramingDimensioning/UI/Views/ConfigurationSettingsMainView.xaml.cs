/*
 * Settings dialog that ends in one of two ways. The view model can raise Close with a result, or
 * the user can close the window directly, in which case the view model is told CloseView(false)
 * and DialogResult is false.
 */
using SelroNo.Common.UI.ViewInitialization;
using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.Windows;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSettingsMainView.xaml
    /// </summary>
    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unsubscribes itself first so this cleanup runs once; clearing DataContext at the end
            // detaches the bindings from the view model.
            Closing -= ViewClosing;
            var viewModel = (DataContext as ConfigurationSettingsMainViewModel)!;
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);
            DialogResult = false;
            DataContext = null!;
        }

        private void CloseView(bool result)
        {
            // Detaching ViewClosing before Close() stops it from calling the view model back and
            // overwriting result with false.
            Closing -= ViewClosing;
            var viewModel = (DataContext as ConfigurationSettingsMainViewModel)!;
            viewModel.Close -= CloseView;

            DialogResult = result;
            Close();
        }
    }
}
