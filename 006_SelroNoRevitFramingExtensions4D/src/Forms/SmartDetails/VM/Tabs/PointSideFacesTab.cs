/*
 * Builds the side-faces tab the same way as the end-faces tab: the weak callbacks and enable
 * checks go to the base tab, then the tag and inner image are set.
 */
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace SelroNo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        public PointSideFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = nameof(PointSideFacesTab);

            // Only the file name is localized; the resource folder in the pack URI stays fixed.
            TabInnerImage = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }

        /// <summary>
        /// Win32 GDI call that frees a GDI object handle and returns true when the handle was
        /// released.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
