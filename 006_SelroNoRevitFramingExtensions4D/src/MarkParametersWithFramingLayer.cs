/*
 * Writes the Framing and Framing Layer text parameters onto a Revit element, then runs the base
 * mark-parameter application with the same wood-grade switch.
 */
using SelroNo.Common.Model;
using SelroNo.Revit.FramingExtensions4D.Classes.Mark;
using SelroNo.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

#nullable enable

namespace SelroNo.Revit.FramingExtensions4D
{
    public class MarkParametersWithFramingLayer : MarkParameters
    {
        public string Framing { get; set; }
        public string FramingLayer { get; set; } = "";

        public MarkParametersWithFramingLayer() { }

        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            // These two writes run before base.Apply, so if the base writes the same parameters,
            // its values are the ones left on the element.
            FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
            FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
            base.Apply(element, applyFmWoodGrade);
        }
    }
}
