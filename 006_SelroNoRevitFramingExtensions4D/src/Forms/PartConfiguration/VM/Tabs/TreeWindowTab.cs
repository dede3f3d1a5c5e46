/*
 * Plain tree tab with no images, whose tag and caption come straight from the caller.
 */
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.ViewModel.Tabs;
using SelroNo.Wpf.Extensions.Base;
using SelroNo.CommonControls.UI.TreeConfiguration.Classes;
using SelroNo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
            : base()
        {
            TAG = tag;
            DisplayName = displayName;

        }
    }
}
