using System.Globalization;
using System.IO;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Names of files drawn once per language, such as pictures with text in them.
    /// </summary>
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Puts the current UI language (the one the string lookup reads) before the extension,
        /// "X.png" giving "X.de.png" in German; English and the invariant culture keep the name.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            if (culture.Equals(CultureInfo.InvariantCulture) || culture.TwoLetterISOLanguageName == "en")
                return fileName;
            return Path.ChangeExtension(fileName, culture.TwoLetterISOLanguageName + Path.GetExtension(fileName));
        }
    }
}
