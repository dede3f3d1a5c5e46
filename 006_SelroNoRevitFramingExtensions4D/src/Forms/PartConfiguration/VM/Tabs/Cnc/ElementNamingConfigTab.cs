/*
 * Tab for element identification, with the same tag, caption, folder and image prefix as
 * ElementIdNameConfigTab. Its refresh method takes an AdvancedConfigVM instead of a
 * SheathingConfigurationVM.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {

        public ElementNamingConfigTab() : base()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Runs last so the default URIs use the CNC folder and the CNC_Mark_Tab prefix.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
           
     
        }
    }
}
