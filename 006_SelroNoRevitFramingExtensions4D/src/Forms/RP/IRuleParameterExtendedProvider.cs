using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;

namespace SelroNo.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A parameter entry of a tree tab, named after its stud type and group.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
