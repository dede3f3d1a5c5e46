using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the configuration settings dialog; it closes through the base's Close.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }
}
