/*
 * Tab for CNC sheathing nailing settings. Its caption and group box title both come from the same
 * localized key, and the base class builds its 2D and 3D images from the CNC image folder and the
 * CNC_Nailing_Tab1 prefix.
 */
using SelroNo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using System.Text;
using System.Xml.Serialization;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {

        public CncNailingTab() : base()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Must run after the path and name are set, because the default image URIs are built
            // from them.
            SetDefaultImages();
        }



      
    }
}
