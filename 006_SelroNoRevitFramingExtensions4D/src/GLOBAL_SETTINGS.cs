using SelroNo.CommonControls.UI;

namespace SelroNo.Revit.FramingExtensions4D
{
    /// <summary>
    /// Session-wide settings, set by the program at start.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>Shows every node of a configuration tree, whatever a node's own visibility says.</summary>
        public static bool OPEN_ALL_TREE { get; set; }

        public static UserProficiencyLevel UserProficiencySmartDimensions { get; set; }
    }
}
