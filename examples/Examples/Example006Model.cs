/*
 * Runs with the inputs that follow "model". A view takes prefix plus name first, then a second
 * view is named with the same name and prefix twice, without and with retry, printing the result,
 * the name it ends with and any assembly errors logged. Mark parameters go onto an element without
 * and with the wood grade, and the element's parameter values are printed each time. Last, it
 * prints every dimension position's caption and how the front setting's value and lock follow the
 * side setting.
 */
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Classes.WorkShop;
using SelroNo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace Examples
{
    /// <summary>
    /// Examples.exe 006 model &lt;view-name&gt; &lt;prefix&gt;: naming a view whose name another view
    /// already has, mark parameters written to an element, the dimension side captions, and the
    /// front lock of the visibility model.
    /// </summary>
    public static class Example006Model
    {
        public static void Run(string[] inputs)
        {
            // Both inputs are needed; fewer than two throws IndexOutOfRangeException.
            string name = inputs[0], prefix = inputs[1];
            var doc = new Document();
            // This view only occupies the name prefix + name, so the next naming collides with it.
            new ViewPlan(doc, new ElementId(1), prefix + name);
            var view = new ViewPlan(doc, new ElementId(2), "Second view");
            Console.WriteLine($"the document already has a view named \"{prefix + name}\"");
            // Retry off comes first, so the second pass starts from whatever name the first pass
            // left on the view.
            foreach (bool retry in new[] { false, true })
            {
                bool result = new ViewConfigItem().SetViewName(view, name, prefix, retry);
                Console.WriteLine($"SetViewName(\"{name}\", \"{prefix}\", retry: {retry}) returned {result}; the view is named \"{view.Name}\"");
                foreach (var item in AssemblyErrorLoger.ReportItems)
                    Console.WriteLine($"  log: {item.Type} view {item.Element.Id}: {item.Message}");
                // Clearing the shared static log after printing leaves each pass showing only its
                // own entries.
                AssemblyErrorLoger.ReportItems.Clear();
            }

            var element = new Element(doc, new ElementId(3));
            foreach (string parameter in new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" })
                element.Parameters.Add(new Parameter(parameter));
            // With name "A" and prefix "P", Framing is A, Framing Layer is P and Mark is PA.
            var marks = new MarkParametersWithFramingLayer { Framing = name, FramingLayer = prefix, Mark = prefix + name, FmWoodGrade = "C24" };
            foreach (bool woodGrade in new[] { false, true })
            {
                marks.Apply(element, woodGrade);
                // A parameter Apply did not write has no string and prints as (unset).
                Console.WriteLine($"Apply(element, applyFmWoodGrade: {woodGrade}): " + string.Join(", ", element.Parameters.Select(p => $"{p.Name}={p.AsString() ?? "(unset)"}")));
            }

            // Every value of the enum is listed, so a newly added position shows up here.
            foreach (DimensionElementsInViewPosition position in Enum.GetValues(typeof(DimensionElementsInViewPosition)))
                Console.WriteLine($"{position}: \"{new DimensionSideAndJoinBetweenItem { Position = position }.Name}\"");

            var visibility = new VisibilityVM { Side = false, Front = false };
            // The model's own handler listens to its property changes; without it, changing Side
            // would not run the handler that updates Front and its lock.
            visibility.PropertyChanged += visibility.SettingsChangeed;
            Console.WriteLine($"Side off, Front set off: Front={visibility.Front}, locked={visibility.IsMainGeomentryFrontReadOnly}");
            // Turning Side on and then off shows whether Front and its lock follow in both
            // directions.
            foreach (bool side in new[] { true, false })
            {
                visibility.Side = side;
                Console.WriteLine($"Side {(side ? "on" : "off")}: Front={visibility.Front}, locked={visibility.IsMainGeomentryFrontReadOnly}");
            }
        }
    }
}
