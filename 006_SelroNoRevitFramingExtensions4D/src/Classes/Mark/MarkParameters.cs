/*
 * Writes a stored mark, and on request a wood grade, to an element's parameters looked up by name;
 * a parameter the element lacks is skipped.
 */
using Autodesk.Revit.DB;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;

namespace SelroNo.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The mark parameters written to an element.
    /// </summary>
    public class MarkParameters
    {
        public string Mark { get; set; }
        public string FmWoodGrade { get; set; }

        public MarkParameters() { }

        public void Apply(Element element, bool applyFmWoodGrade)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            // With false, the element's existing wood grade is left untouched.
            if (applyFmWoodGrade)
            {
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", FmWoodGrade);
            }
        }
    }
}
