namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the configuration settings dialog: asks its window to close with a result.
    /// </summary>
    public class ConfigurationSettingsMainViewModel
    {
        public event Action<bool> Close;

        public void CloseView(bool result) => Close?.Invoke(result);
    }
}
