/*
 * Dialog for editing a dimension configuration that calls the view model's Load once the window
 * first loads. It closes either on the view model's Close event, taking that result, or when the
 * user closes it, which reports false to the view model. Each handler removes its own subscription
 * before acting.
 */
using SelroNo.Common.UI.ViewInitialization;
using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using SelroNo.Wpf.Preload;
using System;
using System.ComponentModel;
using System.Windows;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Логика взаимодействия для DimensionConfigurationMainView.xaml
    /// </summary>
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel)
            : this(viewModel, new EmptyViewInitializer())
        {
        }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            // Preloader.Load runs before InitializeComponent, so it has finished by the time the
            // XAML is parsed.
            Preloader.Load();
            InitializeComponent();

            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object? sender, CancelEventArgs e)
        {
            // This is the user-initiated path: the view model receives CloseView(false),
            // DialogResult becomes false, and DataContext is dropped.
            Closing -= ViewClosing;
            var viewModel = (DataContext as DimensionConfigurationMainViewModel)!;
            viewModel.Close -= CloseView;
            viewModel.CloseView(false);
            DialogResult = false;
            DataContext = null!;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first means the Close() below does not report false back to the
            // view model over the given result.
            Closing -= ViewClosing;
            var viewModel = (DataContext as DimensionConfigurationMainViewModel)!;
            viewModel.Close -= CloseView;

            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Loaded can fire more than once for a window, so detaching here limits viewModel.Load
            // to the first time.
            Loaded -= Load;
            var viewModel = (DataContext as DimensionConfigurationMainViewModel)!;
            viewModel.Load();
        }
    }
}
