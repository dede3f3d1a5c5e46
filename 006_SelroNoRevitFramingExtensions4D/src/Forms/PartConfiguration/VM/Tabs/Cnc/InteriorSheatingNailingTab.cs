/*
 * Tab for interior sheathing nailing. Its caption and group box title come from localization codes
 * and fallbacks that the caller supplies, and its images share the CNC_Nailing_Tab1 prefix with
 * the exterior nailing tab.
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
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {

        /// <summary>
        /// Because callers choose the codes, the same class can appear under different captions.
        /// base() leaves the add and remove actions null.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault) : base()
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Must follow the path and name assignments, since the default image URIs are built
            // from them.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
           

       
        }
    }
}
