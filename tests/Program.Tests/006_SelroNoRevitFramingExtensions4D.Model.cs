using System.ComponentModel;
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Classes.WorkShop;
using SelroNo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SelroNo.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace Program.Tests
{
    public class FramingExtensions4DModelTests
    {
        private static Autodesk.Revit.DB.View SecondView(params string[] takenNames)
        {
            AssemblyErrorLoger.ReportItems.Clear();
            var doc = new Document();
            for (int i = 0; i < takenNames.Length; i++)
                new ViewPlan(doc, new ElementId(i + 1), takenNames[i]);
            return new ViewPlan(doc, new ElementId(100), "Second");
        }

        [Fact]
        public void SetViewName_FreeName_NamesViewPrefixPlusName()
        {
            var view = SecondView();

            Assert.True(new ViewConfigItem().SetViewName(view, "Plan", "A-"));
            Assert.Equal("A-Plan", view.Name);
            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void SetViewName_HostRefusesTakenName_LogsAndReturnsFalse()
        {
            var view = SecondView("A-Plan");

            Assert.False(new ViewConfigItem().SetViewName(view, "Plan", "A-"));
            Assert.Equal("Second", view.Name);
            var item = Assert.Single(AssemblyErrorLoger.ReportItems);
            Assert.Equal(ReportItemType.Error, item.Type);
            Assert.Same(view, item.Element);
            Assert.Equal("The view could not be named \"A-Plan\".", item.Message);
        }

        [Fact]
        public void SetViewName_RetryOnTakenName_ReplacesTrailingDigitsWithNumber()
        {
            var view = SecondView("A-Plan7", "A-Plan 1");

            Assert.False(new ViewConfigItem().SetViewName(view, "Plan7", "A-", true));
            Assert.Equal("A-Plan 2", view.Name);
            Assert.Single(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void SetViewName_BlankName_LeavesViewAndReturnsTrue()
        {
            var view = SecondView();

            Assert.True(new ViewConfigItem().SetViewName(view, " ", "", true));
            Assert.Equal("Second", view.Name);
            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void MarkParametersWithFramingLayer_Apply_WritesFramingAndMarks_WoodGradeOnRequest()
        {
            var element = new Element(new Document(), new ElementId(7));
            foreach (string name in new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" })
                element.Parameters.Add(new Parameter(name));
            var marks = new MarkParametersWithFramingLayer { Framing = "Wall", FramingLayer = "Core", Mark = "W1", FmWoodGrade = "C24" };

            marks.Apply(element);
            Assert.Equal(new[] { "Wall", "Core", "W1", null }, element.Parameters.Select(p => p.AsString()));

            marks.Apply(element, true);
            Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());
        }

        [Fact]
        public void DimensionSide_CaptionPerPosition_EnumNameOtherwise_NotifiesCreateDimensions()
        {
            var captions = new[] { DimensionElementsInViewPosition.Front, DimensionElementsInViewPosition.Back, DimensionElementsInViewPosition.Side, (DimensionElementsInViewPosition)9 }
                .Select(p => new DimensionSideAndJoinBetweenItem { Position = p }.Name);
            Assert.Equal(new[] { "Front", "Back", "Side", "9" }, captions);

            var item = new DimensionSideAndJoinBetweenItem();
            string changed = null;
            item.PropertyChanged += (s, e) => changed = e.PropertyName;
            item.CreateDimensions = true;
            Assert.Equal(nameof(item.CreateDimensions), changed);
        }

        [Fact]
        public void Visibility_SideOrBackOn_LocksFrontOn_BothOff_Unlocks()
        {
            var vm = new VisibilityVM { Side = false, Front = false };
            vm.PropertyChanged += vm.SettingsChangeed;

            vm.Back = true;
            Assert.True(vm.Front);
            Assert.True(vm.IsMainGeomentryFrontReadOnly);

            vm.Back = false;
            Assert.False(vm.IsMainGeomentryFrontReadOnly);
            Assert.True(vm.Front);

            vm.Front = false;
            vm.Side = true;
            Assert.True(vm.Front);
            Assert.True(vm.IsMainGeomentryFrontReadOnly);
        }

        [Fact]
        public void Visibility_CopyCtorTakesSides_GetCopyAlsoLockAndSubscribers()
        {
            var vm = new VisibilityVM { Front = false, Side = false, Back = true, IsMainGeomentryFrontReadOnly = false };
            int notified = 0;
            vm.PropertyChanged += (s, e) => notified++;

            var copied = new VisibilityVM(vm);
            Assert.Equal((false, false, true, true), (copied.Front, copied.Side, copied.Back, copied.IsMainGeomentryFrontReadOnly));

            var clone = vm.GetCopy();
            Assert.False(clone.IsMainGeomentryFrontReadOnly);
            clone.Front = true;
            Assert.Equal(1, notified);
            Assert.False(vm.Front);
        }
    }
}
