/*
 * xUnit tests that drive library classes with host objects built directly. They check the string
 * forms of two info classes, the English defaults and UID checks of the extra parameter entries,
 * and the result CantReplaceWarningSwallower gives for sets of failure messages. They also check
 * the orientations SelectedElementsInfo keeps and the view the solid calculator takes from the
 * active view. Swallow captures the console while PreprocessFailures runs, and TaskDialog.Show
 * writes there, so each test can check both the result and any dialog text.
 */
using System.IO;
using Autodesk.Revit.DB;
using SelroNo.BimCore.Enums;
using SelroNo.Revit.Extentions.Calculate.Heating;
using SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using SelroNo.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using SelroNo.Revit.Extentions.Forms;
using SelroNo.Revit.Extentions.GravityPoint.Rebar;
using Xunit;

namespace Program.Tests
{
    public class RevitExtentionsTests
    {
        /// <summary>
        /// A failure id whose Guid differs from that of CannotMakeTypeCB.
        /// </summary>
        private static readonly FailureDefinitionId Other = new FailureDefinitionId(new Guid("11111111-2222-3333-4444-555555555555"));

        private static string Swallow(out FailureProcessingResult result, params FailureMessageAccessor[] messages)
        {
            // Console.Out is process-wide, so console writes from tests running in parallel in
            // other classes could land in this capture. The finally block restores the old writer
            // even when the preprocessor throws.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(messages)); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        /// <summary>
        /// The subclass exists only to expose GetView as a property the tests can read.
        /// </summary>
        private class ViewOf : DefaultSpecCasesSolidCalculator
        {
            public ViewOf(Document doc) : base(doc) { }
            public View3D View => GetView();
        }

        [Fact]
        public void RadiatorSymbolInfo_WritesIdPowerAndLength()
        {
            var symbol = new FamilySymbol(new Document(), new ElementId(42));

            Assert.Equal("symbolId=42;Power=1200;Length=2", new RadiatorSymbolInfo(symbol, 1200, 2).ToString());
        }

        [Fact]
        public void SortMarkViewItem_WritesLabelledRow_NullAsNothing()
        {
            var item = new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2", SortMarkId = "s", LastSortMarkId = "t", CalculatedSortMarkId = "7" };

            // LastCalculatedIndex is never set, so nothing follows its label; the text does not
            // read "null".
            Assert.Equal("CurrentMark : A1, New Mark : A2, Sort Mark Id : s, Last Sort Mark Id : t, Calculated Index : 7, Last Calculated Index : ", item.ToString());
        }

        [Fact]
        public void ParamInfoEntries_EnglishDefaultsAndTheirUids()
        {
            var byConfig = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            var shared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();

            Assert.Equal("<Select Predefined Configuration with Parameter>", byConfig.Name);
            Assert.Equal("<Create New Shared Parameter>", shared.Name);
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.True(byConfig.Uid.IsByConfigParam());
            Assert.True(shared.Uid.IsCreateSharedParamGuid());
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
            Assert.Equal(ParameterSource.Field, sortMark.Source);
            Assert.Equal(StorageType.Integer, sortMark.ParamStorageType);
            Assert.True(sortMark.IsReadOnly);
            Assert.NotEqual(ParameterSource.Field, byConfig.Source);
            Assert.False(shared.IsReadOnly);
        }

        [Fact]
        public void ParamUids_OrdinalCaseSensitiveAndEachItsOwn()
        {
            // Each UID check is ordinal and case-sensitive. The lower-cased ByConfig UID fails,
            // null gives false rather than throwing, and one entry's UID does not pass another
            // entry's check.
            Assert.False(AdditionalCalculatedParamInfoUtils.ByConfigParamGuid.ToLowerInvariant().IsByConfigParam());
            Assert.False(((string)null).IsCalculatedSortMarkParamGuid());
            Assert.False(AdditionalCalculatedParamInfoUtils.ByConfigParamGuid.IsCreateSharedParamGuid());
        }

        [Fact]
        public void Swallower_ThreeAttempts_RollsBackWithDialog()
        {
            var tried = new FailureMessageAccessor(Other, FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.FixElements);

            string dialog = Swallow(out var result, tried);

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, result);
            Assert.Contains("[Error] Cannot resolve failures", dialog);
        }

        [Fact]
        public void Swallower_CannotMakeTypeAfterOtherMessage_RollsBackSilently()
        {
            // The first message has no attempted resolutions. The second, CannotMakeTypeCB, still
            // leads to roll-back, and with no dialog text at all.
            string dialog = Swallow(out var result, new FailureMessageAccessor(Other),
                new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));

            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, result);
            Assert.Equal("", dialog);
        }

        [Fact]
        public void Swallower_TwoAttemptsOfOtherMessage_Continues()
        {
            // Two attempted resolutions, one fewer than in the rolling-back case above, leave the
            // result at Continue with no dialog.
            string dialog = Swallow(out var result, new FailureMessageAccessor(Other, FailureResolutionType.Default, FailureResolutionType.FixElements));

            Assert.Equal(FailureProcessingResult.Continue, result);
            Assert.Equal("", dialog);
        }

        [Fact]
        public void SelectedElementsInfo_KeepsFacingAndHandApart()
        {
            var facing = new XYZ(0, 1, 0);
            var hand = new XYZ(1, 0, 0);

            // Facing and hand go in the fourth and sixth positions. Using distinct vectors with
            // Assert.Same means a swap of the two would fail the test.
            var info = new SelectedElementsInfo(new ElementId(5), new XYZ(1, 2, 3), null, facing, 0.5, hand);

            Assert.Same(facing, info.FacingOrientation);
            Assert.Same(hand, info.HandOrientation);
            Assert.Equal(0.5, info.Rotation);
        }

        [Fact]
        public void SolidCalculator_TakesActive3DView()
        {
            var doc = new Document();
            // "{3D}" is an allowed view name, because the name setter refuses only empty names and
            // names another view in the document already has.
            doc.ActiveView = new View3D(doc, new ElementId(1), "{3D}");

            Assert.Same(doc.ActiveView, new ViewOf(doc).View);
        }

        [Fact]
        public void SolidCalculator_ActivePlan_GivesNull()
        {
            var doc = new Document();
            doc.ActiveView = new ViewPlan(doc, new ElementId(1), "Level 1");

            // With a plan view active, GetView gives null.
            Assert.Null(new ViewOf(doc).View);
        }
    }
}
