/*
 * Tab for start and end connection settings on inner sheathing, captioned through Localization.
 * Its images use the EndConnectionTree_Tab1 prefix from the Start-End-Connection-Inner folder.
 */
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Ac.Mui;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {



        public FreeStartEndInner() : base()
        {

            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            // Must follow the path and name assignments. On a wood host without the steel tool, it
            // produces ...\\Start-End-Connection-Inner\\EndConnectionTree_Tab1_2D.png.
            SetDefaultImages();

        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }


     
      
    }
}
