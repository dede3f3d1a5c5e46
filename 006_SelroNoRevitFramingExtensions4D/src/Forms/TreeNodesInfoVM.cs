/*
 * Builds, for each framing configuration, the set of tree nodes with caption, icon path, preview
 * image name and visibility, then pushes them onto the live tab collection. The static factories
 * build on each other: GetSidingInfo starts from GetLogInfo, and GetVerticalSidingInfo and
 * GetBattenInfo start from GetSidingInfo. A value set in an earlier layout therefore holds in the
 * later ones unless it is overwritten. The frame-host constructor adopts a GetFloorInfo or
 * GetRoofInfo result through SetTo. Captions and visibility read GLOBAL_STATE and GLOBAL_SETTINGS
 * when an instance is built, so instances built under different global state can differ.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SelroNo.Revit.FramingExtensions4D.Classes.Mark;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.RP;
using SelroNo.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;
using static SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace SelroNo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM for each of the twenty tree entries, each behind a read-write
    /// property over a private field. The nodes are created by the field initializers; the
    /// constructors and factories only adjust them afterwards, or replace them wholesale through
    /// SetTo.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Pack URI root for images embedded in this assembly. Every icon path is this prefix plus
        /// a relative path with backslash separators, for example IMAGE_PREFIX + "Tree\\Ridge.png".
        /// Moving an image folder means changing every literal built on this prefix.
        /// </summary>
        private const string IMAGE_PREFIX = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\";

        /// <summary>
        /// Configuration kind that GetPreviewImage uses to choose its name prefix. It holds the
        /// enum's default value until a factory or SetTo assigns it.
        /// </summary>
        private ConfigurationType ct;
        /// <summary>
        /// Frame host kind, FloorFrame until a constructor, factory or SetTo assigns it. The
        /// parameterless constructor leaves this default in place, so GetFloorInfo and GetRoofInfo
        /// set it explicitly.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        public FrameHostType Ft { get => _ft; set => _ft = value; }
        public ConfigurationType Ct { get => ct; set => ct = value; }

        /// <summary>
        /// The setters replace a whole node, which is how SetTo(TreeNodesInfoVM) moves a factory's
        /// layout into another instance.
        /// </summary>
        public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }
        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }
        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

        /// <summary>
        /// Runs the parameterless constructor first, which creates the default nodes and sets
        /// captions from global state, then adapts the nodes to the frame host and material. mt
        /// defaults to Wood, so callers that omit it never enter the steel branch.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // For any host other than WallFrame, the SetTo call below overwrites this with the
            // factory's own value, FloorFrame or RoofFrame.
            Ft = ft;
            // Wall frames keep the default nodes; every other host takes a full node set from a
            // factory.
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // GetRoofInfo builds a separate instance through the parameterless
                    // constructor, so this does not recurse into this constructor. SetTo then
                    // assigns that instance's Ct, Ft and all twenty nodes onto this one, which
                    // also sets Ct to Wood.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Any host that is neither WallFrame nor RoofFrame takes the floor layout,
                    // including its Floor-prefixed preview names.
                    GetFloorInfo().SetTo(this);
                }
            }

            // For steel, both nogging entries get the bridging icon and tag, and the first also
            // gets the bridging preview. On non-wall hosts the icon paths are replaced again
            // below, so only the tags and the preview remain there.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = IMAGE_PREFIX + "Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = IMAGE_PREFIX + "Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every material and host, so the second nogging preview is always "Bridging"
            // after construction, replacing any Floor or Roof prefix that the factory added.
            _nogging2.PreviewResourceImage = "Bridging";

            // Runs last so that the host-specific icons take precedence over both the defaults and
            // the steel icons. The folder is the enum's ToString: FloorFrame gives
            // "Tree\\FloorFrame\\Noging.png" and "Tree\\FloorFrame\\ContinuousNoging.png".
            if (ft != FrameHostType.WallFrame)
            {
                var frameType = ft.ToString();
                _nogging.ResourceImage = IMAGE_PREFIX + "Tree\\" + frameType + "\\Noging.png";
                _nogging2.ResourceImage = IMAGE_PREFIX + "Tree\\" + frameType + "\\ContinuousNoging.png";
            }
        }

        #region Текст.
        /// <summary>
        /// Default node set for wall frames. Captions are fetched from FramingLocalizationUtils
        /// when the object is created, so they reflect the localization state at that moment. The
        /// constructors and factories overwrite many of these values afterwards.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), IMAGE_PREFIX + "Tree\\Common_Settings.png",
            "CommonSettings", "WallFrame");

        /// <summary>
        /// This fixed English caption holds only until the parameterless constructor replaces it
        /// with the caption for the current host.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", IMAGE_PREFIX + "Tree\\Common_Settings.png",
             "WallFraming", "OpeningFrame");

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), IMAGE_PREFIX + "Tree\\Window_Framing.png",
           "WindowFraming", "OpeningFrame");

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), IMAGE_PREFIX + "Tree\\Door_Framing.png",
           "DoorFraming", "DoorFraming");

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), IMAGE_PREFIX + "Tree\\Opening_Framing.png",
           "OpeningFraming", "OpeningFrame");

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), IMAGE_PREFIX + "Tree\\L_Connections.png",
          "LConnection", "OpeningFrame");

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), IMAGE_PREFIX + "Tree\\T_Connections.png",
        "TConnection", "OpeningFrame");

        /// <summary>
        /// The parameterless constructor later assigns this node a caption from a different key,
        /// and that caption is the one that remains.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), IMAGE_PREFIX + "Tree\\Free_End_Connection.png",
      "FConnection", "OpeningFrame");

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), IMAGE_PREFIX + "Tree\\V_Connections.png",
       "VConnection", "OpeningFrame");

        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), IMAGE_PREFIX + "Tree\\Ridge.png",
        "Ridge", "OpeningFrame");


        /// <summary>
        /// Both nogging entries start with the same icon; the frame-host constructor and the
        /// factories give them separate images.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), IMAGE_PREFIX + "Tree\\Noging.png",
        "Nogging", "Nogging");

        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), IMAGE_PREFIX + "Tree\\Noging.png",
        "Nogging", "Bridging");

        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), IMAGE_PREFIX + "Tree\\SecondaryNoging.png",
        "Nogging", "SecondaryNoggingNotAlternating");

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), IMAGE_PREFIX + "Tree\\CutOpenings.png",
        "Nogging", "HorizontalServiceHoles");

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), IMAGE_PREFIX + "Tree\\AddHor.png",
       "Nogging", "AddHorElement");

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), IMAGE_PREFIX + "Tree\\VerticalHoles.png",
       "Nogging", "AddVerHoles");

        /// <summary>
        /// Starts with the vertical-holes icon; GetFloorInfo and GetRoofInfo switch it to the
        /// details-on-horizontal icon.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), IMAGE_PREFIX + "Tree\\VerticalHoles.png",
       "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), IMAGE_PREFIX + "Tree\\DetailsOnHorizontal.png",
       "Nogging", "AddDetailsonHorizontal");

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), IMAGE_PREFIX + "Tree\\AddVer.png",
        "Nogging", "AddVerElement");
        #endregion


        /// <summary>
        /// Initialized like the nodes above, although it is declared after the region.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), IMAGE_PREFIX + "Tree\\Bracing.png",
            "Brace", "Bracing");




        /// <summary>
        /// Finishes the default nodes by applying captions that depend on the current frame host in
        /// GLOBAL_STATE. Every factory and the frame-host constructor pass through here, so these
        /// captions are recomputed at each construction rather than cached.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The caption is the host name, a space, then the localized framing word. A roof host
            // replaces the whole caption with its own key.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString($"globalCaptionFraming", "");

            if (GLOBAL_STATE.IsRoof())
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");

            // The four connection captions are fetched again here. For FConnection the key differs
            // from the one in its initializer, so this key decides the caption that is shown.
            LConnection.DisplayName = FramingLocalizationUtils.GetString($"globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString($"globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString($"globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString($"globalCaptionFConnection", "");
        }



        /// <summary>
        /// Builds the node set for wood floor frames: icons from the Tree\\FloorFrame folder,
        /// floor-specific captions, hidden door, L, T and V nodes, and preview names prefixed with
        /// "Floor". GetPreviewImage uses the same "Floor" prefix for Wood on non-wall hosts, so its
        /// results follow this naming.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Built through the parameterless constructor, which does not set Ft, so Ft and Ct are
            // assigned right after.
            var Self = new TreeNodesInfoVM();
            Self.Ft = FrameHostType.FloorFrame;
            Self.Ct = ConfigurationType.Wood;
            // Each icon path is IMAGE_PREFIX + "Tree\\FloorFrame\\" + file name. Some nodes share
            // a file: the second nogging and the vertical nogging both use ContinuousNoging.png.
            Self.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Common_Settings.png";
            Self.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Wall_Framing.png";
            Self.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Window_Framing.png";
            Self.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Door_Framing.png";
            Self.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Opening_Framing.png";
            Self.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\L_Connections.png";
            Self.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\T_Connections.png";
            Self.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Free_End_Connection.png";
            Self.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\V_Connections.png";
            Self.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Ridge.png";
            Self.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Noging.png";
            Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\ContinuousNoging.png";
            Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\ContinuousNoging.png";
            Self.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\Bracing.png";
            Self.HorAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\AddHor.png";
            Self.VerAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\AddVer.png";
            Self.CutOpenings.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\CutOpenings.png";
            Self.DetailsOnHorElements.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\DetailsOnHorizontal.png";
            Self.DetailsOnStud.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\DetailsOnHorizontal.png";
            Self.VertHolesElements.ResourceImage = IMAGE_PREFIX + $"Tree\\FloorFrame\\VerticalHoles.png";

            // The common-settings preview is set outright; the previews below are prefixed
            // instead.
            Self.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // These captions use the Floor-suffixed tab keys in place of the keys used by the
            // initializers.
            Self.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            Self.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            Self.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            Self.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            Self.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Only these six nodes change visibility here; the others keep the value they had when
            // they were created.
            Self.WindowFraming.IsVisible = true;
            Self.DoorFraming.IsVisible = false;
            Self.Ridge.IsVisible = true;
            Self.LConnection.IsVisible = false;
            Self.TConnection.IsVisible = false;
            Self.VConnection.IsVisible = false;
            Self.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prefixing keeps each base preview name and turns it into the floor variant: a
            // preview name X becomes "FloorX". Brace is left without the prefix.
            var frameTypeString = "Floor";
            Self.WallFraming.PreviewResourceImage = frameTypeString + Self.WallFraming.PreviewResourceImage;
            Self.WindowFraming.PreviewResourceImage = frameTypeString + Self.WindowFraming.PreviewResourceImage;
            Self.DoorFraming.PreviewResourceImage = frameTypeString + Self.DoorFraming.PreviewResourceImage;
            Self.OpeningFraming.PreviewResourceImage = frameTypeString + Self.OpeningFraming.PreviewResourceImage;
            Self.LConnection.PreviewResourceImage = frameTypeString + Self.LConnection.PreviewResourceImage;
            Self.TConnection.PreviewResourceImage = frameTypeString + Self.TConnection.PreviewResourceImage;
            Self.FConnection.PreviewResourceImage = frameTypeString + Self.FConnection.PreviewResourceImage;
            Self.VConnection.PreviewResourceImage = frameTypeString + Self.VConnection.PreviewResourceImage;
            Self.Ridge.PreviewResourceImage = frameTypeString + Self.Ridge.PreviewResourceImage;
            Self.Nogging.PreviewResourceImage = frameTypeString + Self.Nogging.PreviewResourceImage;
            Self.Nogging2.PreviewResourceImage = frameTypeString + Self.Nogging2.PreviewResourceImage;
            Self.VerticalNogging.PreviewResourceImage = frameTypeString + Self.VerticalNogging.PreviewResourceImage;
            Self.Brace.PreviewResourceImage = Self.Brace.PreviewResourceImage;

            return Self;
        }

        /// <summary>
        /// Roof counterpart of GetFloorInfo. It follows the same steps but takes icons from
        /// Tree\\RoofFrame and prefixes previews with "Roof". Captions use the same Floor-suffixed
        /// localization keys as the floor layout.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var Self = new TreeNodesInfoVM();
            Self.Ft = FrameHostType.RoofFrame;
            Self.Ct = ConfigurationType.Wood;
            // Same file names as the floor layout, under the Tree\\RoofFrame folder.
            Self.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Common_Settings.png";
            Self.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Wall_Framing.png";
            Self.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Window_Framing.png";
            Self.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Door_Framing.png";
            Self.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Opening_Framing.png";
            Self.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\L_Connections.png";
            Self.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\T_Connections.png";
            Self.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Free_End_Connection.png";
            Self.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\V_Connections.png";
            Self.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Ridge.png";
            Self.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Noging.png";
            Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\ContinuousNoging.png";
            Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\ContinuousNoging.png";
            Self.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\Bracing.png";
            Self.HorAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\AddHor.png";
            Self.VerAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\AddVer.png";
            Self.CutOpenings.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\CutOpenings.png";
            Self.DetailsOnHorElements.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\DetailsOnHorizontal.png";
            Self.DetailsOnStud.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\DetailsOnHorizontal.png";
            Self.VertHolesElements.ResourceImage = IMAGE_PREFIX + $"Tree\\RoofFrame\\VerticalHoles.png";

            // The common-settings preview is set outright; every preview in the block below is
            // prefixed.
            Self.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            // Same caption keys as the floor layout.
            Self.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            Self.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            Self.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            Self.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            Self.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Same visibility as the floor layout: window and ridge nodes are shown; door and L, T
            // and V connections are hidden.
            Self.WindowFraming.IsVisible = true;
            Self.DoorFraming.IsVisible = false;
            Self.Ridge.IsVisible = true;
            Self.LConnection.IsVisible = false;
            Self.TConnection.IsVisible = false;
            Self.VConnection.IsVisible = false;

            // Uses the same ridge caption key as the floor layout.
            Self.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");


            // A preview name X becomes "RoofX" through the assignments below; Brace keeps its name
            // unchanged.
            var frameTypeString = "Roof";
            Self.WallFraming.PreviewResourceImage = frameTypeString + Self.WallFraming.PreviewResourceImage;
            Self.WindowFraming.PreviewResourceImage = frameTypeString + Self.WindowFraming.PreviewResourceImage;
            Self.DoorFraming.PreviewResourceImage = frameTypeString + Self.DoorFraming.PreviewResourceImage;
            Self.OpeningFraming.PreviewResourceImage = frameTypeString + Self.OpeningFraming.PreviewResourceImage;
            Self.LConnection.PreviewResourceImage = frameTypeString + Self.LConnection.PreviewResourceImage;
            Self.TConnection.PreviewResourceImage = frameTypeString + Self.TConnection.PreviewResourceImage;
            Self.FConnection.PreviewResourceImage = frameTypeString + Self.FConnection.PreviewResourceImage;
            Self.VConnection.PreviewResourceImage = frameTypeString + Self.VConnection.PreviewResourceImage;
            Self.Ridge.PreviewResourceImage = frameTypeString + Self.Ridge.PreviewResourceImage;
            Self.Nogging.PreviewResourceImage = frameTypeString + Self.Nogging.PreviewResourceImage;
            Self.Nogging2.PreviewResourceImage = frameTypeString + Self.Nogging2.PreviewResourceImage;
            Self.VerticalNogging.PreviewResourceImage = frameTypeString + Self.VerticalNogging.PreviewResourceImage;
            Self.Brace.PreviewResourceImage = Self.Brace.PreviewResourceImage;

            return Self;
        }


        /// <summary>
        /// Builds the log-wall layout from the wall-frame constructor, so it starts from the
        /// default wall nodes with the second nogging preview already "Bridging". It is also the
        /// base of GetSidingInfo, and through it of the vertical-siding and batten layouts. Any
        /// value set here reaches those layouts unless they overwrite it.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Constructed as a wall frame, so Ft is WallFrame and no floor or roof factory runs.
            var Self = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // With Ct set to WoodLog, GetPreviewImage prefixes its names with "Log".
            Self.Ct = ConfigurationType.WoodLog;


            // Icons come from the Tree\\Log folder. Log previews are set outright rather than
            // prefixed.
            Self.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Common_Settings.png";
            Self.CommonSettings.PreviewResourceImage = "LogWallFrame";
            Self.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Wall_Framing.png";
            Self.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Window_Framing.png";
            Self.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            Self.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Door_Framing.png";
            Self.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            Self.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Opening_Framing.png";
            Self.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            Self.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\L_Connections.png";
            Self.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\T_Connections.png";
            Self.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Free_End_Connection.png";
            Self.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\V_Connections.png";
            Self.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Ridge.png";
            // The three nogging entries share the log opening preview.
            Self.Nogging.PreviewResourceImage = "LogOpeningFrame";
            Self.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Noging.png";
            Self.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Noging.png";
            Self.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\SecondaryNoging.png";
            // Fixed English caption; GetSidingInfo and GetBattenInfo replace it with their own.
            Self.Nogging.DisplayName = "Wood Log";


            Self.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\Bracing.png";

            // Log walls hide bracing, ridge, cut openings, stud details, vertical holes and
            // horizontal details. They show all four connection types and the additional
            // horizontal and vertical elements.
            Self.Brace.IsVisible = false;
            Self.Ridge.IsVisible = false;
            Self.LConnection.IsVisible = true;
            Self.TConnection.IsVisible = true;
            Self.VConnection.IsVisible = true;
            Self.FConnection.IsVisible = true;
            Self.CutOpenings.IsVisible = false;
            Self.HorAdditionalElements.IsVisible = true;
            Self.DetailsOnStud.IsVisible = false;
            Self.VerAdditionalElements.IsVisible = true;
            Self.VertHolesElements.IsVisible = false;
            Self.DetailsOnHorElements.IsVisible = false;
            // The door preview ends as the log cut-bottom-plate name, matching the name
            // GetPreviewImage builds for "Bottom_Plate_Cut" with the "Log" prefix.
            Self.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            Self.LConnection.PreviewResourceImage = "LogOpeningFrame";
            Self.TConnection.PreviewResourceImage = "LogOpeningFrame";
            Self.FConnection.PreviewResourceImage = "LogOpeningFrame";
            Self.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // The second nogging ends with the shared generic icon rather than the log one.
            Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Noging.png";
            return Self;
        }

        /// <summary>
        /// Builds the nailer layout from the wall-frame defaults and keeps the caller's
        /// configuration type in Ct. Icons come from the Tree\\Nail folder.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            var Self = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // If cf is not one of the kinds listed in GetPreviewImage, the preview names it builds
            // get no prefix.
            Self.Ct = cf;
            Self.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Common_Settings.png";
            Self.CommonSettings.PreviewResourceImage = "NailerWallFrame";

            Self.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Wall_Framing.png";
            Self.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Window_Framing.png";
            Self.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Door_Framing.png";
            Self.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Opening_Framing.png";
            Self.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\L_Connections.png";
            Self.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\T_Connections.png";
            Self.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Free_End_Connection.png";
            Self.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\V_Connections.png";
            Self.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Ridge.png";
            Self.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Noging.png";
            Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Noging.png";
            Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\SecondaryNoging.png";
            Self.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\Nail\\Bracing.png";

            // Nailer walls hide bracing, cut openings, stud details, vertical holes and horizontal
            // details; the additional horizontal and vertical elements stay visible.
            Self.Brace.IsVisible = false;
            // Shown unless the concrete tool is active, and always shown when OPEN_ALL_TREE is
            // set; see IsConcreteVisible.
            Self.Nogging.IsVisible = IsHorizontalNoggingVisible(Self.Ct);
            Self.Nogging2.IsVisible = true;
            Self.TConnection.IsVisible = false;
            Self.DetailsOnStud.IsVisible = false;
            Self.CutOpenings.IsVisible = false;
            Self.HorAdditionalElements.IsVisible = true;
            Self.VerAdditionalElements.IsVisible = true;
            Self.VertHolesElements.IsVisible = false;
            Self.DetailsOnHorElements.IsVisible = false;

            Self.TConnection.IsVisible = true;
            return Self;
        }

        /// <summary>
        /// Starts from the full siding layout, including its host-specific branch, then switches
        /// the configuration to VerticalSiding and points previews at vertical-siding images. With
        /// this Ct, GetPreviewImage prefixes results with "VerticalSiding", for example
        /// "VerticalSidingDoorFraming_Header" for a door header.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var x = GetSidingInfo(ft);
            // Set after GetSidingInfo returns, so VerticalSiding replaces the Siding value set
            // there.
            x.Ct = ConfigurationType.VerticalSiding;
            x.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            x.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            x.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            x.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            x.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // The door preview follows the log cut-bottom-plate naming, here with the
            // vertical-siding prefix.
            x.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            x.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Noging.png";
            // Both nogging previews use the log opening name.
            x.Nogging.PreviewResourceImage = "LogOpeningFrame";
            x.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            x.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\VerticalSiding\\Noging.png";
            x.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\VerticalSiding\\VerticalNoging.png";
            // The common-settings node reuses the vertical nogging icon.
            x.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\VerticalSiding\\VerticalNoging.png";

            return x;
        }

        /// <summary>
        /// Builds siding and flooring layouts on top of GetLogInfo. Wall hosts keep a siding layout
        /// with vertical-siding previews. Floor and roof hosts become a flooring layout with icons
        /// from a "{frameType}_Flooring" folder. The visibility block at the end runs after both
        /// branches, so its values take precedence over any set inside them.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Ct is overwritten right after this call, so the log layout's WoodLog value does not
            // remain.
            var Self = GetLogInfo(ft);
            Self.Ct = ConfigurationType.Siding;


            Self.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Unlike the other lookups, this call passes "Roofing" rather than an empty string as
            // the second argument.
            Self.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            // This caption holds for wall hosts; the flooring branch replaces it.
            Self.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any host other than WallFrame is treated as a floor unless it is RoofFrame. For
            // example, RoofFrame gives the folder "Tree\\Roof_Flooring\\".
            if (ft != FrameHostType.WallFrame)
            {
                var frameType = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    frameType = "Roof";
                }

                // For a floor host this yields IMAGE_PREFIX +
                // "Tree\\Floor_Flooring\\Common_Settings.png".
                Self.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Common_Settings.png";
                Self.CommonSettings.PreviewResourceImage = $"FlooringWallFrame";

                Self.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Wall_Framing.png";
                Self.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Window_Framing.png";
                Self.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                Self.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Door_Framing.png";
                Self.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                Self.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Opening_Framing.png";
                Self.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                Self.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\L_Connections.png";
                Self.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\T_Connections.png";
                Self.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Free_End_Connection.png";
                Self.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\V_Connections.png";
                Self.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Ridge.png";
                Self.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging entries show the flooring common-settings icon in this branch.
                Self.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Common_Settings.png";
                Self.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Common_Settings.png";
                Self.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\FLFlooring.png";
                // A fixed English caption, not a localized one.
                Self.Nogging2.DisplayName = "Flooring";
                Self.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Flooring\\Bracing.png";

                Self.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Flooring shows wall framing, window, free-end, both nogging and vertical nogging
                // nodes, and hides door, L, V and T connections.
                Self.WallFraming.IsVisible = true;
                Self.WindowFraming.IsVisible = true;
                Self.DoorFraming.IsVisible = false;
                Self.LConnection.IsVisible = false;
                Self.FConnection.IsVisible = true;
                Self.Ridge.IsVisible = IsRidgeVisible(Self.Ct);
                Self.VConnection.IsVisible = false;
                Self.TConnection.IsVisible = false;
                Self.Nogging2.IsVisible = true;
                // Brace is hidden here, but the shared block below sets it from IsBraceVisible,
                // and that result is what remains.
                Self.Brace.IsVisible = false;
                Self.VerticalNogging.IsVisible = true;
                Self.Nogging.IsVisible = IsHorizontalNoggingVisible(Self.Ct);
                // Flooring renames the vertical nogging to longitudinal flooring and the first
                // nogging to transverse flooring, replacing the siding captions set above.
                Self.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                Self.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");

                // These three icons come from the plain frame folders, for example
                // "Tree\\FloorFrame\\AddVer.png", the same files GetFloorInfo uses.
                Self.VerAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}Frame\\AddVer.png";
                Self.HorAdditionalElements.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}Frame\\AddHor.png";
                Self.CutOpenings.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}Frame\\CutOpenings.png";
            }
            else
            {
                // Siding walls: the vertical nogging shows vertical-siding images and the
                // connections share the log opening preview.
                Self.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\VerticalSiding\\Noging.png";
                // On siding walls the second nogging uses the "NoggingNotAlternating" preview.
                Self.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                Self.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Noging.png";
                Self.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\VerticalSiding\\VerticalNoging.png";
                Self.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                Self.LConnection.PreviewResourceImage = "LogOpeningFrame";
                Self.TConnection.PreviewResourceImage = "LogOpeningFrame";
                Self.FConnection.PreviewResourceImage = "LogOpeningFrame";
                Self.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // Siding walls show L, T and free-end connections.
                Self.LConnection.IsVisible = true;
                Self.FConnection.IsVisible = true;
                Self.Ridge.IsVisible = IsRidgeVisible(Self.Ct);
                Self.TConnection.IsVisible = true;
            }

            // Shared tail for both branches. Because it runs last, it decides the final visibility
            // of these eight nodes.
            Self.CutOpenings.IsVisible = true;
            Self.Ridge.IsVisible = IsRidgeVisible(Self.Ct);
            Self.HorAdditionalElements.IsVisible = true;
            Self.VerAdditionalElements.IsVisible = true;
            Self.Brace.IsVisible = IsBraceVisible(Self.Ct);
            Self.DetailsOnStud.IsVisible = false;
            Self.VertHolesElements.IsVisible = false;
            Self.DetailsOnHorElements.IsVisible = false;
            return Self;
        }

        /// <summary>
        /// Ridge visibility follows IsConcreteVisible.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }


        /// <summary>
        /// Brace visibility follows IsConcreteVisible.
        /// </summary>
        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }


        /// <summary>
        /// Visibility of the first nogging entry follows IsConcreteVisible.
        /// </summary>
        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }



        /// <summary>
        /// True when the concrete tool is not active; when it is active, true only if
        /// GLOBAL_SETTINGS.OPEN_ALL_TREE is set. Example: concrete tool on and OPEN_ALL_TREE false
        /// gives false, which hides the ridge, brace and first nogging nodes in the layouts that
        /// use these helpers.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        /// <summary>
        /// Builds batten layouts on top of GetSidingInfo, so the siding host branch has already
        /// run. This method then sets Ct to Batting and replaces previews, icons and captions.
        /// Floor and roof hosts use "{frameType}_Batten" icon folders; wall hosts become a
        /// horizontal-nailer layout.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var mi = GetSidingInfo(ft);
            // Replaces Siding, so GetPreviewImage now uses the "Batten" prefix.
            mi.Ct = ConfigurationType.Batting;
            mi.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Fixed English caption; both branches below replace it.
            mi.Nogging.DisplayName = "Roofing";
            // Every opening, nogging and connection preview starts as the batten opening image;
            // the floor and roof branch then changes three of them.
            mi.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            mi.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            mi.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            mi.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            mi.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            mi.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            mi.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            mi.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            mi.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            mi.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Same host test as GetSidingInfo: non-wall hosts are floors unless they are
            // RoofFrame.
            if (ft != FrameHostType.WallFrame)
            {
                var frameType = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    frameType = "Roof";
                }
                // For RoofFrame this yields IMAGE_PREFIX +
                // "Tree\\Roof_Batten\\Common_Settings.png".
                mi.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Common_Settings.png";
                mi.WallFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Wall_Framing.png";
                mi.WindowFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Window_Framing.png";
                mi.DoorFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Door_Framing.png";
                mi.OpeningFraming.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Opening_Framing.png";
                mi.LConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\L_Connections.png";
                mi.TConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\T_Connections.png";
                mi.FConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Free_End_Connection.png";
                mi.VConnection.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\V_Connections.png";
                mi.Ridge.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Ridge.png";
                mi.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Noging.png";
                mi.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Noging.png";
                // The vertical nogging icon comes from the plain frame folder, for example
                // "Tree\\RoofFrame\\ContinuousNoging.png", not from the batten folder.
                mi.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}Frame\\ContinuousNoging.png";
                mi.Brace.ResourceImage = IMAGE_PREFIX + $"Tree\\{frameType}_Batten\\Bracing.png";


                mi.CommonSettings.PreviewResourceImage = $"BattenWallFrame";
                // Fixed English caption for floor and roof battens.
                mi.Nogging.DisplayName = "Batten";

                // L, T and free-end connections share the batten free-end preview; V keeps the
                // batten opening preview set above.
                mi.LConnection.PreviewResourceImage = "BattenFreeEnd";
                mi.TConnection.PreviewResourceImage = "BattenFreeEnd";
                mi.FConnection.PreviewResourceImage = "BattenFreeEnd";
                // Floor and roof battens show wall framing, free-end and vertical nogging nodes,
                // hide L and T connections and the second nogging, and take ridge visibility from
                // IsRidgeVisible.
                mi.WallFraming.IsVisible = true;
                mi.LConnection.IsVisible = false;
                mi.FConnection.IsVisible = true;
                mi.Ridge.IsVisible = IsRidgeVisible(mi.Ct);
                mi.TConnection.IsVisible = false;
                mi.Nogging2.IsVisible = false;
                mi.VerticalNogging.IsVisible = true;

            }
            else
            {
                // Wall battens are shown as horizontal nailers, with localized nailer captions and
                // icons from Tree\\HorizontalNailer.
                mi.VerticalNogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Log\\SecondaryNoging.png";
                mi.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                mi.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                mi.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\Noging.png";
                mi.Nogging.ResourceImage = IMAGE_PREFIX + $"Tree\\HorizontalNailer\\Noging.png";
                // The common-settings node shares the horizontal nailer icon.
                mi.CommonSettings.ResourceImage = IMAGE_PREFIX + $"Tree\\HorizontalNailer\\Noging.png";
                mi.Nogging2.ResourceImage = IMAGE_PREFIX + $"Tree\\Noging.png";
                mi.CommonSettings.PreviewResourceImage = $"HorizontalNailerWallFrame";
                // Batten walls show L and free-end connections.
                mi.LConnection.IsVisible = true;
                mi.FConnection.IsVisible = true;
                mi.Ridge.IsVisible = IsRidgeVisible(mi.Ct);
            }

            // Runs for both branches, so batten layouts always end with the generic vertical
            // nogging caption.
            mi.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return mi;
        }
        /// <summary>
        /// Assigns this instance's configuration, host and all twenty node properties onto the
        /// target; a null target is ignored. The frame-host constructor depends on this copy, so
        /// any new node property must be added here as well, or that constructor keeps the default
        /// node for it.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                // The factories set both values, so the target takes the factory's configuration
                // and host.
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes node captions, icons and visibility onto the live tab collection by matching each
        /// tab's TAG. Each lookup has its own try, so one failure does not stop the rest. If
        /// TreeTabs is null, every FirstOrDefault throws and is caught, and no tab changes. A tag
        /// with no matching tab yields null, which the private overload skips.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                // Only the first tab with a matching tag is updated; any later tab with the same
                // tag keeps its values.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging);
            }
            catch { }
            // Bridging tabs take their data from the nogging nodes: "Bridging" from Nogging and
            // "Bridging2" from Nogging2. When a collection holds both a Nogging and a Bridging
            // tab, both get the same caption and icon.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
            }
            catch { }
            // The tab tag is "VerHoleElements" while the property is VertHolesElements; the match
            // uses the tab's spelling.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
            }
            catch { }
        }
        /// <summary>
        /// Copies one node's caption and icon to a matching tab. A null tab is skipped. A null node
        /// throws when its caption is read, before anything is written, and the catch leaves the
        /// tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE set, tab visibility is left as it is, so a hidden node in
                    // a layout never hides its tab.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch { }
        }


        /// <summary>
        /// Maps a tab tag and stud type to a preview resource name made of a configuration prefix
        /// and a fixed suffix. The prefix comes from Ct, and for Wood also from Ft. The nodes' own
        /// PreviewResourceImage values are the fallbacks when a stud type has no specific image.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // Configurations not listed below, and Wood on wall frames, leave the prefix empty, so
            // the bare suffix is returned.
            string type = "";
            switch (Ct)
            {
                case ConfigurationType.VerticalSiding:
                    type = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                // Siding shares the log preview images.
                case ConfigurationType.Siding:
                    type = "Log";
                    break;
                case ConfigurationType.Batting:
                    type = "Batten";
                    break;
                case ConfigurationType.Wood:
                    // Any Wood host other than WallFrame maps to "Floor", roof included.
                    if (Ft != FrameHostType.WallFrame)
                    {
                        type = "Floor";
                    }
                    break;
            }
            try
            {
                // Every path inside the switch returns, so the code after the try runs only when
                // an exception is caught.
                switch (tag)
                {
                    // Opening and window tabs share the window image set. Example: Ct = WoodLog
                    // with TrimmerStud gives "LogWindowFraming_Trimmer_Studs".
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return type + "WindowFraming_Header";
                            case StudType.KingStud:
                                return type + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return type + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return type + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return type + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return type + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return type + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return type + "WindowFraming_Bottom_Trimmer_Studs";
                            // The support header reuses the header image.
                            case StudType.TopSupportHeaderStud:
                                return type + "WindowFraming_Header";

                            // Stud types without an image fall back to the window node's preview
                            // name, which gets no prefix here.
                            default:
                                return WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return type + "DoorFraming_Header";
                            case StudType.KingStud:
                                return type + "DoorFraming_King_Studs";
                            // The door sill uses the window sill image.
                            case StudType.SillStud:
                                return type + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return type + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return type + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return type + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopSupportHeaderStud:
                                return type + "DoorFraming_Header";

                            // Door stud types without an image fall back to the door node's
                            // preview name.
                            default:
                                return DoorFraming.PreviewResourceImage;
                        }
                    // All other tags are mapped by stud type alone, except the bottom plate, which
                    // also checks the tag.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return type + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // The tag chooses between the cut and not-cut bottom-plate images;
                                // any other tag gives the plain bottom plate. Example: Ct =
                                // Batting with tag "Bottom_Plate_Cut" gives
                                // "BattenWallFraming_Bottom_Plate_Cut".
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return type + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return type + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return type + "WallFraming_Bottom_Plate";
                                }
                            // Nogging studs use the tag itself as the suffix; for example, Ct =
                            // VerticalSiding with tag "Nogging" gives "VerticalSidingNogging".
                            case StudType.NoggingStud:
                                return type + tag;
                            case StudType.VerticalStud:
                                return type + "WallFraming_Vertical_Stud";
                            // Wall free ends and every unlisted stud type share the opening-frame
                            // image: "OpeningFrame" for Wood walls and "FloorOpeningFrame" for
                            // Wood floors.
                            case StudType.WallEndFEnd:
                            default:
                                return type + "OpeningFrame";
                        }
                }
            }
            catch { }
            // Reached only if the switch above throws, for example when a fallback node property
            // is null.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule parameters inside each tab, and the parameters nested in double-tab
        /// opening groups. Names come from GetTabName, and nogging entries get an extra index
        /// suffix. Tabs tagged for stud or horizontal details, vertical holes, additional details
        /// or horizontal additional elements are left alone.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    // Each tab has its own try, so a failure on one tab leaves the other tabs
                    // renamed.
                    foreach (var rtb in treeTabs)
                    {
                        try
                        {
                            // Null tabs and tabs without a parameter provider are skipped along
                            // with the listed tags.
                            if (rtb != null && rtb.RuleParamProvider != null &&
                            rtb.TAG != "DetailsOnHorElements" &&
                                rtb.TAG != "VerHoleElements" &&
                                rtb.TAG != "DetailsOnStud" &&
                                rtb.TAG != "AdditionalDetails" &&
                                rtb.TAG != "HorAdditionalElements"
                                )
                            {
                                foreach (var param in rtb.RuleParamProvider)
                                {
                                    // Parameters tagged CustomDisplayName are skipped entirely,
                                    // including any nested groups they hold.
                                    if (param.TAG != "CustomDisplayName")
                                    {
                                        // These three tags keep their captions, but the group walk
                                        // below still runs for them.
                                        if (param.TAG != "CustomHeaderSill" &&
                                        param.TAG != "JoinedOpeningBottomTrimmer" &&
                                        param.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // The parameter's GroupName is the fallback caption
                                            // when no stud-type name is found.
                                            var name = GetTabName(
                                                Ct, param.TAG, param.GroupName, param.StudsType, mt);
                                            // Nogging rows get a suffix from
                                            // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst
                                            // applied to their Index. Nogging blocks use their own
                                            // index string, and every other parameter takes the
                                            // name as it is.
                                            if (param is NoggingInfoVM NoggingInfoVM)
                                            {
                                                param.DisplayName = name +
                                                    (NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(NoggingInfoVM.Index));
                                            }
                                            else if (param is NoggingBlockVm noggingBlockVm)
                                            {
                                                param.DisplayName = name + noggingBlockVm.GetIndexString();
                                            }
                                            else
                                            {
                                                param.DisplayName = name;
                                            }
                                        }

                                        // Opening groups hold further providers inside their rule
                                        // parameter values; these nested providers are renamed by
                                        // the same rule.
                                        if (param is DoubleTabOpeningRuleParameterProviderBase grp)
                                        {
                                            try
                                            {
                                                // The foreach casts each item to
                                                // RuleParameterExtended. An item of another type
                                                // throws, and the catch below ends the walk for this
                                                // group only.
                                                foreach (RuleParameterExtended rp in grp.RuleParameters)
                                                {
                                                    // Only values that are collections of providers are
                                                    // walked; other values are skipped.
                                                    if (rp.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> proo)
                                                    {
                                                        foreach (var prop in proo)
                                                        {
                                                            // Nested providers skip only CustomHeaderSill and
                                                            // CustomDisplayName, so JoinedOpeningBottomTrimmer
                                                            // and JoinedTrimmerCustomType are renamed at this
                                                            // level.
                                                            if (prop != null && prop.TAG != "CustomHeaderSill" &&
                                                                prop.TAG != "CustomDisplayName"
                                                                )
                                                            {
                                                                // Same naming rule as the top level, with GroupName
                                                                // as the fallback.
                                                                var name = GetTabName(
                                                                    Ct, prop.TAG, prop.GroupName, prop.StudsType, mt);
                                                                if (prop is NoggingInfoVM GroupNoggingInfoVm)
                                                                {
                                                                    prop.DisplayName = name +
                                                                        (NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(GroupNoggingInfoVm.Index));
                                                                }
                                                                else if (prop is NoggingBlockVm GroupNoggingBlockVm)
                                                                {
                                                                    prop.DisplayName = name + GroupNoggingBlockVm.GetIndexString();
                                                                }
                                                                else
                                                                {
                                                                    prop.DisplayName = name;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the name StudTypeUtilities.GetEnumName gives for the stud type, configuration,
        /// material and tag. An INVALID stud type, a blank result or an exception falls back to
        /// defaultValue. Example: st = INVALID returns the caller's GroupName unchanged.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag,
            string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID skips the lookup entirely.
                if (st != StudType.INVALID)
                {
                    var s = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(s))
                        return s;
                }
            }
            catch { }
            // Also reached when GetEnumName throws or returns a null, empty or whitespace name.
            return defaultValue;
        }
    }
}
