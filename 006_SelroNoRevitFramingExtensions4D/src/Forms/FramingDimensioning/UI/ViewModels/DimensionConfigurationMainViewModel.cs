using SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace SelroNo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the dimension configuration dialog; it closes through the base's Close.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        /// <summary>
        /// Called once the window is loaded; this view model holds nothing to load yet.
        /// </summary>
        public void Load()
        {
        }
    }
}
