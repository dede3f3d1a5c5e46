using Autodesk.Revit.DB;

namespace SelroNo.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// End point 0 or 1 of the curve; the host refuses any other index.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
