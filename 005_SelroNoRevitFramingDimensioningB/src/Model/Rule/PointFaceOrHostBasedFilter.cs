namespace SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

/// <summary>
/// Which point-based elements are kept: all, only face-based ones, or only hosted ones.
/// </summary>
public enum PointFaceOrHostBasedFilter
{
    All,
    OnlyFaceBased,
    OnlyHosted
}
