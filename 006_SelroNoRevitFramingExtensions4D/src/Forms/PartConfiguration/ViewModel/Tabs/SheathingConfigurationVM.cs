namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs
{
    /// <summary>
    /// The sheathing settings a part configuration tab is refreshed with.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
