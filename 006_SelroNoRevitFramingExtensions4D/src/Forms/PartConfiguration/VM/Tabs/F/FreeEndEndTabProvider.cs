/*
 * Tab for free end connection settings on sheathing. Its caption comes from Localization with no
 * fallback, and its images use the EndConnectionTree_Tab4 prefix from the Free-End-Outer folder.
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
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {



        public FreeEndEndTabProvider() : base()
        {

            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";
            // Runs last because the URIs are built from the path and name. For example, it gives
            // ...\\Free-End-Outer\\EndConnectionTree_Tab4_3D.png for the outer image.
            SetDefaultImages();

        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }


     
      
    }
}
