using Autodesk.Revit.DB;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Writes a text parameter of the element by name; an element without it is left as it is.
        /// </summary>
        public static void SetParameterValue(Element element, string paramName, string value)
        {
            element.LookupParameter(paramName)?.Set(value);
        }
    }
}
