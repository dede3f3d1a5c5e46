namespace SelroNo.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// Mark parameters of framing elements (the models part fills it in).
    /// </summary>
    public class MarkParameters
    {
    }
}
