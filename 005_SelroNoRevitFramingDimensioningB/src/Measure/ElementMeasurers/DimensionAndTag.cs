/*
 * Holds a Revit dimension and an independent tag together as one settable pair.
 */
using Autodesk.Revit.DB;

namespace SelroNo.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag(Dimension dimension, IndependentTag tag)
{
    public Dimension Dimension { get; set; } = dimension;

    public IndependentTag Tag { get; set; } = tag;
}
