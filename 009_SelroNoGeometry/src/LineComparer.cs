/*
 * Lets hashed collections compare Revit lines through a shared equality helper, hashing each line
 * by the text of its two end points.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace SelroNo.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString())
                    .GetHashCode();
            }
            catch { }
            // Fallback when reading or formatting an end point throws.
            return obj.GetHashCode();
        }
    }
}
