/*
 * Parses a symbol id, a power and a length, then prints a radiator's info and a sort mark row
 * built from them. It next prints three parameter entries and runs each entry's uid, plus a
 * lowercased copy of the first, through the three uid checks. Last, it feeds three prepared
 * failure messages, one at a time, through the warning swallower and prints what it returns for
 * each.
 */
using System.Globalization;
using Autodesk.Revit.DB;
using SelroNo.Revit.Extentions.Calculate.Heating;
using SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using SelroNo.Revit.Extentions.Forms;

namespace Examples
{
    /// <summary>Examples.exe 001 &lt;symbol-id&gt; &lt;power&gt; &lt;length&gt;: a radiator, a sort mark row, the parameter entries and the failures handler.</summary>
    public static class Example001
    {
        public static void Run(string[] inputs)
        {
            // Invariant culture makes "12" and "2.5" parse the same on every machine locale; a
            // missing input throws IndexOutOfRangeException.
            int id = int.Parse(inputs[0], CultureInfo.InvariantCulture);
            double power = double.Parse(inputs[1], CultureInfo.InvariantCulture);
            double length = double.Parse(inputs[2], CultureInfo.InvariantCulture);
            // The symbol sits in a fresh, empty document; only its id comes from the input.
            var symbol = new FamilySymbol(new Document(), new ElementId(id));
            Console.WriteLine(new RadiatorSymbolInfo(symbol, power, length));
            // The new mark is the current one plus one, so id 7 gives marks "R7" and "R8".
            Console.WriteLine(new SortMarkViewItem { CurrentMark = "R" + id, NewMark = "R" + (id + 1), SortMarkId = id.ToString(), CalculatedSortMarkId = "1" });

            var entries = new[]
            {
                AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo(),
                AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo(),
                AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData(),
            };
            foreach (var p in entries)
                Console.WriteLine($"{p.Uid} \"{p.Name}\" source={p.Source} storage={p.ParamStorageType} readOnly={p.IsReadOnly}");
            // The lowercased copy of the first uid shows whether the checks compare uids
            // regardless of case.
            foreach (string uid in entries.Select(p => p.Uid).Append(entries[0].Uid.ToLowerInvariant()))
                Console.WriteLine($"{uid}: IsByConfigParam={uid.IsByConfigParam()} IsCreateSharedParamGuid={uid.IsCreateSharedParamGuid()} IsCalculatedSortMarkParamGuid={uid.IsCalculatedSortMarkParamGuid()}");

            // A fresh GUID gives a failure id that matches no built-in failure.
            var other = new FailureDefinitionId(Guid.NewGuid());
            // The cases differ in what the swallower meets: one message offering three resolution
            // types, the CannotMakeTypeCB failure, and an unrelated failure with no resolution
            // types listed.
            var transactions = new[]
            {
                ("one message tried three times", new FailureMessageAccessor(other, FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements)),
                ("a CannotMakeTypeCB message", new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)),
                ("one other message", new FailureMessageAccessor(other)),
            };
            var swallower = new CantReplaceWarningSwallower();
            // Each message gets its own FailuresAccessor, so no case sees another's message.
            foreach (var (what, message) in transactions)
                Console.WriteLine($"{what}: {swallower.PreprocessFailures(new FailuresAccessor(message))}");
        }
    }
}
