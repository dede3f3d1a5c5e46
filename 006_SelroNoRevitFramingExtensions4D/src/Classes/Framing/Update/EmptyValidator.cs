/*
 * Implements the opening-curve check by accepting any curve, so nothing gets filtered.
 */
using Autodesk.Revit.DB;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Curve c) => true;
}
