namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dimension configuration dialog: asks its window to close with a result.
    /// </summary>
    public class DimensionConfigurationMainViewModel
    {
        public event Action<bool> Close;

        public void CloseView(bool result) => Close?.Invoke(result);

        /// <summary>
        /// Called once the window is loaded; this view model holds nothing to load yet.
        /// </summary>
        public void Load()
        {
        }
    }
}
