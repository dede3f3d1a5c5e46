/*
 * Builds the end-faces tab by passing its weak add/remove callbacks and their enable checks to the
 * base tab. It then sets a tag and the tab's inner image, which is a pack URI into this assembly's
 * resources with a localized file name.
 */
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Runtime.InteropServices;

namespace SelroNo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        public PointEndFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // nameof keeps the tag equal to the class name even after a rename.
            TAG = nameof(PointEndFacesTab);

            TabInnerImage = "pack://application:,,,/SelroNo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }

        /// <summary>
        /// Win32 GDI call that releases a GDI handle such as a bitmap and returns false on failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
