using Autodesk.Revit.DB;

namespace SelroNo.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Two lines are equal when their end points match in the same order, so that equal lines
        /// also give the same end point text for LineComparer's hash. Two nulls are equal.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }
}
