namespace SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

/// <summary>
/// How the elements to dimension are filtered.
/// </summary>
public class FilterElementsConfiguration
{
    public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
}
