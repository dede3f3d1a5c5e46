/*
 * Defines inner and outer tabs for additional opening offset settings. Both share the
 * AdditionalOpeningOffsetTab tag and the SheathingLayout image folder, and differ only in caption
 * and image prefix: Tab1 for inner and Tab2 for outer. The base class builds their hover images.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {

        public AdditionalOpeningOffsetInnerTabProvider() : base()
        {
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Example: on a wood host without the steel tool, the inner image is
            // ...\\SheathingLayout\\Sheathing_LayoutTree_Tab1_2D.png.
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
          
        }


    }
    /// <summary>
    /// Outer counterpart. It has the same tag but uses the outer sheathing caption and the
    /// Sheathing_LayoutTree_Tab2 images.
    /// </summary>
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {

        public AdditionalOpeningOffsetOutterTabProvider() : base()
        {
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           
            
        }


    }
}
