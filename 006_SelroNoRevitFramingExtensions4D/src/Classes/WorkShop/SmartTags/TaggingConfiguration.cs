namespace SelroNo.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings a tagging job applies.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
