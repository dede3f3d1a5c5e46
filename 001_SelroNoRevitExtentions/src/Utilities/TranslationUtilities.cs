namespace SelroNo.Revit.Extentions.Utilities
{
    /// <summary>
    /// Texts of this library through the program's one string lookup; this library has no string
    /// table of its own, so every caller gives the English default.
    /// </summary>
    public static class TranslationUtilities
    {
        public static string GetText(string code, string defaultValue) =>
            Ac.Mui.Localization.GetString(typeof(TranslationUtilities).Assembly, code, defaultValue, null, false, false);
    }
}
