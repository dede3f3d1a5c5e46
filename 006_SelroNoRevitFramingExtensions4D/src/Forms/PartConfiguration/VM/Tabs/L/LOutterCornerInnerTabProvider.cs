/*
 * Tab for L connection settings on inner sheathing at an outer corner. It uses the shared
 * connection tag, a Localization caption, and the LConnectionTree_Tab1 images from the
 * Outer-Corner-Inner-Sheating folder.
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
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {



        public LOutterCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Must follow the path and name assignments. For example, it gives
            // ...\\Outer-Corner-Inner-Sheating\\LConnectionTree_Tab1_2D.png for the inner image.
            SetDefaultImages();

        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
           

        }

      

     

  
     
    }
}
