using SelroNo.Revit.FramingExtensions4D.Classes.Utils;

namespace SelroNo.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Strings of the smart assemblies, from this library's string table.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string mlCode) => FramingLocalizationUtils.GetString(mlCode);
    }

    /// <summary>
    /// The smart assemblies' string codes.
    /// </summary>
    public static class SmartAssemblies
    {
        /// <summary>A message with {0} for the view name.</summary>
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
