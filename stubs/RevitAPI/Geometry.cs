// Stand-in for the CAD host's API: points and curves, plain values with the host's end point access.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double DistanceTo(XYZ other) =>
            Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));
        public bool IsAlmostEqualTo(XYZ other) => DistanceTo(other) < 1e-9;
        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public abstract class Curve
    {
        private readonly XYZ[] _ends;
        protected Curve(XYZ end0, XYZ end1) { _ends = new[] { end0, end1 }; }
        /// <summary>End 0 or 1; any other index is refused, as the host does.</summary>
        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
                throw new ArgumentOutOfRangeException(nameof(index));
            return _ends[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1) : base(end0, end1) { }
        public static Line CreateBound(XYZ end0, XYZ end1)
        {
            // Refuses only ends less than 1e-9 apart. Revit refuses any line shorter than the
            // application's short curve tolerance, which is far larger.
            if (end0.IsAlmostEqualTo(end1))
                throw new ArgumentException("The end points are too close to make a line.");
            return new Line(end0, end1);
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType { Undefined, Steel, Concrete, Wood = 4 }
}
