using Autodesk.Revit.DB;

namespace SelroNo.Revit.Extentions.GravityPoint.Rebar
{
    /// <summary>
    /// Base of the rebar mass calculators: holds the document and lets each calculator choose the
    /// 3D view its bar geometry is taken from.
    /// </summary>
    public abstract class NoSolidRebarMassBase
    {
        protected readonly Document _doc;

        /// <param name="flag">The subclass's flag; no mass computation in this library reads it.</param>
        protected NoSolidRebarMassBase(Document doc, bool flag)
        {
            _doc = doc;
        }

        protected abstract View3D GetView();
    }
}
