using Autodesk.Revit.DB.Structure;
using SelroNo.Revit.FramingExtensions4D.Classes.DataClasses;
using static SelroNo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of a stud type from the string table: the configuration's own
        /// ("enumStudType&lt;stud&gt;&lt;configuration&gt;"), else steel's ("…Steel") for steel, else the
        /// plain one ("enumStudType&lt;stud&gt;"). Blank when the table has none.
        /// </summary>
        public static string GetEnumName(StudType st, ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            var code = "enumStudType" + st;
            var name = FramingLocalizationUtils.GetString(code + ct);
            if (name == "" && mt == StructuralMaterialType.Steel)
                name = FramingLocalizationUtils.GetString(code + "Steel");
            return name == "" ? FramingLocalizationUtils.GetString(code) : name;
        }
    }
}
