using Autodesk.Revit.DB;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Framing.Update;

/// <summary>
/// Decides whether a curve may frame an opening.
/// </summary>
public interface IOpeningCurveValidator
{
    bool IsCurveValidForFrame(Curve c);
}
