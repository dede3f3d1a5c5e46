/*
 * Tests the framing extension's configuration view models and model types in three classes. The
 * tabs class covers tab view models: their pictures are built from a resource path that depends on
 * the framing mode and the UI culture, and their add and remove commands call back through weak
 * actions, some of them behind guards. The tree class covers the tree of configuration nodes and
 * how it captions, pictures and hides tabs by host type, material and stud type. The model class
 * covers view naming, parameter marking, dimension sides and the front-view lock. The framing mode
 * lives in GLOBAL_STATE and GLOBAL_SETTINGS, which are process-wide statics, so the first two
 * classes join the "GLOBAL_STATE" collection, and the tests that change those statics put them
 * back in a finally block.
 */
using System.ComponentModel;
using System.Globalization;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.ElementExtentions.StorageClasses;
using SelroNo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;
using SelroNo.Revit.FramingExtensions4D.Classes.Framing.Update;
using SelroNo.Revit.FramingExtensions4D.Classes.WorkShop;
using SelroNo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.RP;
using SelroNo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using SelroNo.Revit.FramingExtensions4D.Forms;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.WorkshopDrawings.Assembly.Log;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using SelroNo.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace Program.Tests
{
    /// <summary>The tests that set the framing mode (GLOBAL_STATE) share this collection, so they run one at a time.</summary>
    [Collection("GLOBAL_STATE")]
    public class FramingExtensions4DTabsTests
    {
        /// <summary>
        /// This is the pack URI prefix of the part configuration resources. Expected picture paths
        /// are built by appending backslash-separated folder and file names, so the prefix ends in
        /// a backslash.
        /// </summary>
        private const string Resources = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>The caller's side: the actions record what they get, the guards answer as set.</summary>
        private class Caller
        {
            /// <summary>
            /// Calls are logged in order as "add TAG" or "remove TAG", so a test can check both
            /// which action ran and on which tab.
            /// </summary>
            public readonly List<string> Received = new List<string>();
            /// <summary>
            /// This is the answer that Guard returns. It is false by default, so guarded commands
            /// are refused until a test sets it.
            /// </summary>
            public bool Allow;
            public void Add(TreeViewTabProviderWithAddRemove tab) => Received.Add("add " + tab.TAG);
            public void Remove(TreeViewTabProviderWithAddRemove tab) => Received.Add("remove " + tab.TAG);
            public bool Guard() => Allow;
        }

        /// <summary>
        /// Sets the host type and tool material for the length of one test. The finally block puts
        /// both back to wood even when an assertion throws, so later tests in the collection start
        /// from the wood mode.
        /// </summary>
        private static void InMode(FRAME_HOST_TYPE host, StructuralMaterialType material, Action test)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = material;
            try { test(); }
            finally
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FRAME_HOST_TYPE.WOOD;
                GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
            }
        }

        /// <summary>
        /// The CNC nailing tab starts on its default 2D/3D pair. Hovering a caption swaps only the
        /// inner picture for one suffixed with the caption's DisplayImage, and leaving restores the
        /// default.
        /// </summary>
        [Fact]
        public void J22_PartTab_PicturesFollowThePointer_AndChangesAreAnnounced() => InMode(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Wood, () =>
        {
            var tab = new CncNailingTab();
            var changed = new List<string>();
            // Each notified property name is recorded, so the test can count exactly which
            // notifications the hover and the leave raised.
            tab.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.Equal("Sheathing CNC Nailing", tab.DisplayName);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);

            // A DisplayImage of "A" turns CNC_Nailing_Tab1_2D.png into CNC_Nailing_Tab1_2D_A.png.
            // The outer 3D picture is expected to stay, and only TabInnerImage is announced.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = " " });
            Assert.EndsWith("CNC_Nailing_Tab1_2D_A.png", tab.TabInnerImage);
            Assert.EndsWith("CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
            Assert.Equal(new[] { "TabInnerImage" }, changed);

            // A parameter that is not a UiGroupCaption is expected to leave the picture alone.
            // Together with the leave, it adds just one more TabInnerImage notification and ends
            // on the default picture.
            tab.MouseEnterCommand.Execute("not a caption");
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(new[] { "TabInnerImage", "TabInnerImage" }, changed);
        });

        /// <summary>
        /// Each row gives a host type, a material and an optional NonSheathingParts prefix. The
        /// Images segment of BaseImagePath is expected to become the mode's folder: for example,
        /// FLOOR with Steel gives ...ImagesFloorMetal\Tabs\X\P_2D.png, while WOOD with Wood keeps
        /// Images.
        /// </summary>
        [Theory]
        [InlineData(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Wood, "", "Images")]
        [InlineData(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Steel, "", "ImagesM")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "", "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Steel, "", "ImagesFloorMetal")]
        [InlineData(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Wood, "NonSheathingParts\\", "Images")]
        [InlineData(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Steel, "NonSheathingParts\\", "ImagesM")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "NonSheathingParts\\", "ImagesFloorWood")]
        [InlineData(FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Steel, "NonSheathingParts\\", "ImagesFloorMetal")]
        public void Pictures_ComeFromTheFolderOfTheFramingMode(FRAME_HOST_TYPE host, StructuralMaterialType material, string parts, string folder) => InMode(host, material, () =>
        {
            // BaseImagePath names the plain Images folder. SetDefaultImages derives both pictures
            // from it and from BaseImageName by appending _2D.png and _3D.png.
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Resources + parts + "Images\\Tabs\\X\\", BaseImageName = "P" };
            tab.SetDefaultImages();
            Assert.Equal(Resources + parts + folder + "\\Tabs\\X\\P_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + parts + folder + "\\Tabs\\X\\P_3D.png", tab.TabOutterImage);
        });

        /// <summary>
        /// The builder's chained setters configure one tab. Build yields a tab that carries the
        /// tag, caption and data with the outer picture hidden, and whose commands pass the tab
        /// itself to the weak actions.
        /// </summary>
        [Fact]
        public void J23_Builder_MakesATabWhoseCommandsHandItToTheActions()
        {
            var caller = new Caller();
            // The data context 42 ends up as tab.Data. No guard is set, and both commands still
            // reach the caller below.
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Rule2").SetDisplayName("Rule 2").SetDataContext(42)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Remove))
                .Build();

            Assert.Equal(("Rule2", "Rule 2", 42, false), (tab.TAG, tab.DisplayName, tab.Data, tab.TabOutterImageVisible));
            Assert.EndsWith("SidingNailing_Tab_2D.png", tab.TabInnerImage);
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            // Each command hands over its own tab, so the log shows the tab's TAG, and the calls
            // are logged in the order they were made.
            Assert.Equal(new[] { "add Rule2", "remove Rule2" }, caller.Received);
        }

        /// <summary>
        /// Setting DisplayName to the value it already has raises nothing. Only the real rename to
        /// "Shared" is announced, once.
        /// </summary>
        [Fact]
        public void J24_TreeWindowTab_HasCaptionAndTag_AndAnnouncesARename()
        {
            // The constructor takes the caption first and the tag second.
            var tab = new TreeWindowTab("Common", "CommonTab");
            var changed = new List<string>();
            tab.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            tab.DisplayName = "Common";
            tab.DisplayName = "Shared";
            Assert.Equal(("CommonTab", "Shared"), (tab.TAG, tab.DisplayName));
            Assert.Equal(new[] { "DisplayName" }, changed);
        }

        /// <summary>
        /// Smart detail tabs choose a culture-specific picture when they are constructed. Their add
        /// and remove commands reach the actions only when the matching guard allows it, and a null
        /// guard lets the command through.
        /// </summary>
        [Fact]
        public void J25_SmartDetailTabs_LocalisedPicture_AndGuardedCommands()
        {
            var caller = new Caller();
            var add = new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Add);
            var remove = new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Remove);
            // The UI culture is saved so that the finally block can restore it for whatever runs
            // next on this thread.
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("en-US");
                // Going by the calls below, the third argument is the add guard and the fourth the
                // remove guard. The end tab therefore guards only its add, and the side tab only
                // its remove.
                var end = new PointEndFacesTab(add, remove, new WeakFunc<bool>(caller.Guard), null);
                // The culture is read at construction. The side tab is built under de-DE, so its
                // picture gets a .de suffix, while the end tab built under en-US keeps the plain
                // name.
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                var side = new PointSideFacesTab(add, remove, null, new WeakFunc<bool>(caller.Guard));
                Assert.EndsWith("\\SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", end.TabInnerImage);
                Assert.EndsWith("\\PointSideFacesTree_Tab1_2D_X.de.png", side.TabInnerImage);

                // Both calls meet a guard that answers false, so nothing is logged.
                end.AddTabCommand.Execute(null);
                side.RemoveTabCommand.Execute(null);
                Assert.Empty(caller.Received);
                // These two commands have a null guard and run at once. After Allow is set, the
                // end tab's guarded add also goes through, giving the three entries in call order.
                end.RemoveTabCommand.Execute(null);
                side.AddTabCommand.Execute(null);
                caller.Allow = true;
                end.AddTabCommand.Execute(null);
                Assert.Equal(new[] { "remove PointEndFacesTab", "add PointSideFacesTab", "add PointEndFacesTab" }, caller.Received);
            }
            finally { CultureInfo.CurrentUICulture = before; }
        }
    }

    // GLOBAL_STATE and GLOBAL_SETTINGS are process-wide: tests that read or set them share this collection.
    [Collection("GLOBAL_STATE")]
    public class FramingExtensions4DTreeTests
    {
        /// <summary>
        /// Wraps the given tabs, in argument order, in the ObservableCollectionEx that SetTo and
        /// SetTabNames take.
        /// </summary>
        private static ObservableCollectionEx<NameIRuleParameterProviderExtended> Tabs(params NameIRuleParameterProviderExtended[] tabs)
        {
            var list = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (var tab in tabs) list.Add(tab);
            return list;
        }

        /// <summary>
        /// Makes a tab with the given TAG and the placeholder Name "old", so a test can tell
        /// whether the tree renamed it. The parameters go into its RuleParamProvider, where
        /// SetTabNames looks for them.
        /// </summary>
        private static NameIRuleParameterProviderExtended Tab(string tag, params IRuleParameterExtendedProvider[] parameters)
        {
            var tab = new NameIRuleParameterProviderExtended { TAG = tag, Name = "old" };
            foreach (var p in parameters) tab.RuleParamProvider.Add(p);
            return tab;
        }

        /// <summary>
        /// Builds a nogging provider with the placeholder DisplayName "old" and GroupName "Group".
        /// The index, stud type and tag decide what SetTabNames writes over the placeholder.
        /// </summary>
        private static NoggingInfoVM Nogging(int index, StudType st = StudType.NoggingStud, string tag = "Nogging") =>
            new NoggingInfoVM { Index = index, TAG = tag, GroupName = "Group", StudsType = st, DisplayName = "old" };

        /// <summary>
        /// SetTo pushes the wall tree's captions and icons onto tabs by TAG. CommonSettings gets
        /// "Common Settings" and its Tree icon, while a tag the tree does not know keeps "old".
        /// </summary>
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
            // Wall previews join the tag and a stud-type suffix with no prefix, so WindowFraming
            // with KingStud gives WindowFraming_King_Studs.
            Assert.Equal("WindowFraming_King_Studs", tree.GetPreviewImage("WindowFraming", StudType.KingStud));
        }

        /// <summary>
        /// GetNone gives the placeholder entry: it is shown as &lt;None&gt;, with Guid "-1",
        /// configuration type NONE and undefined material.
        /// </summary>
        [Fact]
        public void FrameConfigurationBase_NoneEntryCaptionedByDescription_DisplayNameFallsBack()
        {
            var none = FrameConfigurationBase.GetNone();
            Assert.Equal(("<None>", "-1", Config.ConfigurationType.NONE, StructuralMaterialType.Undefined), (none.DisplayName, none.Guid, none.Ct, none.StrMaterialType));
            // With the last argument blank, DisplayName is expected to be the first argument, "A".
            Assert.Equal("A", new FrameConfigurationBase("A", "1", Config.ConfigurationType.Wood, 4, " ").DisplayName);
        }

        /// <summary>
        /// Stored type info matches a current type when TypeName, TypeFamilyName and TypeUID agree.
        /// A different Width does not matter, a different UID does, and a null type gives false.
        /// </summary>
        [Fact]
        public void OriginalTypeInfo_MatchesByNameFamilyAndUid_NotBySize()
        {
            var stored = new OriginalTypeInfoNotFoundInCurrentProject(new SerializedType { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u1", Width = 38 });
            Assert.True(stored.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u1", Width = 45 }));
            Assert.False(stored.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x89", TypeFamilyName = "Stud", TypeUID = "u2", Width = 38 }));
            Assert.False(stored.IsEqaulTo((SerializedType)null));
        }

        /// <summary>
        /// Both are plain holders: ElementAndKeyValue hands back the same KeyValue instance, and
        /// nested type settings keep the Width value object as it was set.
        /// </summary>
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
            // EmptyValidator is expected to answer true for a real bound line and for null alike.
            IOpeningCurveValidator validator = new EmptyValidator();
            Assert.True(validator.IsCurveValidForFrame(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0))));
            Assert.True(validator.IsCurveValidForFrame(null));
        }

        /// <summary>
        /// Floor and roof trees prefix their preview names. The floor wall framing preview is
        /// FloorOpeningFrame and the roof one is RoofOpeningFrame. The roof tree shows a "Ridge
        /// Beam", hides door framing and takes its nogging icon from Tree\RoofFrame.
        /// </summary>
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

        /// <summary>
        /// With steel, a wall tree's nogging node uses the bridging icon and preview. On a floor,
        /// the floor icon folder is expected to take precedence over the steel swap.
        /// </summary>
        [Fact]
        public void Steel_SwapsNoggingIconsToBridging_FloorIconsWinOnFloors()
        {
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            Assert.EndsWith("Tree\\Bridging.png", wall.Nogging.ResourceImage);
            Assert.Equal("Bridging", wall.Nogging.PreviewResourceImage);
            Assert.EndsWith("Tree\\FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
        }

        /// <summary>
        /// GetSidingInfo builds the node set with captions by host. A siding wall calls the nogging
        /// "Roofing" and shows the L connection. A siding floor uses flooring captions, hides the L
        /// connection and takes its icons from Tree\FloorFrame.
        /// </summary>
        [Fact]
        public void SidingAndBatten_WallAndNonWallBranches()
        {
            var sidingWall = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            var sidingFloor = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal(("Roofing", "Vertical Siding", "NoggingNotAlternating", true), (sidingWall.Nogging.DisplayName, sidingWall.VerticalNogging.DisplayName, sidingWall.Nogging2.PreviewResourceImage, sidingWall.LConnection.IsVisible));
            Assert.Equal(("Transverse Flooring", "Longitudinal Flooring", "Flooring", false), (sidingFloor.Nogging.DisplayName, sidingFloor.VerticalNogging.DisplayName, sidingFloor.Nogging2.DisplayName, sidingFloor.LConnection.IsVisible));
            Assert.EndsWith("Tree\\FloorFrame\\CutOpenings.png", sidingFloor.CutOpenings.ResourceImage);

            // The wall batten tree uses nailer captions and previews. The roof batten tree uses
            // batten captions, Roof_Batten icons and a Batten preview prefix; for example,
            // OpeningFraming with HeaderStud gives BattenWindowFraming_Header.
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
            // The finally block restores both statics, so other tests in the collection see wood
            // and a closed tree.
            try
            {
                // With concrete as the tool material, the siding tree hides Ridge and Brace, and
                // SetTo copies the hidden state onto a Ridge tab.
                GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Concrete;
                var hidden = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
                var ridgeTab = Tab("Ridge");
                hidden.SetTo(Tabs(ridgeTab));
                Assert.False(hidden.Brace.IsVisible);
                Assert.False(ridgeTab.IsVisible);

                GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
                Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Ridge.IsVisible);
                var keptTab = Tab("Ridge");
                // The tree built before the switch still has Ridge hidden. Yet with OPEN_ALL_TREE
                // on, SetTo leaves the tab visible while still giving it the "Ridge Stud" caption.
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

        /// <summary>
        /// Captions are derived from stud type, index and material. With steel, a nogging stud at
        /// index 0 is "Bridging", and index 2 adds the Roman III. Stud types WallEndFEnd and
        /// INVALID fall back to GroupName. A NoggingBlockVm at index 1 becomes "Bridging 2" with an
        /// Arabic number.
        /// </summary>
        [Fact]
        public void SetTabNames_CaptionByStudTypeConfigAndMaterial_GroupNameWithoutCaption()
        {
            var noggings = new IRuleParameterExtendedProvider[] { Nogging(0), Nogging(2), Nogging(0, StudType.WallEndFEnd), Nogging(0, StudType.INVALID),
                new NoggingBlockVm { Index = 1, TAG = "Block", StudsType = StudType.NoggingStud } };
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(Tabs(Tab("Nogging", noggings)), StructuralMaterialType.Steel);
            Assert.Equal(new[] { "Bridging", "Bridging III", "Group", "Group", "Bridging 2" }, noggings.Select(p => p.DisplayName));

            var log = Nogging(1);
            // In the log tree with wood, the same kind of nogging stud is captioned "Log", and
            // index 1 gives "Log II".
            TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).SetTabNames(Tabs(Tab("Nogging", log)), StructuralMaterialType.Wood);
            Assert.Equal("Log II", log.DisplayName);
        }

        /// <summary>
        /// Renaming is skipped for providers inside a tab whose TAG is DetailsOnStud and for
        /// providers tagged CustomDisplayName. The CustomHeaderSill group keeps its own caption,
        /// but the provider in its nested list is still renamed: a KingStud at index 1 becomes
        /// "King Stud II".
        /// </summary>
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
            // Here a plain string sits before the nested list. The provider itself still gets the
            // "Header" caption, but the nogging in the list after that string is expected to keep
            // "old".
            var broken = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", StudsType = StudType.HeaderStud };
            broken.RuleParameters.Add("not a rule parameter");
            broken.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { notReached } });

            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(
                Tabs(Tab("DetailsOnStud", inExcludedTab), Tab("WindowFraming", custom, group, broken)), StructuralMaterialType.Wood);

            Assert.Equal(new[] { "old", "old", "Header group", "King Stud II", "Header", "old" },
                new[] { inExcludedTab.DisplayName, custom.DisplayName, group.DisplayName, inner.DisplayName, broken.DisplayName, notReached.DisplayName });
        }
    }

    public class FramingExtensions4DModelTests
    {
        /// <summary>
        /// Clears the static error log, then makes a document whose views take the given names with
        /// ids from 1. It returns one more view, named "Second" with id 100, for the test to
        /// rename.
        /// </summary>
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

            // The prefix goes before the name, so "A-" and "Plan" give "A-Plan". On success the
            // call returns true and logs nothing.
            Assert.True(new ViewConfigItem().SetViewName(view, "Plan", "A-"));
            Assert.Equal("A-Plan", view.Name);
            Assert.Empty(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void SetViewName_HostRefusesTakenName_LogsAndReturnsFalse()
        {
            // Another view already holds "A-Plan", so renaming fails. The call returns false,
            // leaves the name as "Second", and logs exactly one Error entry that names the view
            // and the refused name.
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

            // With retry on, the trailing digits of the refused name are replaced by a space and a
            // counter. "A-Plan7" is taken and "A-Plan 1" is taken too, so the view ends as "A-Plan
            // 2". The call still returns false and logs a single entry.
            Assert.False(new ViewConfigItem().SetViewName(view, "Plan7", "A-", true));
            Assert.Equal("A-Plan 2", view.Name);
            Assert.Single(AssemblyErrorLoger.ReportItems);
        }

        [Fact]
        public void SetViewName_BlankName_LeavesViewAndReturnsTrue()
        {
            var view = SecondView();

            // A whitespace name is treated as nothing to do: the call returns true, renames
            // nothing and logs nothing.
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

            // Apply writes Framing, Framing Layer and Mark by parameter name. FM Wood Grade stays
            // null until Apply is called with true.
            marks.Apply(element);
            Assert.Equal(new[] { "Wall", "Core", "W1", null }, element.Parameters.Select(p => p.AsString()));

            marks.Apply(element, true);
            Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());
        }

        [Fact]
        public void DimensionSide_CaptionPerPosition_EnumNameOtherwise_NotifiesCreateDimensions()
        {
            // Known positions get their caption, while the undefined value 9 falls back to the
            // enum's ToString, "9".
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
            // SettingsChangeed is wired to the model's own PropertyChanged. With that in place,
            // turning Side or Back on is expected to force Front on and make it read-only, and
            // turning both off again unlocks Front but leaves it on.
            var vm = new VisibilityVM { Side = false, Front = false };
            vm.PropertyChanged += vm.SettingsChangeed;

            vm.Back = true;
            Assert.True(vm.Front);
            Assert.True(vm.IsMainGeomentryFrontReadOnly);

            vm.Back = false;
            Assert.False(vm.IsMainGeomentryFrontReadOnly);
            Assert.True(vm.Front);

            // Front is switched off again while it is unlocked, before Side turns on. Front coming
            // back on therefore shows the Side rule at work, not a value left over from before.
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

            // The copy constructor takes the three sides, yet the copy's lock reads true although
            // the source's lock is false.
            var copied = new VisibilityVM(vm);
            Assert.Equal((false, false, true, true), (copied.Front, copied.Side, copied.Back, copied.IsMainGeomentryFrontReadOnly));

            // GetCopy also carries the unlocked flag and the PropertyChanged subscribers. A change
            // on the clone reaches this handler once, and the original's Front is untouched.
            var clone = vm.GetCopy();
            Assert.False(clone.IsMainGeomentryFrontReadOnly);
            clone.Front = true;
            Assert.Equal(1, notified);
            Assert.False(vm.Front);
        }
    }
}
