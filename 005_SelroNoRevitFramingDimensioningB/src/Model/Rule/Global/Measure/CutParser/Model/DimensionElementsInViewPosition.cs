namespace SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;

/// <summary>
/// Where, seen from the view, the elements to dimension lie.
/// </summary>
public enum DimensionElementsInViewPosition
{
    Front,
    Back,
    Side
}
