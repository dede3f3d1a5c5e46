/*
 * Parses each argument into a bound line and adds all of them to a HashSet that uses LineComparer,
 * then prints how many remain distinct. It also prints the comparer's verdict for every pair i<j,
 * so n lines give n(n-1)/2 rows; for example, 3 lines give 3 rows.
 */
using System.Globalization;
using Autodesk.Revit.DB;
using SelroNo.Geometry;

namespace Examples
{
    /// <summary>Examples.exe 009 "x,y,z x,y,z" ...: lines in a HashSet with LineComparer.</summary>
    public static class Example009
    {
        public static void Run(string[] inputs)
        {
            var lines = inputs.Select(ParseLine).ToList();
            var comparer = new LineComparer();
            var set = new HashSet<Line>(lines, comparer);
            Console.WriteLine($"{lines.Count} lines, {set.Count} distinct");
            for (int i = 0; i < lines.Count; i++)
                for (int j = i + 1; j < lines.Count; j++)
                    Console.WriteLine($"line {i + 1} == line {j + 1}: {comparer.Equals(lines[i], lines[j])}");
        }

        private static Line ParseLine(string text)
        {
            // The point before the first space is end 0 and the one after it is end 1; any further
            // points are ignored. Coordinates are read in invariant culture, so "1.5" works in any
            // locale.
            var ends = text.Split(' ').Select(point =>
            {
                var c = point.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new XYZ(c[0], c[1], c[2]);
            }).ToArray();
            return Line.CreateBound(ends[0], ends[1]);
        }
    }
}
