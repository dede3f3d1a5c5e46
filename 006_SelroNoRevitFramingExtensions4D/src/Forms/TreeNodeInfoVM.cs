namespace SelroNo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// One node of a configuration tree: its caption, icon, the tag of the tab it stands for, the
    /// key of its preview picture, and whether it is shown.
    /// </summary>
    public class TreeNodeInfoVM
    {
        public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
        {
            DisplayName = displayName;
            ResourceImage = resourceImage;
            TAG = tag;
            PreviewResourceImage = previewResourceImage;
        }

        public string DisplayName { get; set; }
        public string ResourceImage { get; set; }
        public string TAG { get; set; }
        public string PreviewResourceImage { get; set; }
        public bool IsVisible { get; set; } = true;
    }
}
