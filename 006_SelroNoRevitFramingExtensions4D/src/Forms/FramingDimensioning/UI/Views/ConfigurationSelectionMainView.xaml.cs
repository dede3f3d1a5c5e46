/*
 * Dialog for picking a configuration that closes when its view model raises Close, passing that
 * result on as DialogResult. Both handlers cast DataContext to
 * ConfigurationSelectionMainViewModel, so the view model given must be of that type.
 */
using SelroNo.Common.UI.ViewInitialization;
using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using SelroNo.Wpf.Preload;
using System.ComponentModel;
using System.Windows;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для ConfigurationSelectionMainView.xaml
    /// </summary>
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();

            // The initializer runs before DataContext is set; the one-argument constructor passes
            // an EmptyViewInitializer.
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, CancelEventArgs e)
        {
            var viewModel = (DataContext as ViewModels.ConfigurationSelectionMainViewModel)!;
            // Detaching on every close path stops the view model from calling into a closed
            // window, and removing an already removed handler does nothing.
            viewModel.Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            var viewModel = (DataContext as ViewModels.ConfigurationSelectionMainViewModel)!;
            viewModel.Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }

}
