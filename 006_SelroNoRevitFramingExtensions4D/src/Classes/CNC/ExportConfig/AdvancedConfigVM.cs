namespace SelroNo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export settings a CNC tab is refreshed with.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
