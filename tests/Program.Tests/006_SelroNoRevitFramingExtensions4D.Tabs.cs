using System.Globalization;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Structure;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Revit.FramingExtensions4D;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using SelroNo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace Program.Tests
{
    /// <summary>The tests that set the framing mode (GLOBAL_STATE) share this collection, so they run one at a time.</summary>
    [Collection("GLOBAL_STATE")]
    public class FramingExtensions4DTabsTests
    {
        private const string Resources = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>The caller's side: the actions record what they get, the guards answer as set.</summary>
        private class Caller
        {
            public readonly List<string> Received = new List<string>();
            public bool Allow;
            public void Add(TreeViewTabProviderWithAddRemove tab) => Received.Add("add " + tab.TAG);
            public void Remove(TreeViewTabProviderWithAddRemove tab) => Received.Add("remove " + tab.TAG);
            public bool Guard() => Allow;
        }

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

        [Fact]
        public void J22_PartTab_PicturesFollowThePointer_AndChangesAreAnnounced() => InMode(FRAME_HOST_TYPE.WOOD, StructuralMaterialType.Wood, () =>
        {
            var tab = new CncNailingTab();
            var changed = new List<string>();
            tab.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.Equal("Sheathing CNC Nailing", tab.DisplayName);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);

            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = " " });
            Assert.EndsWith("CNC_Nailing_Tab1_2D_A.png", tab.TabInnerImage);
            Assert.EndsWith("CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
            Assert.Equal(new[] { "TabInnerImage" }, changed);

            tab.MouseEnterCommand.Execute("not a caption");
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(new[] { "TabInnerImage", "TabInnerImage" }, changed);
        });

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
            var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Resources + parts + "Images\\Tabs\\X\\", BaseImageName = "P" };
            tab.SetDefaultImages();
            Assert.Equal(Resources + parts + folder + "\\Tabs\\X\\P_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + parts + folder + "\\Tabs\\X\\P_3D.png", tab.TabOutterImage);
        });

        [Fact]
        public void J23_Builder_MakesATabWhoseCommandsHandItToTheActions()
        {
            var caller = new Caller();
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Rule2").SetDisplayName("Rule 2").SetDataContext(42)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Remove))
                .Build();

            Assert.Equal(("Rule2", "Rule 2", 42, false), (tab.TAG, tab.DisplayName, tab.Data, tab.TabOutterImageVisible));
            Assert.EndsWith("SidingNailing_Tab_2D.png", tab.TabInnerImage);
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { "add Rule2", "remove Rule2" }, caller.Received);
        }

        [Fact]
        public void J24_TreeWindowTab_HasCaptionAndTag_AndAnnouncesARename()
        {
            var tab = new TreeWindowTab("Common", "CommonTab");
            var changed = new List<string>();
            tab.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            tab.DisplayName = "Common";
            tab.DisplayName = "Shared";
            Assert.Equal(("CommonTab", "Shared"), (tab.TAG, tab.DisplayName));
            Assert.Equal(new[] { "DisplayName" }, changed);
        }

        [Fact]
        public void J25_SmartDetailTabs_LocalisedPicture_AndGuardedCommands()
        {
            var caller = new Caller();
            var add = new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Add);
            var remove = new WeakAction<TreeViewTabProviderWithAddRemove>(caller.Remove);
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("en-US");
                var end = new PointEndFacesTab(add, remove, new WeakFunc<bool>(caller.Guard), null);
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                var side = new PointSideFacesTab(add, remove, null, new WeakFunc<bool>(caller.Guard));
                Assert.EndsWith("\\SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", end.TabInnerImage);
                Assert.EndsWith("\\PointSideFacesTree_Tab1_2D_X.de.png", side.TabInnerImage);

                end.AddTabCommand.Execute(null);
                side.RemoveTabCommand.Execute(null);
                Assert.Empty(caller.Received);
                end.RemoveTabCommand.Execute(null);
                side.AddTabCommand.Execute(null);
                caller.Allow = true;
                end.AddTabCommand.Execute(null);
                Assert.Equal(new[] { "remove PointEndFacesTab", "add PointSideFacesTab", "add PointEndFacesTab" }, caller.Received);
            }
            finally { CultureInfo.CurrentUICulture = before; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static (WeakAction<TreeViewTabProviderWithAddRemove>, WeakFunc<bool>) HeldOnlyWeakly() =>
            (new WeakAction<TreeViewTabProviderWithAddRemove>(new Caller().Add), new WeakFunc<bool>(new Caller { Allow = true }.Guard));

        [Fact]
        public void WeakActionAndFunc_DoNotKeepTheirTargetAlive()
        {
            var (action, guard) = HeldOnlyWeakly();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            action.Execute(null); // a living Caller.Add would throw on the null tab
            Assert.False(guard.Invoke());
        }
    }
}
