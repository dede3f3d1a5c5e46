/*
 * Checks two small model types. DimensionAndTag hands back the very Dimension and IndependentTag
 * it was built with, and MainTextNoteSettings trims a formula's selected items when the formula is
 * assigned.
 */
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using SelroNo.WorkshopDrawings.TextNote.TextNoteFormula;
using Xunit;

namespace Program.Tests
{
    public class FramingDimensioningBusinessLogicTests
    {
        [Fact]
        public void DimensionAndTag_PairsTheDimensionWithItsTag()
        {
            var document = new Document();
            var dimension = new Dimension(document, new ElementId(1));
            var tag = new IndependentTag(document, new ElementId(2));

            var pair = new DimensionAndTag(dimension, tag);

            Assert.Same(dimension, pair.Dimension);
            Assert.Same(tag, pair.Tag);
        }

        [Fact]
        public void MainTextNoteSettings_SettingFormulaDropsSelectedItemsNoLongerAvailable_KeepsOrder()
        {
            var formula = new TextNoteFormula
            {
                AvailableItems = new List<string> { "Mark", "Length", "Width" },
                SelectedItems = new List<string> { "Width", "Height", "Mark" }
            };
            var settings = new MainTextNoteSettings();

            // The assignment does the pruning. Of Width, Height and Mark, only Width and Mark are
            // among the available items, so Height is dropped and the remaining order is kept.
            settings.Formula = formula;

            // Same, not Equal: the settings keep the caller's formula object, and the pruning
            // shows on that object itself.
            Assert.Same(formula, settings.Formula);
            Assert.Equal(new[] { "Width", "Mark" }, formula.SelectedItems);
        }

        [Fact]
        public void MainTextNoteSettings_NullFormulaIsAllowed()
        {
            var settings = new MainTextNoteSettings { Formula = new TextNoteFormula() };

            settings.Formula = null;

            Assert.Null(settings.Formula);
        }
    }
}
