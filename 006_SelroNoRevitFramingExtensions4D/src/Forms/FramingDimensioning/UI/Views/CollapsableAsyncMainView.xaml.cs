/*
 * Hosts a view model in a window that can shrink to a 59-unit strip and expand back to the width
 * it had at its first real resize. Once the native handle exists, DWM is asked not to round the
 * window corners and the minimize and maximize buttons are hidden. The first size change with a
 * nonzero previous width records the expanded width and switches to height-only auto sizing. A
 * collapse requested earlier through SetStartAsCollapsed is replayed at that moment. The
 * template's collapse button toggles the width, the arrow icon and the title.
 */
using SelroNo.Common.UI.ViewInitialization;
using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using SelroNo.Wpf.Preload;
using SelroNo.Wpf.Styles.Controls.Static;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView : Window
    {
        // Режим скругления углов Windows 11
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        /// <summary>
        /// Width of the collapsed strip; IsCollapsed treats any width within 1 of it as collapsed.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Expanded width, zero until the first real resize captures it; expanding restores this
        /// value.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Set by SetStartAsCollapsed and cleared right after the size handler replays the
        /// collapse.
        /// </summary>
        private bool _startCollapsed = false;

        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string? title = null)
        {
            _title = title!;

            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;

            // Добавьте эту строку для мгновенного отключения округлений
            this.SourceInitialized += OnSourceInitialized;

            SizeChanged += OnWindowSizeChanged;
        }

        private void OnSourceInitialized(object? sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this)
                .Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The enum value is passed by reference with an int-sized length, and the returned
            // status is ignored.
            DwmSetWindowAttribute(hwnd, 33, ref preference, sizeof(int));
        }

        /// <summary>
        /// Works only when wired to an element inside this window's control template, whose
        /// TemplatedParent is the window itself.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
            => ((Window)((FrameworkElement)sender).TemplatedParent).Close();

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newSizeWidth = e.NewSize.Width;
            var prevSizeWidth = e.PreviousSize.Width;

            // Skips the initial layout pass, where the previous width is 0, and runs only until
            // _widthOnStart is set. Example: opening at 400 and then collapsing gives new 59,
            // which is within 1 of 59, so 400 is stored.
            if (_widthOnStart == 0 && prevSizeWidth != 0)
            {
                // When this first resize is itself a collapse, the expanded width is the previous
                // one.
                _widthOnStart = Math.Abs(newSizeWidth - _widthCollapsed) < 1.0d ? prevSizeWidth : newSizeWidth;
                // From here on only the height follows content, and the width is pinned to its
                // current value so collapse and expand set it explicitly.
                SizeToContent = SizeToContent.Height;
                Width =
                    newSizeWidth;

                // A collapse requested before capture is applied again now that _widthOnStart
                // holds the expanded width rather than 59.
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    // Cleared after the call because SetStartAsCollapsed sets the flag to true
                    // again.
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            // A toggle is wired only if the applied template defines a part named btnCollapse.
            var btnCollapse = GetTemplateChild("btnCollapse");
            if (btnCollapse is not null)
            {
                // по умолчанию вид - развернут
                ((Button)btnCollapse).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;

            var btnCollapse = GetTemplateChild("btnCollapse");

            // If the expanded width is not captured yet, this resize lets OnWindowSizeChanged
            // record the previous width.
            Width = _widthCollapsed;

            if (btnCollapse is not null)
            {
                var xamlImage = (((Button)btnCollapse).Content as Wpf.Styles.Controls.XamlImage)!;
                ((FrameworkElement)xamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }

        public bool IsCollapsed() => Math.Abs(Width - _widthCollapsed) < 1.0d;

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Uses an exact comparison, unlike IsCollapsed; expanding restores _widthOnStart and
            // the title, while collapsing blanks the title.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((Button)sender).Content as Wpf.Styles.Controls.XamlImage)!
                    .SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((Button)sender).Content as Wpf.Styles.Controls.XamlImage)!
                    .SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                Title = "";
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corner handler runs before the
            // buttons are hidden.
            base.OnSourceInitialized(e);
            WindowExtensions.HideMinimizeAndMaximizeButtons(this);
        }
    }
}
