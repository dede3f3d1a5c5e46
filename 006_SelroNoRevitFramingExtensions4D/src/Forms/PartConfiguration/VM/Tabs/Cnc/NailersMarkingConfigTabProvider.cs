/*
 * Tab for position marking settings, captioned from a localized key with an English fallback. Its
 * images use the NailersMarking_Tab prefix from the CNC folder, and the base class swaps them on
 * hover.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {

        public NailersMarkingConfigTabProvider() : base()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            // Runs after the path and name are set. For example, it gives
            // ...\\CNC\\NailersMarking_Tab_2D.png on a wood host without the steel tool.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
          
        }
    }
}
