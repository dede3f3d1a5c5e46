/*
 * Tab for L connection settings on inner sheathing at an inner corner. It shares its tag with the
 * other connection tabs, so the caption and the Inner-Corner-Inner-Sheating images with the
 * LConnectionTree_Tab2 prefix are what set it apart.
 */
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Windows;
using System.Windows.Controls;
using Ac.Mui;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {



        public LInnerCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Example: with the steel tool on a wood host, Resources\\Images becomes
            // Resources\\ImagesM in the built URIs.
            SetDefaultImages();
 
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
          
        }




       
      
    }
}
