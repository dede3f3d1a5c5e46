/*
 * Checks LineComparer as a HashSet comparer. Lines with the same endpoints in the same order are
 * one key, a line with its endpoints reversed is a different key, and two nulls count as equal.
 */
using Autodesk.Revit.DB;
using SelroNo.Geometry;
using Xunit;

namespace Program.Tests
{
    public class GeometryTests
    {
        private static Line L(double x0, double y0, double x1, double y1) =>
            Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));

        [Fact]
        public void LineComparer_EqualLinesAreOneKey()
        {
            // Two of the three lines have the same endpoints, so the set keeps only 2, and a newly
            // built equal line is found in it.
            var set = new HashSet<Line>(new LineComparer()) { L(0, 0, 1, 0), L(0, 0, 1, 0), L(0, 0, 0, 1) };

            Assert.Equal(2, set.Count);
            Assert.Contains(L(0, 0, 1, 0), set);
        }

        [Fact]
        public void LineComparer_ReversedLineIsAnotherKey()
        {
            var comparer = new LineComparer();

            Assert.False(comparer.Equals(L(0, 0, 1, 0), L(1, 0, 0, 0)));
        }

        [Fact]
        public void LineComparer_NullLines()
        {
            var comparer = new LineComparer();

            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(L(0, 0, 1, 0), null));
        }
    }
}
