using SelroNo.Wpf.Extensions.ObservableCollections;

namespace SelroNo.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A tree tab: its tag, caption, icon, visibility and the parameter entries it holds.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
