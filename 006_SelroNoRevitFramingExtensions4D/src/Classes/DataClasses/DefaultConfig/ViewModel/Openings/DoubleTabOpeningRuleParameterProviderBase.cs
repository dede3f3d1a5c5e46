using SelroNo.Revit.FramingExtensions4D.Forms.RP;

namespace SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening entry that groups further settings; a setting's value may hold nested entries.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public List<object> RuleParameters { get; } = new List<object>();
    }
}
