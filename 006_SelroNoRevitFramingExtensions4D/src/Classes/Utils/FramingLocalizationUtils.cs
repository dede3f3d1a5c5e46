
namespace SelroNo.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Strings of this library's own string table, through the program's one string lookup.
    /// </summary>
    public static class FramingLocalizationUtils
    {
        public static string GetString(string mlCode, string defaultValue = "") =>
            Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue, null, false, false);
    }
}
