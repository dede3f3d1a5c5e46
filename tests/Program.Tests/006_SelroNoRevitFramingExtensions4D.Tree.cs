using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using SelroNo.ElementExtentions.StorageClasses;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SelroNo.Revit.FramingExtensions4D.Classes.Framing.Update;
using SelroNo.Revit.FramingExtensions4D.Forms;
using SelroNo.Revit.FramingExtensions4D.Forms.RP;
using SelroNo.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace Program.Tests
{
    // GLOBAL_STATE and GLOBAL_SETTINGS are process-wide: tests that read or set them share this collection.
    [Collection("GLOBAL_STATE")]
    public class FramingExtensions4DTreeTests
    {
        private static ObservableCollectionEx<NameIRuleParameterProviderExtended> Tabs(params NameIRuleParameterProviderExtended[] tabs)
        {
            var list = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (var tab in tabs) list.Add(tab);
            return list;
        }

        private static NameIRuleParameterProviderExtended Tab(string tag, params IRuleParameterExtendedProvider[] parameters)
        {
            var tab = new NameIRuleParameterProviderExtended { TAG = tag, Name = "old" };
            foreach (var p in parameters) tab.RuleParamProvider.Add(p);
            return tab;
        }

        private static NoggingInfoVM Nogging(int index, StudType st = StudType.NoggingStud, string tag = "Nogging") =>
            new NoggingInfoVM { Index = index, TAG = tag, GroupName = "Group", StudsType = st, DisplayName = "old" };

        [Fact]
        public void TreeNodesInfoVM_WallSetPushedOntoTabs_UnknownTagUntouched()
        {
            var tree = new TreeNodesInfoVM(FrameHostType.WallFrame);
            var common = Tab("CommonSettings");
            var own = Tab("MyOwnTab");
            tree.SetTo(Tabs(common, own));
            Assert.Equal("Common Settings", common.Name);
            Assert.EndsWith("Tree\\Common_Settings.png", common.ImageResourceName);
            Assert.Equal("old", own.Name);
            Assert.Equal("WindowFraming_King_Studs", tree.GetPreviewImage("WindowFraming", StudType.KingStud));
        }

        [Fact]
        public void FrameConfigurationBase_NoneEntryCaptionedByDescription_DisplayNameFallsBack()
        {
            var none = FrameConfigurationBase.GetNone();
            Assert.Equal(("<None>", "-1", Config.ConfigurationType.NONE, StructuralMaterialType.Undefined), (none.DisplayName, none.Guid, none.Ct, none.StrMaterialType));
            Assert.Equal("A", new FrameConfigurationBase("A", "1", Config.ConfigurationType.Wood, 4, " ").DisplayName);
        }

        [Fact]
        public void OriginalTypeInfo_MatchesByNameFamilyAndUid_NotBySize()
        {
            var stored = new OriginalTypeInfoNotFoundInCurrentProject(new SerializedType { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u1", Width = 38 });
            Assert.True(stored.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u1", Width = 45 }));
            Assert.False(stored.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u2", Width = 38 }));
            Assert.False(stored.IsEqaulTo((SerializedType)null));
        }

        [Fact]
        public void ElementAndKeyValue_And_TypeSettings_KeepWhatTheyAreGiven()
        {
            var element = new Element(null, new ElementId(7));
            var key = new KeyValue();
            var types = new VerticalAndHorizontalTypesVM { VerticalElementsSettings = new TypeSettingsVM { Width = new RuleParameterExtended { ValueObject = 38.0 } } };
            Assert.Same(key, new ElementAndKeyValue(element, key).KeyValue);
            Assert.Equal(38.0, types.VerticalElementsSettings.Width.ValueObject);
        }

        [Fact]
        public void EmptyValidator_AcceptsEveryCurve()
        {
            IOpeningCurveValidator validator = new EmptyValidator();
            Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
            Assert.True(validator.IsCurveValidForFrame(null));
        }

        [Fact]
        public void FloorAndRoofSets_PrefixPreviews_UseTheirIconFolders()
        {
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Assert.Equal(("FloorWallFrame", "FloorOpeningFrame", "Bridging"), (floor.CommonSettings.PreviewResourceImage, floor.WallFraming.PreviewResourceImage, floor.Nogging2.PreviewResourceImage));
            Assert.Equal(("RoofOpeningFrame", "Ridge Beam", false), (roof.WallFraming.PreviewResourceImage, roof.Ridge.DisplayName, roof.DoorFraming.IsVisible));
            Assert.EndsWith("Tree\\RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
            // Any non-wall wood host takes the Floor prefix here.
            Assert.Equal("FloorWindowFraming_King_Studs", roof.GetPreviewImage("WindowFraming", StudType.KingStud));
        }

        [Fact]
        public void Steel_SwapsNoggingIconsToBridging_FloorIconsWinOnFloors()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            Assert.EndsWith("Tree\\Bridging.png", wall.Nogging.ResourceImage);
            Assert.Equal("Bridging", wall.Nogging.PreviewResourceImage);
            Assert.EndsWith("Tree\\FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
        }

        [Fact]
        public void SidingAndBatten_WallAndNonWallBranches()
        {
            var sidingWall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            var sidingFloor = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal(("Roofing", "Vertical Siding", "NoggingNotAlternating", true), (sidingWall.Nogging.DisplayName, sidingWall.VerticalNogging.DisplayName, sidingWall.Nogging2.PreviewResourceImage, sidingWall.LConnection.IsVisible));
            Assert.Equal(("Transverse Flooring", "Longitudinal Flooring", "Flooring", false), (sidingFloor.Nogging.DisplayName, sidingFloor.VerticalNogging.DisplayName, sidingFloor.Nogging2.DisplayName, sidingFloor.LConnection.IsVisible));
            Assert.EndsWith("Tree\\FloorFrame\\CutOpenings.png", sidingFloor.CutOpenings.ResourceImage);

            var battenWall = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            var battenRoof = TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame);
            Assert.Equal(("Horizontal Nailer", "HorizontalNailerWallFrame", "Vertical Nogging"), (battenWall.Nogging.DisplayName, battenWall.CommonSettings.PreviewResourceImage, battenWall.VerticalNogging.DisplayName));
            Assert.Equal(("Batten", "BattenFreeEnd", false), (battenRoof.Nogging.DisplayName, battenRoof.LConnection.PreviewResourceImage, battenRoof.Nogging2.IsVisible));
            Assert.EndsWith("Tree\\Roof_Batten\\Noging.png", battenRoof.Nogging.ResourceImage);
            Assert.Equal("BattenWindowFraming_Header", battenRoof.GetPreviewImage("OpeningFraming", StudType.HeaderStud));
        }

        [Fact]
        public void ConcreteTool_HidesRidge_OpenAllTreeShowsItAndKeepsTabVisibility()
        {
            try
            {
                GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Concrete;
                var hidden = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
                var ridgeTab = Tab("Ridge");
                hidden.SetTo(Tabs(ridgeTab));
                Assert.False(hidden.Brace.IsVisible);
                Assert.False(ridgeTab.IsVisible);

                GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
                Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Ridge.IsVisible);
                var keptTab = Tab("Ridge");
                hidden.SetTo(Tabs(keptTab));
                Assert.True(keptTab.IsVisible);
                Assert.Equal("Ridge Stud", keptTab.Name);
            }
            finally
            {
                GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
                GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
            }
        }

        [Fact]
        public void SetTabNames_CaptionByStudTypeConfigAndMaterial_GroupNameWithoutCaption()
        {
            var noggings = new IRuleParameterExtendedProvider[] { Nogging(0), Nogging(2), Nogging(0, StudType.WallEndFEnd), Nogging(0, StudType.INVALID),
                new NoggingBlockVm { Index = 1, TAG = "Block", StudsType = StudType.NoggingStud } };
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(Tabs(Tab("Nogging", noggings)), StructuralMaterialType.Steel);
            Assert.Equal(new[] { "Bridging", "Bridging III", "Group", "Group", "Bridging 2" }, noggings.Select(p => p.DisplayName));

            var log = Nogging(1);
            TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).SetTabNames(Tabs(Tab("Nogging", log)), StructuralMaterialType.Wood);
            Assert.Equal("Log II", log.DisplayName);
        }

        [Fact]
        public void SetTabNames_ExcludedTagsAndCustomNamesKept_GroupsRenamedInside()
        {
            var inExcludedTab = Nogging(0);
            var custom = Nogging(0, tag: "CustomDisplayName");
            var inner = Nogging(1, StudType.KingStud);
            var group = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Header group", StudsType = StudType.HeaderStud };
            var innerList = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner };
            group.RuleParameters.Add(new RuleParameterExtended { ValueObject = innerList });
            var notReached = Nogging(0);
            var broken = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", StudsType = StudType.HeaderStud };
            broken.RuleParameters.Add("not a rule parameter");
            broken.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { notReached } });

            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(
                Tabs(Tab("DetailsOnStud", inExcludedTab), Tab("WindowFraming", custom, group, broken)), StructuralMaterialType.Wood);

            Assert.Equal(new[] { "old", "old", "Header group", "King Stud II", "Header", "old" },
                new[] { inExcludedTab.DisplayName, custom.DisplayName, group.DisplayName, inner.DisplayName, broken.DisplayName, notReached.DisplayName });
        }
    }
}
