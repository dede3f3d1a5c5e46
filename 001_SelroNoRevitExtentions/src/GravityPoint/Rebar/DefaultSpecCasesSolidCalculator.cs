/*
 * Feeds the base calculator the document's active view, when that view is 3D.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace SelroNo.Revit.Extentions.GravityPoint.Rebar;

public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
{
    public DefaultSpecCasesSolidCalculator(Document doc) : base(doc, true) { }

    protected override View3D? GetView()
    {
        // Gives null when the active view is not a 3D view.
        return new UIDocument(_doc).ActiveView as View3D;
    }
}
