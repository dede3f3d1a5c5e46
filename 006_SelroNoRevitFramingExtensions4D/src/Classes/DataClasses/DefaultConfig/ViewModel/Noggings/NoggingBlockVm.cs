using SelroNo.Revit.FramingExtensions4D.Forms.RP;

namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// A block of noggings in a tab; Index is its position, counted from 0.
    /// </summary>
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// Name suffix giving the block's number: " 1" for the first.
        /// </summary>
        public string GetIndexString() => " " + (Index + 1);
    }
}
