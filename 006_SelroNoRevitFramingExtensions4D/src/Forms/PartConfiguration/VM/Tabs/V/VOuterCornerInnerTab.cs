/*
 * Tab for V connection settings on inner sheathing at an outer corner. It reads the
 * LConnectionTree_Tab1 images from the V Outer-Corner-Inner-Sheating folder and takes its caption
 * from Localization.
 */
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Windows;
using System.Windows.Controls;
using Ac.Mui;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {



        public VOuterCornerInnerTab() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Example: on a wood host without the steel tool, the inner image is
            // ...\\V\\Outer-Corner-Inner-Sheating\\LConnectionTree_Tab1_2D.png.
            SetDefaultImages();

        }

        public bool IsModification { get; set; }

       

      
     

  
     
    }
}
