/*
 * Shows that the empty cut precollector ignores its inputs. Given a preset cut list, it returns a
 * list for an element and its faces and again for null inputs, and each time the output reports
 * the list's size and whether it is the very preset instance.
 */
using SelroNo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SelroNo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using SelroNo.GeometryAnalyzer.Models;

namespace Examples
{
    /// <summary>Examples.exe 002 [cut-count]: a precollector given a preset cut list hands that list back for any element.</summary>
    public static class Example002
    {
        /// <summary>
        /// A bare element type that exists only to have something to pass as the parsed element.
        /// </summary>
        private class ParsedElement : IParsedElement { }

        public static void Run(string[] inputs)
        {
            // With no input, two cuts are preset; a non-number input throws.
            int count = inputs.Length > 0 ? int.Parse(inputs[0]) : 2;
            var preset = Enumerable.Range(0, count).Select(_ => new CutInfo()).ToList();
            ICutsPrecollector precollector = new CutsPrecollectorEmpty { Cuts = preset };
            var cuts = precollector.CollectPossibleCuts(new ParsedElement(), new List<FaceInfo> { new FaceInfo() });
            // ReferenceEquals tells a handed-back list apart from a copy that holds the same cuts.
            Console.WriteLine($"preset cuts: {preset.Count}, collected cuts: {cuts.Count}, same list: {ReferenceEquals(cuts, preset)}");
            // Null element and null faces test whether the precollector needs its inputs at all.
            cuts = precollector.CollectPossibleCuts(null, null);
            Console.WriteLine($"for no element: {cuts.Count} cuts, same list: {ReferenceEquals(cuts, preset)}");
        }
    }
}
