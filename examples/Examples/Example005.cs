/*
 * Splits the arguments at "--" into a formula's available and selected items and prints both
 * lists. It then sets that formula on new main text note settings and prints the selected items
 * the settings hold. Setting the formula to null shows whether the settings take null. Last, it
 * pairs a dimension with a tag in one document and prints their ids.
 */
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using SelroNo.WorkshopDrawings.TextNote.TextNoteFormula;

namespace Examples
{
    /// <summary>Examples.exe 005 &lt;available...&gt; -- &lt;selected...&gt;: a formula set on the main text note settings.</summary>
    public static class Example005
    {
        public static void Run(string[] inputs)
        {
            // Inputs "a b -- b" give split 2: available a, b and selected b, with the "--" itself
            // in neither list. With no "--", every input is available and none is selected.
            int split = Array.IndexOf(inputs, "--");
            var formula = new TextNoteFormula
            {
                AvailableItems = (split < 0 ? inputs : inputs.Take(split)).ToList(),
                SelectedItems = (split < 0 ? new string[0] : inputs.Skip(split + 1)).ToList()
            };
            Console.WriteLine($"available: {string.Join(", ", formula.AvailableItems)}");
            Console.WriteLine($"selected before: {string.Join(", ", formula.SelectedItems)}");
            var settings = new MainTextNoteSettings();
            // The selected list is printed again after this assignment, so the output shows
            // whether the setter keeps, trims or replaces it.
            settings.Formula = formula;
            Console.WriteLine($"selected after: {string.Join(", ", settings.Formula.SelectedItems)}");
            // The following check reads the property back, so "refused" means the setter kept a
            // formula rather than null.
            settings.Formula = null;
            Console.WriteLine($"formula set to null: {(settings.Formula == null ? "accepted" : "refused")}");

            // Both elements share one document, with ids 101 and 102 to tell them apart in the
            // output.
            var document = new Document();
            var pair = new DimensionAndTag(new Dimension(document, new ElementId(101)), new IndependentTag(document, new ElementId(102)));
            Console.WriteLine($"dimension {pair.Dimension.Id} paired with tag {pair.Tag.Id}");
        }
    }
}
