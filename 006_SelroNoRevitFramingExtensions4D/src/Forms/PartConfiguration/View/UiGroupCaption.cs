namespace SelroNo.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// The caption of one group of settings in the part configuration view; the pointer entering
    /// it shows the tab's 2D and 3D pictures with these suffixes (blank: the tab's default picture).
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }

        public string DisplayImageSecondary { get; set; }
    }
}
